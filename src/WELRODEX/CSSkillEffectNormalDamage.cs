/*
 * Applies a normal damage effect from a skill stage or a buff. ApplyBySkill and ApplyByBuff fill
 * one reused Param from the configuration, add fix-function corrections and rune modifiers, then
 * call ApplyEffect. ApplyEffect gets the hit from CalcDamage (armor, minimum damage, percent
 * bonuses, crit, invulnerability, dodge, lifesteal), clamps it to the target's HP with death
 * protection honoured, writes HP, computes neutral-unit drops and raises hit, record and death
 * events. It then reflects damage onto the attacker through CalcReflectDmg. The Param instance and
 * the static scratch arrays are reused on every call, so overlapping calls would overwrite each
 * other's values.
 */
using System;

namespace WELRODEX{
    //普通伤害效果
    public class CSSkillEffectNormalDamage : CSSkillEffectBase
    {
        //Shared parameter between different skills
        class Param
        {
            public int dmgType { set; get; }
            public int dmgPPM { set; get; }
            public double dmgAbs { set; get; }
            public CSArmorEffectMod[] armorEffMods { set; get; }//带破盾-原伤害类型： 7普伤 8物理 9魔法
            public int damageRangeType { set; get; }//原伤害类型： 0标准 1物理 2魔法
            /// <summary>
            /// Per-ten-thousand multiplier: 10000 means 100%. Fix functions add to it.
            /// </summary>
            public double fixMul { set; get; }
            public int dmgReason { set; get; }
            public int isRealDmg { set; get; }
            public double runeMods { set; get; }
            public int dropMinePer { set; get; }
        }

        /// <summary>
        /// Each Apply method rewrites all ten fields before ApplyEffect runs, so nothing carries
        /// over from an earlier skill or buff.
        /// </summary>
        Param sharedParam = new Param();

        /// <summary>
        /// Among the mods whose t bitmask overlaps armorType, keeps the largest v, truncated to
        /// int; it returns 0 when there is no match or the array is null. The first match always
        /// replaces the starting 0, even when negative: matches −5 then 3 give −5, then 3.
        /// </summary>
        private static int ArmorEffModEval( int armorType, CSArmorEffectMod[] armorEffMods )
        {
            if ( armorEffMods == null )
                return 0;

            double retVal = 0;
            for ( int i = 0; i < armorEffMods.Length; i++ )
            {
                if ( ( armorEffMods[i].t & armorType ) != 0 )
                {
                    if ( armorEffMods[i].v > retVal || retVal == 0 )
                    {
                        retVal = armorEffMods[i].v;
                    }
                }
            }
            return (int)retVal;
        }

        /// <summary>
        /// Range type 1 reads the physical reduction percent; every other value, 0 included, reads
        /// the magic reduction percent.
        /// </summary>
        private static double CalcDmgResist( CSAttrContainer targetAttrCon, int dmgRangeType )
        {
            double ret = 0;
            //原伤害类型： 0标准 1物理 2魔法
            if ( dmgRangeType == 1 )
                ret = targetAttrCon.GetVal( CSEUnitAttr.CSEUNIT_ATTR_DMGRED_PERCENT );
            else
                ret = targetAttrCon.GetVal( CSEUnitAttr.CSEUNIT_ATTR_MAGICDMGRED_PERCENT );

            return ret;
        }

        private static double CalcDamage( CSBattleUnit caster, CSBattleUnit target, int dmgType, int skilldmgPPM, int skillDmgAbs, int armorType, 
                                          CSArmorEffectMod[] armorEffMods, int dmgRangeType, int fixMul, int isRealDmg, double runeEffMods, int dmgReason,
                                          out bool isCri, out double shieldDmg, out int casterSkillTypeMod, out bool isdodge,out double blood)
        {
            double ret = 0;
            double retSORealDmg = 0;
            double retRealDmg = 0;
            shieldDmg = 0;
            CSBUCLuaSharedData casterLuaData = caster.LuaData;
            CSBUCLuaSharedData targetLuaData = target.LuaData;


            // Attributes are read through the Lua shared data of each unit, not through
            // AttrContainer.
            double casterDamage = casterLuaData.GetUnitAttr((int)(CSEUnitAttr.CSEUNIT_ATTR_DMG));
            double casterHit = casterLuaData.GetUnitAttr((int)(CSEUnitAttr.CSEUNIT_ATTR_HIT));
            double targetArmor = targetLuaData.GetUnitAttr((int)(CSEUnitAttr.CSEUNIT_ATTR_ARMOR));
            double casterCrit = casterLuaData.GetUnitAttr((int)(CSEUnitAttr.CSEUNIT_ATTR_CRITICAL));
            double targetCritResi = targetLuaData.GetUnitAttr((int)(CSEUnitAttr.CSEUNIT_ATTR_CRITICAL_RESISTANCE));
            double targetDodge = targetLuaData.GetUnitAttr((int)(CSEUnitAttr.CSEUNIT_ATTR_DODGE_ATT));
            double casterDodgeDeo = casterLuaData.GetUnitAttr((int)(CSEUnitAttr.CSEUNIT_ATTR_DODGE_DECREASE));
            // The armor-mod value is only passed back out for hit and record events; it does not
            // change the damage computed here.
            casterSkillTypeMod = ArmorEffModEval(armorType, armorEffMods);

            //技能伤害为百分比 
            double dmg_up= casterLuaData.GetUnitAttr((int)(CSEUnitAttr.CSEUNIT_ATTR_HURT_UP));
            double dmg_reduc= targetLuaData.GetUnitAttr((int)(CSEUnitAttr.CSEUNIT_ATTR_HURT_REDUC));

            double[] casterTrdAttrList = s_casterTrdAttrList;
            double[] targetTrdAttrList = s_targetTrdAttrList;

            // Seven label-specific bonus slots per unit. The caster's slots are indexed from 1 and
            // the target's from the LABEL0 attribute, both shifted by ATTR_LUA_TRD_ATTR_DIF.
            for( int i = 0; i < 7; i++ )
            {
                casterTrdAttrList[i] = casterLuaData.GetUnitAttrTrd(i + 1 + CSBUCLuaSharedWrap.ATTR_LUA_TRD_ATTR_DIF);
            }
            for( int i = 0; i < 7; i++ )
            {
                targetTrdAttrList[i] = targetLuaData.GetUnitAttrTrd( i + (int)( CSEUnitAttr.CSEUNIT_ATTR_LUA_TRD_LABEL0 ) + CSBUCLuaSharedWrap.ATTR_LUA_TRD_ATTR_DIF);
            }

            double casterTrdAttrValue = 0;
            for( int i = 0; i < 7; i++ )
            {
                // Slot i counts only when the other unit's unitFilter has label s_LabelList[i], so
                // the array order must match the slot order.
                if( casterTrdAttrList[i] != 0 && ( target.unitFilter & s_LabelList[i] ) != 0 )
                {
                    casterTrdAttrValue += casterTrdAttrList[i];
                }
            }
            double targetTrdAttrValue = 0;
            for( int i = 0; i < 7; i++ )
            {
                if( targetTrdAttrList[i] != 0 && ( caster.unitFilter & s_LabelList[i] ) != 0 )
                {
                    targetTrdAttrValue += targetTrdAttrList[i];
                }
            }
            //检测是不是免伤&必须强制伤害
            if( isRealDmg == 0 && casterDamage > 0 )
            {
                // Armor is skipped for real damage or non-positive base damage. For example,
                // damage 50 against armor 80 becomes −30 and is then raised to the minimum below.
                casterDamage -= targetArmor;
            }

            //*计算伤害* 暂时写死小于1取1
            double minDamage = casterLuaData.GetUnitAttr((int)(CSEUnitAttr.CSEUNIT_ATTR_MINDAMAGE));
            // The minimum damage attribute is floored at 1, so base damage is never below 1
            // whatever the armor.
            if (minDamage < 1)
                minDamage = 1;
            if (casterDamage < minDamage)
                casterDamage = minDamage;
            // Worked example: base 100, PPM 15000 and abs 20 give 170. With fixMul 10000, hurt-up
            // 10, hurt-reduction 5 and no label bonus, the result is 170 × 1 × 1.05 = 178.5.
            retSORealDmg = casterDamage * skilldmgPPM * 0.0001 + skillDmgAbs;
            retRealDmg = retSORealDmg * fixMul * 0.0001 * (1+ (dmg_up - dmg_reduc + casterTrdAttrValue - targetTrdAttrValue) / 100) ;

            //是否暴击
            isCri = false;
            double criRate = 0;
            // Damage types 4 and 8 never crit and make no crit roll.
            if (dmgType != 4 && dmgType != 8)
            {
                //非buff伤害方式 默认攻击方式
                double rand = caster.csRamdom.GetDouble(0, 10000);
                // The crit rate rises with the caster's crit minus the target's resistance,
                // against CriModelNumber_800; a negative difference gives rate 0. A crit doubles
                // the damage.
                criRate = (casterCrit - targetCritResi) / (ModelNumber.CriModelNumber_800 + 2.5 * (casterCrit-targetCritResi));
                if ((casterCrit - targetCritResi) < 0)
                    criRate = 0;
                if (rand <= criRate * 10000)
                {
                    isCri = true;
                    retRealDmg *= 2;
                }
            }

            // Rune modifiers are per ten-thousand: 500 multiplies by 1.05 and −500 by 0.95.
            retRealDmg *= (1 + runeEffMods * 0.0001);

            //circuit无敌状态，伤害直接为0
            if ( targetLuaData.HasSimpleState( (int)( CSEActionIndex.GAME_ACTION_GOD ) ) )
            {
                // Invulnerability zeroes the damage, but the dodge roll and the lifesteal still
                // run.
                retRealDmg = 0;
            }

            //理论上伤害不能为负数
            //负数伤害处理很恶心 最好当成移动处理
            if ( retRealDmg < 0 )
                retRealDmg = 0;

            //闪避效果，先算闪避，再算格挡等，闪避的伤害直接为0
            double dodgeRate = 0;
            // Dodge is the target's dodge minus the caster's dodge decrease, floored at 0, and
            // weighed against DodgeModelNumber_300.
            double dodgeValue = 0;
            dodgeValue = targetDodge - casterDodgeDeo;
            if (dodgeValue < 0)
                dodgeValue = 0;
            dodgeRate = dodgeValue / (ModelNumber.DodgeModelNumber_300 + 2 * dodgeValue);
            if (dodgeRate < 0)
                dodgeRate = 0;
            isdodge = false;
            // The caster's csRamdom is drawn for crit when applicable and always for dodge.
            // Changing the order or number of draws changes the values every later roll receives.
            double random = caster.csRamdom.GetDouble(0, 10000);
            if ( random <= dodgeRate*10000 )
            {
                isdodge = true;
                retRealDmg = 0;
            }

            double blood_suck = casterLuaData.GetUnitAttr( (int)( CSEUnitAttr.CSEUNIT_ATTR_BLOOD ) );
            double targetMaxRes = targetLuaData.GetUnitAttr( (int)( CSEUnitAttr.CSEUNIT_ATTR_MINDAMAGE ) );
            if (targetMaxRes < 1)
                targetMaxRes = 1;

            // Lifesteal is damage × suck / (BloodSuckModelNumber_500 + suck + targetMaxRes), where
            // targetMaxRes is the target's minimum-damage attribute floored at 1. It is 0 after a
            // dodge or invulnerability.
            ret = retRealDmg * blood_suck / (ModelNumber.BloodSuckModelNumber_500 + blood_suck + targetMaxRes);
            blood = ret;
            double softHP = casterLuaData.GetUnitAttr((int)(CSEUnitAttr.CSEUNIT_ATTR_HP));
            double softHPMax = casterLuaData.GetUnitAttr((int)(CSEUnitAttr.CSEUNIT_ATTR_HP_MAX));
            // A caster already at or above max HP gains nothing, and blood reported to ApplyEffect
            // is 0.
            if (softHP >= softHPMax)
            {
                blood = 0;
            }     
                 // The heal is written here, inside the calculation, before the target's HP is
                 // touched.
                 caster.AttrContainer.SetUnitAttrDouble( (int)( CSEUnitAttr.CSEUNIT_ATTR_HP ), softHP + blood );
            return retRealDmg;
        }

        /// <summary>
        /// Label bits in the same order as the seven bonus slots read in CalcDamage.
        /// </summary>
        private static int[] s_LabelList = new int[] { (int)CSEUnitLabel.ALT_WHC, (int)CSEUnitLabel.ALT_MAGICSTON, (int)CSEUnitLabel.ALT_SNOWBALL,
                                                (int)CSEUnitLabel.ALT_KEN, (int)CSEUnitLabel.ALT_CG, (int)CSEUnitLabel.ALT_STONE,
                                                (int)CSEUnitLabel.ALT_PENGYOU };

        /// <summary>
        /// Static scratch buffers shared by every instance and overwritten on each CalcDamage call.
        /// </summary>
        private static double[] s_casterTrdAttrList = new double[7];
        private static double[] s_targetTrdAttrList = new double[7];

        /// <summary>
        /// instIdx and isBuff identify the source in events. buffOwner is only used by
        /// CalcReflectDmg to redirect reflected damage.
        /// </summary>
        private static void ApplyEffect( Param param, CSBattleUnit caster, CSBattleUnit target, int instIdx, int isBuff, int skillID, CSBattleObj buffOwner )
        {
            CSBUCLuaSharedData targetLuaData = target.LuaData;

            //免疫；例如变大浆果有所有免疫状态，但不免伤
            bool isBuffImmu = targetLuaData.HasState((int)CSEActionIndex.GAME_ACTION_BUFFER_IMMUNE);
            // A buff-immune target is left untouched: no damage, drops, events or reflection.
            if (isBuffImmu)
                return;

            int cfgID = target.resID;
            bool isCri = false;
            bool isdodge = false;
            double shieldDmg = 0;
            double blood = 0;
            int casterSkillTypeMod = 0;
            // The target's unit description must exist; its armor type selects the armor-mod
            // entries.
            int armorType = CSCGameDB.GetInstance().GetUnitSDesc(cfgID).armor_type;
            // dmgAbs and fixMul are truncated to int here, so fractional fix-function corrections
            // are dropped.
            double realDmg = CalcDamage(caster, target, param.dmgType, param.dmgPPM, (int)param.dmgAbs, armorType, param.armorEffMods, param.damageRangeType, (int)param.fixMul, param.isRealDmg, param.runeMods, param.dmgReason, out isCri, out shieldDmg, out casterSkillTypeMod, out isdodge,out blood);

            //-----------------
            //lua层已经自主校正扣血量, 如果现HP - 扣血 < 0了·
            double tarCurHp = targetLuaData.GetUnitAttr( (int)(CSEUnitAttr.CSEUNIT_ATTR_HP) );

            caster.SetAttacker(target);
            // Overkill is clamped: with death protection damage becomes HP − 1, leaving 1 HP,
            // otherwise it becomes exactly HP. For example, HP 30 and damage 50 give 29 or 30.
            if (tarCurHp < realDmg)
            {
                if (targetLuaData.HasSimpleState((int)CSEActionIndex.GAME_ACTION_OBJECT_DEATHPROTECT))
                {
                    realDmg = tarCurHp - 1;
                }
                else
                {
                    realDmg = tarCurHp;
                }
            }

            target.AttrContainer.SetUnitAttrDouble((int)(CSEUnitAttr.CSEUNIT_ATTR_HP), tarCurHp - realDmg);

            bool bUnitDead = false;
            // Because protection sets damage to HP − 1, a protected target never enters the death
            // branch. A non-lethal hit instead triggers the target's get-hurt skills.
            if(tarCurHp <= realDmg)
            {
                target.SetReasonCauseDeath(param.dmgReason);
                target.SetMurderer(caster);
                bUnitDead = true;
                // Damage reported for a kill is the HP the target had, floored at 0.
                realDmg = tarCurHp;
                if(realDmg<0)
                {
                    realDmg=0;
                }
            }else
            {
                target.SkillInstPool.NoticeTriggerSkill((int)CSESkillTriggerType.CSEST_BY_GET_HURT);
            }



			//计算中立生物掉落
			//实际上可能会产生当前斗蛐蛐场景生成的星之力和金币 但是为了计算精确所以加入斗蛐蛐
			int dropMine=0 ;
			int dropGold=0 ;
			// Drops depend on the HP before the hit and on the clamped damage, so they must be
			// computed after the clamp.
			CalcNeutralUnitDrop(target, tarCurHp, realDmg, out dropMine , out dropGold ) ;

			//如果是中立生物，需要增加伤害统计
			caster.EventQueue.LuaOnNeutralUnitDamage(target.GetNetID(), tarCurHp , realDmg ) ;

            // When a hit is both crit and dodge, dodge is the type reported.
            int hitType = 0;
            if (isCri)
                hitType = (int)CSEDamageSwitch.DMG_CRI;
            if (isdodge)
                hitType = (int)CSEDamageSwitch.DMG_DODGE;

            caster.EventQueue.LuaCSEID_ACTION_BE_HIT(realDmg, caster.netID, target.netID, 0, instIdx, 0, casterSkillTypeMod, dropMine, dropGold, hitType);

            // Lifesteal is reported as a negative hit from the target onto the caster, with the
            // shield switch as its type.
            if (blood > 0)
            {
                caster.EventQueue.LuaCSEID_ACTION_BE_HIT(-blood, target.netID, caster.netID, 0, instIdx, 0, casterSkillTypeMod, dropMine, dropGold, (int)CSEDamageSwitch.DMG_SHIELD);
            }

            // Records the attacker on the target before the damage record and death events are
            // raised.
            CalcLastAttacker(target, caster);

            //计算伤害统计
            caster.EventQueue.LuaRecordDamage(caster.netID, target.netID, realDmg, casterSkillTypeMod);

            // The attacker may gain HP from its own dealt damage when it has the absorb state.
            OnDamageAbsorb(caster, realDmg);

            // Death events are raised after the hit and record events, and reflection still runs
            // afterwards even on a kill.
            if( bUnitDead )
            {
                target.EventQueue.LuaUnitDead( caster.netID, skillID );
                target.SendMsg( (int)( CSBUCMessage.MSG_WORLD_UNIT_DIE ), null);
            }

            // skillID is passed as 0, so a death caused by reflection reports skill 0.
            CalcReflectDmg(caster, target, instIdx, isBuff, 0, buffOwner, param.dmgReason);
        }

		
		/// <summary>
		/// Always clears the target's repel timeout flag. The last attacker is recorded only while
		/// the target has no murderer-player value.
		/// </summary>
		private static void CalcLastAttacker(CSBattleUnit target, CSBattleUnit attacker)
        {
            //CSEUNIT_ATTR_IS_REPEL_TIMEOUT:  0未超时 1超时
            //CSEUNIT_ATTR_LAST_OUT_DMG_OBJID
            //CSEUNIT_ATTR_LAST_OUT_DMG_OBJIDX
            target.AttrContainer.SetVal(CSEUnitAttr.CSEUNIT_ATTR_IS_REPEL_TIMEOUT, 0);
            if (attacker != null && target.AttrContainer.GetVal(CSEUnitAttr.CSEUNIT_ATTR_MURDERER_PLAYER) == 0)
            {
                CSCUnitSDesc unitsdesc = CSCGameDB.GetInstance().GetUnitSDesc(attacker.resID);
                // Only non-character attackers, or the YUQING unit, are recorded. For these the
                // object ID is set to 0 and the player index is stored instead.
                if ((unitsdesc != null && unitsdesc.unit_type != (int)(CSECharacterType.Character))
                    || attacker.GetResID() == (int)CSEUnitToolID.UNIT_ID_YUQING)
                {
                    target.AttrContainer.SetVal(CSEUnitAttr.CSEUNIT_ATTR_LAST_OUT_DMG_OBJID, 0);
                    // Units in the summon-munition state report their temporary player index
                    // instead of their own player index.
                    if (attacker.StateCtrl.HasSimpleState((int)(CSEActionIndex.GAME_ACTION_SP_SUMMONMUNITION)))
                    {
                        int magicPos = -1;
                        target.AttrContainer.SetVal(CSEUnitAttr.CSEUNIT_ATTR_LAST_OUT_DMG_OBJIDX, attacker.GetTempPlayerIdx(out magicPos));
                    }
                    else
                    {
                        target.AttrContainer.SetVal(CSEUnitAttr.CSEUNIT_ATTR_LAST_OUT_DMG_OBJIDX, attacker.GetPlayerIdx());
                    }
                }
            }
        }

        //图腾伤害吸收/摧毁, 转盘有可能攻击不到
        public static void OnDamageAbsorb(CSBattleUnit attacker, double dmg)
        {
            CSBUCLuaSharedData casterLuaData = attacker.LuaData;

            // With the WHC mine state, the attacker's HP attribute in Lua data grows by damage ×
            // IMPACT_EXP / 10000. For example, 200 damage at 2500 adds 50.
            if( casterLuaData.HasSimpleState( (int)CSEActionIndex.GAME_ACTION_SP_WHC_MINE ) )
            {
                //吸收比例
                double absorbPer = casterLuaData.GetUnitAttr((int)CSEUnitAttr.CSEUNIT_ATTR_IMPACT_EXP) /10000.0;

                double addMagic = dmg * absorbPer;

                double casterMagic = casterLuaData.GetUnitAttr((int)CSEUnitAttr.CSEUNIT_ATTR_HP);
                casterLuaData.SetUnitAttr((int)CSEUnitAttr.CSEUNIT_ATTR_HP, casterMagic + addMagic);
            }
        }

		//计算中立生物掉落
        private  static void CalcNeutralUnitDrop(CSBattleUnit target, double beforeHP, double damage, out int dropMine, out int dropGold)
        {	
			// Both outs are 0 unless the target has neutral-unit info with a non-zero drop_per;
			// that check also guards the 100 / drop_per division.
			dropMine = 0;
			dropGold = 0;
			
			if( target == null )
				return ;
				
			CSCNeutralUnitDesc unitInfo = target.GetNeutralUnitInfo() ;
        	
        	if( unitInfo == null )
        		return ;
            
            
            if( System.Math.Abs(unitInfo.drop_per) < 0.00001 )
                return;

            // Worked example: max HP 1000, kill_per 20 and drop_per 10 give a drop every 80 HP.
            // Going from 500 to 400 HP crosses floor 6 → 5, so one drop. The share is 80 / 10 ×
            // 0.01 × 1 = 0.08, so mine 100 yields 8.
            double maxHP = target.AttrContainer.GetVal( CSEUnitAttr.CSEUNIT_ATTR_HP_MAX );

            //计算应该掉落多少次星之力金币
            double dropTimes = maxHP * ( 100 - unitInfo.kill_per )  / 100 * unitInfo.drop_per / 100;

            //判断伤害前是否已经发动掉落
            double dropCount = Math.Floor( beforeHP / dropTimes ) - Math.Floor( (beforeHP-damage) / dropTimes );

            if( dropCount > 0 )
            {
                //计算掉落的奖励  为整数
                double selfdropPercent = ( 100 - unitInfo.kill_per ) / (100/unitInfo.drop_per) * 0.01 * dropCount;

                dropMine = (int)Math.Floor(unitInfo.mine * selfdropPercent);
                dropGold = (int)Math.Floor(unitInfo.gold * selfdropPercent);
            }

            //如果把怪打死了 - 不掉落
            if ( beforeHP <= damage )
            {
                // A killing blow yields no damage drops.
                dropMine = 0;
                dropGold = 0;
            }
        }

        /// <summary>
        /// The reflected amount is flat, the sum of the target's buff and skill reflect attributes,
        /// and does not depend on the damage dealt. Nothing happens when the sum is ≤ 0 or the
        /// caster's unit description sets is_no_reflect_dmg.
        /// </summary>
        private static void CalcReflectDmg( CSBattleUnit caster, CSBattleUnit target, int instID, int isbuff, int skillID, CSBattleObj buffOwner, int dmgReason )
        {
            double buffValue = target.AttrContainer.GetVal(CSEUnitAttr.CSEUNIT_ATTR_BUFF_REFACTOR_VAL);
            double skillValue = target.AttrContainer.GetVal(CSEUnitAttr.CSEUNIT_ATTR_SKILL_REFACTOR_VAL);
            double finalDmg = buffValue + skillValue;
            // 对战和挑战血量捐赠没有反伤
            if (finalDmg <= 0)
            {
                return;
            }

            CSCUnitSDesc unitcfg = CSCGameDB.GetInstance().GetUnitSDesc(caster.GetResID());
            if (unitcfg.is_no_reflect_dmg > 0)
            {
                return;
            }

            // For buff damage whose owner unit is a summon, the summon takes the reflection
            // instead. A summon in either of the two listed states cancels the reflection
            // entirely.
            if (isbuff > 0 && buffOwner != null && buffOwner.objType == (int)CSEBattleObjType.CSEOT_UNIT)
            {
                CSBattleUnit buffOwnerUnit = buffOwner as CSBattleUnit;
                if (buffOwnerUnit.IsSummonUnit())
                {
                    if (buffOwnerUnit.StateCtrl.HasSimpleState((int)(CSEActionIndex.GAME_ACTION_SUMMON_MUNITION_ATTACH)) 
                        || buffOwnerUnit.StateCtrl.HasSimpleState((int)(CSEActionIndex.GAME_ACTION_SP_SUMMON_NO_CAST_REPEL)))
                    {
                        return;
                    }
                    else
                    {
                        caster = buffOwnerUnit;
                    }
                }
            }
            // 对方免伤, 不反弹
            if (caster.StateCtrl.HasSimpleState((int)CSEActionIndex.GAME_ACTION_GOD))
            {
                // An invulnerable receiver takes 0, but the hit, attacker and record events are
                // still raised.
                finalDmg = 0;
            }

            // 计算反射的伤害
            double casterHP = caster.AttrContainer.GetVal(CSEUnitAttr.CSEUNIT_ATTR_HP);

            target.SetAttacker(caster);
            // Same clamp as ApplyEffect: with death protection the receiver keeps 1 HP.
            if (casterHP <= finalDmg)
            {
                if (caster.StateCtrl.HasSimpleState((int)CSEActionIndex.GAME_ACTION_OBJECT_DEATHPROTECT))
                {
                    finalDmg = casterHP - 1;//当施法者有免死卡时，不走跳过招模式
                }
                else 
                {
                    finalDmg = casterHP;
                }
            }

            // Reflected HP is written through AttrContainer.SetVal, unlike the SetUnitAttrDouble
            // used for direct hits.
            caster.AttrContainer.SetVal(CSEUnitAttr.CSEUNIT_ATTR_HP, casterHP - finalDmg);

            if (casterHP <= finalDmg)
            {
                caster.SetReasonCauseDeath(dmgReason);
                caster.SetMurderer(target);
                caster.EventQueue.LuaUnitDead(target.netID, skillID);
                finalDmg = casterHP;
                if (finalDmg < 0)
                {
                    finalDmg = 0;
                }
            }else
            {
                caster.SkillInstPool.NoticeTriggerSkill((int)CSESkillTriggerType.CSEST_BY_GET_HURT) ;
            }

            // The reflected hit is reported from target to receiver, with isbuff and the instance
            // ID of the original effect.
            caster.EventQueue.LuaCSEID_ACTION_BE_HIT(finalDmg, target.netID, caster.netID, isbuff, instID, 1, 0, 0, 0, 0);

            // Roles are swapped here: the damaged receiver is first and the reflecting target is
            // the attacker.
            CalcLastAttacker(caster, target);

            //计算伤害统计
            caster.EventQueue.LuaRecordDamage(target.netID, caster.netID, finalDmg, 0);

            // Absorption is credited to the reflecting target, since it dealt this damage.
            OnDamageAbsorb(target, finalDmg);
        }

        /// <summary>
        /// Stage params: 1 is damage per ten-thousand, 2 is flat damage, 3 is the fix-function ID
        /// (≤ 0 for none), 4 is the damage reason, 5 is the real-damage flag and 6 is dropMinePer.
        /// </summary>
        public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
        {
            CSCSkillSDesc skillSDesc = CSCGameDB.GetInstance().GetSkillSDesc(skillInst.SkillID);
            sharedParam.dmgType = skillSDesc.damage_type;
            sharedParam.dmgPPM = stageDesc.effect_param1;
            sharedParam.dmgAbs = stageDesc.effect_param2;
            sharedParam.armorEffMods = stageDesc.armor_eff_mods;
            sharedParam.damageRangeType = skillSDesc.dmg_range_type;

            // The multiplier restarts at 10000 on each call, then the fix function adds its share.
            sharedParam.fixMul = 10000;
            int fixFunc = stageDesc.effect_param3;
            if (fixFunc > 0)
            {
                double fixAbsVal = 0;
                double fixMulVal = 0;
                CSBUCFixFunctionService.RunFuncBySkillEffct(fixFunc, skillInst.targetPos, caster, target, out fixAbsVal, out fixMulVal);
                sharedParam.fixMul += fixMulVal;
                sharedParam.dmgAbs += fixAbsVal;
            }

            sharedParam.dmgReason = stageDesc.effect_param4;
            sharedParam.isRealDmg = stageDesc.effect_param5;

            sharedParam.runeMods = 0;
            int casterMagicianID = (int)caster.LuaData.GetUnitAttr((int)CSEUnitAttr.CSEUNIT_ATTR_MAGICIAN_ID);
            int targetMagicianID = (int)target.LuaData.GetUnitAttr((int)CSEUnitAttr.CSEUNIT_ATTR_MAGICIAN_ID);

            // Rune modifiers apply only for magician IDs from 1 to the player data length: the
            // caster's outgoing mods add and the target's incoming mods subtract.
            if (casterMagicianID > 0 && casterMagicianID <= caster.mgr.playerLuaData.Length)
            {
                sharedParam.runeMods += caster.mgr.CalcDmgEffMods(casterMagicianID, target.resID, caster.resID);
            }

            if (targetMagicianID > 0 && targetMagicianID <= caster.mgr.playerLuaData.Length)
            {
                sharedParam.runeMods -= target.mgr.CalcBeDmgEffMods(targetMagicianID, caster.resID, (int)caster.LuaData.GetUnitAttr((int)CSEUnitAttr.CSEUNIT_ATTR_RACE), target.resID);
            }

            // No buff owner and isBuff 0 are passed, so a reflection from a skill hit always goes
            // to the caster itself.
            sharedParam.dropMinePer = stageDesc.effect_param6;
            //死亡和补位由外层处理
            ApplyEffect(sharedParam, caster, target, skillInst.SkillInstIdx, 0, skillInst.SkillID, null);
        }

        /// <summary>
        /// The root caster is the damage source, while the buff owner may receive the reflection.
        /// Effect params 1–6 mean the same as the stage params in ApplyBySkill.
        /// </summary>
        public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
        {
            CSCBuffSDesc buffSDesc = buffInst.GetBuffSDesc();
            CSBattleUnit caster = buffInst.GetRootCaster() as CSBattleUnit;
            CSBattleObj buffOwner = buffInst.GetOwner();

            sharedParam.dmgType = buffSDesc.damage_type;
            sharedParam.dmgPPM = effectDesc.param1;
            sharedParam.dmgAbs = effectDesc.param2;
            sharedParam.armorEffMods = buffSDesc.armor_eff_mods;

            sharedParam.fixMul = 10000;

            sharedParam.damageRangeType = buffSDesc.dmg_range_type;
            sharedParam.runeMods = 0;
            int casterMagicianID = (int)caster.LuaData.GetUnitAttr((int)CSEUnitAttr.CSEUNIT_ATTR_MAGICIAN_ID);
            int targetMagicianID = (int)target.LuaData.GetUnitAttr((int)CSEUnitAttr.CSEUNIT_ATTR_MAGICIAN_ID);

            // Here the rune modifier methods are called with whatever magician IDs the attributes
            // hold.
            sharedParam.runeMods += caster.mgr.CalcDmgEffMods(casterMagicianID, target.resID, caster.resID);

            sharedParam.runeMods -= target.mgr.CalcBeDmgEffMods(targetMagicianID, caster.resID, (int)caster.LuaData.GetUnitAttr((int)CSEUnitAttr.CSEUNIT_ATTR_RACE), target.resID);

            int fixFunc = effectDesc.param3;
            if (fixFunc > 0)
            {
                double fixAbsVal = 0;
                double fixMulVal = 0;
                CSBUCFixFunctionService.RunFuncByBuffInst(fixFunc, buffInst, target, out fixAbsVal, out fixMulVal);
                sharedParam.fixMul += fixMulVal;
                sharedParam.dmgAbs += fixAbsVal;
            }
            sharedParam.dmgReason = effectDesc.param4;
            sharedParam.isRealDmg = effectDesc.param5;
            sharedParam.dropMinePer = effectDesc.param6;

            // The buff's ID is used as the instance index, and its trigger skill ID is reported in
            // a death event.
            ApplyEffect(sharedParam, caster, target, buffInst.GetID(), 1, buffInst.GetTriggerSkillID(), buffOwner);
        }
    };
}
