/*
 * Turns the integer parameters of a skill stage description or a buff effect description into
 * concrete actions on battle units. Most handlers act by sending a message to a unit, calling its
 * buff, state or summon controller, or queueing an event for Lua. A skill stage reaches a handler
 * through ApplyBySkill with the caster, target and aimed position. A buff reaches it through
 * ApplyByBuff when applied and RemoveByBuff when it ends, with the buff instance supplying owner,
 * root caster, id, layer and remaining time. None of the handlers keeps instance fields, so one
 * instance per effect type can serve any number of calls.
 */
namespace WELRODEX {
    using System.Collections.Generic;

    /// <summary>
    /// Default behaviour shared by every effect type: both apply paths log an error, so a type that
    /// is called on a path it does not override is reported in the log instead of silently doing
    /// nothing.
    /// </summary>
    public class CSSkillEffectBase
    {
        public CSSkillEffectBase()
        {            
        }
        
        public virtual void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
        {
            GSELogBase.LogErr("effect not implement in c#");
        }
        
        public virtual void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
        {
            GSELogBase.LogErr( "effect not implement in c#");
        }

        /// <summary>
        /// Removal defaults to a no-op, so only effects that leave something to undo when their
        /// buff ends need to override it.
        /// </summary>
        public virtual void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc)
        {
        }
    }

    public class CSSkillEffectMineGiven : CSSkillEffectBase
    {
        public CSSkillEffectMineGiven()
            : base()
        {
        }

        public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
        {
            // The parameter is read in parts per ten thousand, e.g. param1 = 2500 gives ratio
            // 0.25.
            float ratio = (float)effectDesc.param1 / 10000.0F; // 万分比数值
            CSCUnitAttrDesc mineDesc = CSCGameDB.GetInstance().GetUnitAttrDesc(buffInst.Owner.resID);
            // Returns early when the game database has no unit attribute description for the buff
            // owner's resource id.
            if (mineDesc == null) {
                return;
            }

            CSAttrContainer rootCasterAttr = buffInst.RootCaster.AttrContainer;
            CSAttrContainer targetAttr = target.AttrContainer;
        }
    }
    /// <summary>
    /// Adds to one attribute either a flat amount or a fraction of the target's current value of
    /// that attribute. The skill path sends a plain ADD_ATTR_VAL, while the buff path sends
    /// ADD_ATTR_VAL_BUFF tagged with the buff id so that RemoveByBuff can withdraw the same change
    /// later.
    /// </summary>
    public class CSSkillEffectAttrAdd : CSSkillEffectBase
    {
        public CSSkillEffectAttrAdd()
			: base()
        {
        }

        public override void ApplyBySkill(SkillInstParam skillInst, 
               CSBattleUnit caster, CSBattleUnit target,
               CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
        {
            int attr = stageDesc.effect_param1;
            double delta = (double)stageDesc.effect_param2;
            double ratio = (double)stageDesc.effect_param3;
            int getAttrFix = stageDesc.effect_param4;
            
            // A positive param4 selects a fix function whose two outputs are added to the flat
            // delta and to the ratio; zero or a negative value skips it and the raw parameters are
            // used.
            if(getAttrFix > 0)
            {
                double ret, fixval;
                CSBUCFixFunctionService.RunFuncBySkillEffct(getAttrFix, skillInst.targetPos, caster, target, out fixval, out ret);
                delta += fixval;
                ratio += ret;
            }

            double deltaVal = delta;
            // Any nonzero ratio replaces the flat delta entirely: the target's current attribute
            // is scaled by 0.0001 and multiplied by the ratio, so an attribute of 2000 with ratio
            // 500 gives 2000 * 0.0001 * 500 = 100, and delta, including any fixval, is then
            // ignored.
            if(ratio != 0)
            {
                double baseAttrValue = target.LuaData.GetUnitAttr(attr)*0.0001;
                deltaVal = baseAttrValue * ratio;
            }
            
            // The third field of the add message is 0 here, whereas CSSkillEffectRecoverAttr fills
            // it from param3.
            target.SendMsg(BUCMsgID.ADD_ATTR_VAL, CSBUCMsgParamAttrAdd.Alloc(attr, deltaVal, 0));
        }
        
        public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
        {
            int attr = effectDesc.param1;
            double delta = effectDesc.param2;
            double ratio = effectDesc.param3;
            int getAttrFix = effectDesc.param4;
            
            // Same derivation as the skill path, except that the fix function is fed the buff
            // instance rather than the skill's target position and caster.
            if(getAttrFix > 0)
            {
                double ret, fixval;
                CSBUCFixFunctionService.RunFuncByBuffInst(getAttrFix, buffInst, target, out fixval, out ret);
                delta += fixval;
                ratio += ret;
            }

            double deltaVal = delta;
            if(ratio != 0)
            {
                double baseAttrValue = target.LuaData.GetUnitAttr(attr)*0.0001;
                deltaVal = baseAttrValue * ratio;
            }

            // The change is keyed by buff id and current layer count; the false flag marks an
            // apply, matched by the true flag that RemoveByBuff sends for the same buff id.
            target.SendMsg(BUCMsgID.ADD_ATTR_VAL_BUFF, CSBUCMsgParamAttrChgTmp.Alloc(attr, deltaVal, buffInst.GetID(), 
                                                                       buffInst.GetLayer(), false, 0));
        }

        /// <summary>
        /// Withdraws the buff's attribute change by resending ADD_ATTR_VAL_BUFF with the same buff
        /// id, zero value, zero layer and the flag set to true. It relies on param1 naming the same
        /// attribute that ApplyByBuff used.
        /// </summary>
        public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc)
        {
            int attr = effectDesc.param1;

            CSBattleObj target = buffInst.GetOwner();

            // The owner lookup can yield null, in which case there is no unit to send the removal
            // message to.
            if (target != null)
            {
                target.SendMsg(BUCMsgID.ADD_ATTR_VAL_BUFF, CSBUCMsgParamAttrChgTmp.Alloc(attr, 0, buffInst.GetID(), 
                                                                    0, true, 0));
            }
        }
    }
    
    /// <summary>
    /// Sends a raw integer amount for one attribute with no ratio or fix function; param3 is passed
    /// as the message's third field, which CSSkillEffectAttrAdd always sets to 0.
    /// </summary>
    public class CSSkillEffectRecoverAttr : CSSkillEffectBase
    {
        public CSSkillEffectRecoverAttr()
			: base()
        {
        }
        
        public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target,
                                          CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
        {
            int attr = stageDesc.effect_param1;
            int val = stageDesc.effect_param2;
            int range = stageDesc.effect_param3;

            target.SendMsg(BUCMsgID.ADD_ATTR_VAL, CSBUCMsgParamAttrAdd.Alloc(attr, val, range));
        }

        public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
        {
            int attr = effectDesc.param1;
            int val = effectDesc.param2;
            int range = effectDesc.param3;
            
            target.SendMsg(BUCMsgID.ADD_ATTR_VAL, CSBUCMsgParamAttrAdd.Alloc(attr, val, range));
        }
    }
    
    /// <summary>
    /// Adds a buff to the target. Both paths converge on ApplyEffect: the skill path supplies the
    /// skill's caster and skill id, the buff path the buff's root caster and the id of the skill
    /// that triggered that buff.
    /// </summary>
    public class CSSkillEffectBuffTrigger : CSSkillEffectBase
    {
        public CSSkillEffectBuffTrigger()
			: base()
        {
        }
        
        public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target,
                                          CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
        {
            // param2 is scaled by 0.001, so 3000 becomes a duration of 3.0.
            ApplyEffect(caster, target, skillInst.SkillID, stageDesc.effect_param1, stageDesc.effect_param2 * 0.001,
                        stageDesc.effect_param3, stageDesc.effect_param4, stageDesc.effect_param5);
        }
        
        public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
        {
            // The root caster is cast with "as", so a root caster that is not a CSBattleUnit
            // arrives as null and ApplyEffect adds nothing.
            ApplyEffect(buffInst.GetRootCaster() as CSBattleUnit, target, buffInst.GetTriggerSkillID(),
                        effectDesc.param1, effectDesc.param2 * 0.001, effectDesc.param3, 
                        effectDesc.param4, effectDesc.param5);
        }
        
        private int ApplyEffect(CSBattleUnit caster, CSBattleUnit target, int skillID, int buffID, double time,
                                int removeOnCasterDead, int addBuffLayer, int removeOnSkillBreak)
        {
            // A buff always needs a caster, because its object and net id are handed to AddBuff;
            // without one the method returns -1 and the target is left unchanged.
            if(caster == null)
            {
                return -1;
            }
            // A layer count of zero or less is raised to one: 0 becomes 1, while 3 stays 3.
            addBuffLayer = (addBuffLayer > 0)?addBuffLayer:1;
            target.BuffCtrl.AddBuff(buffID, time, caster, caster.netID, skillID,
                                    addBuffLayer, removeOnCasterDead, removeOnSkillBreak);
            return 0;
        }
    }
    
    /// <summary>
    /// Removes layers of one buff id from the target. The buff path passes the buff owner as caster
    /// and 0 as skill id, but ApplyEffect only uses the target, the buff id and the layer count.
    /// </summary>
    public class CSSkillEffectBuffRemove : CSSkillEffectBase
    {
        public CSSkillEffectBuffRemove()
			: base()
        {
        }
        
        public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target,
                                          CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
        {
            ApplyEffect(caster, target, skillInst.SkillID, stageDesc.effect_param1, stageDesc.effect_param2);
        }
        
        public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
        {
            ApplyEffect(buffInst.GetOwner(), target, 0, effectDesc.param1, effectDesc.param2);
        }
        
        private int ApplyEffect(CSBattleObj caster, CSBattleUnit target, int skillID, int buffID, int removeBuffLayer)
        {
            if(target == null)
            {
                return -1;
            }
            // Zero or a negative count means one layer, so an unset param2 still removes a single
            // layer rather than none.
            removeBuffLayer = (removeBuffLayer > 0)?removeBuffLayer:1;
            target.BuffCtrl.RemoveBuff(buffID, removeBuffLayer);
            return 0;
        }
    }
    /// <summary>
    /// Clears every buff on the target through its buff controller; all description parameters are
    /// ignored on both paths, and a null target returns -1.
    /// </summary>
    public class CSSkillEffectBuffClear : CSSkillEffectBase
    {
        public CSSkillEffectBuffClear()
			: base()
        {
        }
        
        public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target,
                                          CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
        {
            ApplyEffect(target);
        }
        
        public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
        {
            ApplyEffect(target);
        }
        
        private int ApplyEffect(CSBattleUnit target)
        {
            if(target == null)
            {
                return -1;
            }
            target.BuffCtrl.ClearBuff();
            return 0;
        }
    }


    
    /// <summary>
    /// Sets the locked simple state with a duration argument of -1 and reads no stage parameters.
    /// Only the skill path is overridden, so applying this type from a buff reaches the base class
    /// error log.
    /// </summary>
    public class CSSkillEffectSiegeMode : CSSkillEffectBase
    {
        public CSSkillEffectSiegeMode()
			: base()
        {
        }
        
        public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target,
                                          CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
        {
			target.StateCtrl.SetSimpleState( (int)eSimpleState.SS_LOCKED, -1);
        }
    }
    /// <summary>
    /// Only the buff path acts; ApplyBySkill returns immediately.
    /// </summary>
    public class CSSkillEffectShieldAdd : CSSkillEffectBase
    {
        public CSSkillEffectShieldAdd()
			: base()
        {
        }
        
        public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target,
                                          CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
        {
            
            return;
        }
        
        
        public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
        {
			// param1: shield value
			// param2: time by ms
			// param3: layer
            int val = effectDesc.param1;
            int leftTime = effectDesc.param2;
            int layer = effectDesc.param3;
            // param4 is a HP threshold: the shield is sent only while the target's HP is strictly
            // above it, so with param4 = 0 any unit with positive HP receives it.
            int maxHP = effectDesc.param4;
            if (target.LuaData.GetUnitAttr(eUnitAttr.HP) > maxHP)
			{ 
				// The shield is keyed by buff id, and value, duration and layer are passed through
				// unscaled from param1 to param3.
				target.SendMsg(BUCMsgID.SHIEL_ADD, CSBUCMsgParamShieldAdd.Alloc(buffInst.GetID(), val, leftTime, layer));
            }
        }
    }

    public class CSSkillEffectMove : CSSkillEffectBase
    {
        public CSSkillEffectMove() : base()
        {
        }
        
        public override void ApplyBySkill(SkillInstParam skillInst, 
            CSBattleUnit caster, CSBattleUnit target,
            CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
        {
            double distance = stageDesc.effect_param1;
                        
			// Distance, time and jump height are all stored in thousandths: param1 = 5000 gives a
			// distance of 5.0.
			distance *= 0.001;
            int type = stageDesc.effect_param2;
            double time = stageDesc.effect_param3 * 0.001;
            int dir = stageDesc.effect_param4;
            double jumpHeight = stageDesc.effect_param5 * 0.001;
            // A jump height of 0.001 or below, which includes an unset 0, falls back to the travel
            // distance, so param5 = 0 with param1 = 5000 gives a jump height of 5.0.
            if (jumpHeight <= 0.001)
                jumpHeight = distance;
            // The move goes toward targetPos as supplied by the caller, not toward the target
            // unit's position.
            target.SendMsg(BUCMsgID.SKILL_MOVE, CSBUCMsgParamSkillMove.Alloc(distance, targetPos, time, jumpHeight));
        }
	}

    
    /// <summary>
    /// Creates a spell field through the caster's summon controller, passing a scaled distance, the
    /// aimed position and an optional attach direction.
    /// </summary>
    public class CSSkillEffectSpellField : CSSkillEffectBase
    {
		public CSSkillEffectSpellField()
        : base()
        {
        }
        
        public override void ApplyBySkill(SkillInstParam skillInst, 
                                          CSBattleUnit caster, CSBattleUnit target,
                                          CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
        {
            double distance = stageDesc.effect_param1 * 0.001;
            
            int id1 = stageDesc.effect_param2;
            int id2 = stageDesc.effect_param3;

            // The attach direction stays (0, 0) unless a caster exists and param4 is zero or
            // negative, in which case it takes the caster's current facing.
            CSPoint2D attachTargetPos = new CSPoint2D(0.0,0.0);
            
            if(caster != null)
            {
                if(stageDesc.effect_param4 <= 0)
                {
                    attachTargetPos = caster.Movement.curDir;
                }
            }
        
            int maxSaputCount = stageDesc.effect_param6;
			int fixID = stageDesc.effect_param7;

			double ret, fixval;
			CSBUCFixFunctionService.RunFuncBySkillEffct(fixID, skillInst.targetPos, caster, target, out fixval, out ret);
			// The fix function runs for any param7, including 0, unlike the guarded call in
			// CSSkillEffectAttrAdd. ret scales and fixval offsets: a base of 4.0 with ret 0.5 and
			// fixval 1.0 gives 4.0 * 1.5 + 1.0 = 7.0.
			distance = distance*(1+ret) + fixval;

			// Both ids from param2 and param3 go into the list, even when one of them is zero.
			List<int> targetIDs= new List<int>();
            targetIDs.Add(id1);
            targetIDs.Add(id2);

            // param5 of zero or less becomes the boolean flag; the target's resource id, the skill
            // id and the count limit from param6 are forwarded unchanged.
            caster.SummonCtrl.SummonSpellField( targetIDs, distance, 
                                                targetPos, attachTargetPos, 
                                                (stageDesc.effect_param5 <= 0), target.resID, skillInst.SkillID,
                                                maxSaputCount);
        }
    }


    /// <summary>
    /// Summons a battle unit for the caster or buff owner, optionally copying one of the summoner's
    /// attributes into it as a value and, in one mode, as a current-to-maximum ratio.
    /// </summary>
    public class CSSkillEffectSummonUnit : CSSkillEffectBase
    {
        public CSSkillEffectSummonUnit()
			: base()
        {
        }
        
        public override void ApplyBySkill(SkillInstParam skillInst, 
                                          CSBattleUnit caster, CSBattleUnit target,
                                          CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
        {
            // When param6 is positive, a caster whose SUMMON_UNIT_BY_OTHER_UNIT attribute is
            // nonzero summons nothing.
            if(stageDesc.effect_param6>0 && caster.LuaData.GetUnitAttr(eUnitAttr.SUMMON_UNIT_BY_OTHER_UNIT) != 0)
            {
                return;
            }
            int resID = stageDesc.effect_param1;
            int teamIdx = stageDesc.effect_param2;
            int circle = stageDesc.effect_param3;
            int virtualAttrID = stageDesc.effect_param5;

            double virtualAttrValue = 0.0;
            double virtualRealtimeRatio = 0.0;
            // The sign of param5 picks the mode: positive copies the caster's attribute value with
            // ratio 0; negative uses the absolute id and copies both the value and the
            // current-to-max ratio, e.g. -5 with value 300 of max 400 gives id 5, value 300, ratio
            // 0.75; zero leaves id, value and ratio at 0.
            if(virtualAttrID>0)
            {
                virtualAttrValue = caster.AttrContainer.GetVal(virtualAttrID);
                virtualRealtimeRatio = 0;
            }else if(virtualAttrID < 0)
            {
                virtualAttrID = -virtualAttrID;
                double absAttr = caster.AttrContainer.GetVal(virtualAttrID);
                double maxAttr = caster.AttrContainer.GetValMax(virtualAttrID);

                virtualAttrValue = caster.AttrContainer.GetVal(virtualAttrID);
                virtualRealtimeRatio = absAttr/maxAttr;
            }

            int skillID = skillInst.SkillID;
			// A caster that is itself a summon passes on the skill id it was summoned with instead
			// of the current skill's id.
			if (caster.IsSummonUnit())
			{
				skillID = caster.GetSummonSkillID();
			}

            // Spawns at targetPos with a zero offset; param7 > 0 becomes the boolean flag and
            // param8 is passed through.
            caster.SummonCtrl.SummonBattleUnit(resID, targetPos, teamIdx, circle, virtualAttrID, virtualAttrValue,
                                               virtualRealtimeRatio, new CSPoint2D(0, 0), skillID, 0, 0, 0,
                                               (stageDesc.effect_param7 > 0),
                                               stageDesc.effect_param8, 0);
        }

        public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
        {
            // The buff owner, not the target argument, does the summoning; an owner that is not a
            // CSBattleUnit yields null and the method returns before reading any attribute.
            CSBattleUnit summonUnit = buffInst.GetOwner() as CSBattleUnit;
            
            if(summonUnit == null || (effectDesc.param6>0 && summonUnit.LuaData.GetUnitAttr(eUnitAttr.SUMMON_UNIT_BY_OTHER_UNIT) != 0))
            {
                return;
            }
            
            int resID = effectDesc.param1;
            int virtualAttrID = effectDesc.param5;
            
            double virtualAttrValue = 0.0;
            double virtualRealtimeRatio = 0.0;
            if(virtualAttrID>0)
            {
                virtualAttrValue = summonUnit.AttrContainer.GetVal(virtualAttrID);
                virtualRealtimeRatio = 0;
            }else if(virtualAttrID < 0)
            {
                virtualAttrID = -virtualAttrID;
                double absAttr = summonUnit.AttrContainer.GetVal(virtualAttrID);
                double maxAttr = summonUnit.AttrContainer.GetValMax(virtualAttrID);

                virtualAttrValue = summonUnit.AttrContainer.GetVal(virtualAttrID);
                virtualRealtimeRatio = absAttr/maxAttr;

            }

            
            if(summonUnit != null)
            {
                // param3 and param4 form an offset from the owner's current position, in the same
                // units the summon controller expects.
                CSPoint2D deltaDir = new CSPoint2D(effectDesc.param3, effectDesc.param4);
                int myTeamIdx = summonUnit.GetTeamIdx();
                // Team index 2 mirrors the offset horizontally, so (100, 50) becomes (-100, 50)
                // while other teams keep it as given.
                if(myTeamIdx == 2)
                {
                    // reverse x direction.
                    deltaDir.x = -deltaDir.x;
                }
                // param2 is passed as the team index and the circle argument is fixed at 0; the
                // skill id is the one that triggered the buff.
                summonUnit.SummonCtrl.SummonBattleUnit(resID, summonUnit.GetCurPos(), 
                                                       effectDesc.param2, 0,
                                                       virtualAttrID, virtualAttrValue, virtualRealtimeRatio, deltaDir,
                                                       buffInst.GetTriggerSkillID(), 0, 0, 0,
                                                       (effectDesc.param7 > 0), effectDesc.param8, 0);
            }
    
            return;
        }

    }
    
    public class CSSkillEffectSummonNeutralUnit : CSSkillEffectBase
    {
        public CSSkillEffectSummonNeutralUnit()
			: base()
        {
        }

        public override void ApplyBySkill(SkillInstParam skillInst, 
                                          CSBattleUnit caster, CSBattleUnit target,
                                          CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
        {
            // Resource id, spawn position and two parameters go to the summon controller along
            // with the caster's net id.
            caster.SummonCtrl.SummonNeutralUnit(stageDesc.effect_param1,
                                                targetPos, 
                                                stageDesc.effect_param2,
                                                stageDesc.effect_param3,
                                                caster.netID);
        }
    }

    public class CSSkillEffectSummonUnitToKiller : CSSkillEffectBase
    {
        public CSSkillEffectSummonUnitToKiller()
			: base()
        {
        }
        
        public override void ApplyBySkill(SkillInstParam skillInst, 
                                          CSBattleUnit caster, CSBattleUnit target,
                                          CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
        {
            // The caster's KILLER_SPELL_OWNER_ID attribute is truncated to int and used as a
            // player index to look up that player's commander.
            int killerId = (int)caster.AttrContainer.GetVal((int)eUnitAttr.KILLER_SPELL_OWNER_ID);
            CSBattleUnit commander = caster.mgr.GetCommanderUnitByPlayerIdx(killerId);
                
            // With no commander at that index nothing is summoned.
            if (commander != null)
            {
                // The commander's summon controller owns the new unit, so it belongs to the
                // killer's side rather than to the caster.
                commander.SummonCtrl.SummonBattleUnit(stageDesc.effect_param1, 
                                                      targetPos, 
                                                      stageDesc.effect_param2,
                                                      stageDesc.effect_param3,
                                                      0,
                                                      0, 0,
                                                      new CSPoint2D(0, 0),  // dir
                                                      skillInst.SkillID, 0, 0, 0, false, 0, 0);
            }
        }
    }
    
    public class CSSkillEffectSummonDestory : CSSkillEffectBase
    {
        public CSSkillEffectSummonDestory()
			: base()
        {
        }
        public override void ApplyBySkill(SkillInstParam skillInst, 
                                          CSBattleUnit caster, CSBattleUnit target,
                                          CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
        {
        }
        
    }
    
    /// <summary>
    /// Sets or removes one simple state; for SS_BROKEN it also moves the target to the root
    /// caster's team while the buff lasts and moves it back when the buff is removed.
    /// </summary>
    public class CSSkillEffectSimpleState : CSSkillEffectBase
    {
        public CSSkillEffectSimpleState()
			: base()
        {
        }
        
        public override void ApplyBySkill(SkillInstParam skillInst, 
                                          CSBattleUnit caster, CSBattleUnit target,
                                          CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
        {
            int state = stageDesc.effect_param1;
            // The skill path passes -1 as duration, while the buff path passes the buff's
            // remaining time.
            target.StateCtrl.SetSimpleState(state, -1);
        }
        
        public override void ApplyByBuff(CSBUCBuffInst buffInst, 
                                         CSBattleUnit target, 
                                         CSCBuffEffectDesc effectDesc)
        {
            int state = effectDesc.param1;
            
            if(target == null || target.StateCtrl == null)
            {
                return;
            }
            
            target.StateCtrl.SetSimpleState(state, buffInst.GetBuffLeftTime());
            
            // Only SS_BROKEN triggers the team switch; other states stop after setting the state.
            if(state == (int)eSimpleState.SS_BROKEN)
            {
                CSBattleObj rootCaster = buffInst.GetRootCaster();
                
                CSAttrContainer rootAttrs = rootCaster.AttrContainer;
                // myTeamIdx comes from the root caster's player index and hisTeamIdx from its
                // TEAM_IDX attribute; oriTeamIdx is the target's own team before the switch.
                int myTeamIdx = rootCaster.GetPlayerIdx();
                int hisTeamIdx = (int)rootAttrs.GetVal(eUnitAttr.TEAM_IDX);
                int oriTeamIdx = (int)target.AttrContainer.GetVal(eUnitAttr.TEAM_IDX);
                
                // 临时的有效，作为最初基础的叠加的过程
                target.PushTempPlayerIdx(buffInst.GetID(), myTeamIdx, oriTeamIdx);
                // 实际的有效，可以立刻被Lua读到，生效。
                target.AttrContainer.SetVal(eUnitAttr.TEAM_IDX, hisTeamIdx);

                // The new team is mirrored into the cell partition, then the unit reacts through
                // OnUnitMindCtrl and ReselectTarget, Lua is told with flag 1, and all of the
                // unit's running skill instances are broken.
                target.mgr.cellpartition.SetUnitTeam(target.GetNetID(), hisTeamIdx);
                target.OnUnitMindCtrl();
                target.ReselectTarget();
                target.EventQueue.LuaOnMindCtrl(target.GetNetID(),rootCaster.netID, 1);
                target.SkillInstPool.BreakAll();
                
                // The team change event is queued twice, once with the target's own net id as
                // first argument and once with 0.
                target.EventQueue.LuaCSEID_TEAM_IDX_CHANGE(target.GetNetID(), target.GetNetID(), hisTeamIdx);
                target.EventQueue.LuaCSEID_TEAM_IDX_CHANGE(0, target.GetNetID(), hisTeamIdx);
            }
        }
        
        /// <summary>
        /// Reverses ApplyByBuff for the same state id read from param1, using the buff owner as the
        /// target.
        /// </summary>
        public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc)
        {
            int state = effectDesc.param1;
            CSBattleUnit target = buffInst.GetOwner() as CSBattleUnit;
            
            if(target == null || target.StateCtrl == null)
            {
                return;
            }
            
            target.StateCtrl.RemoveSimpleState(state, false);
            
            if(state == (int)eSimpleState.SS_BROKEN)
            {
                // This buff's entry is removed before GetTempPlayerIdx is queried, so the team
                // restored comes from the entries that remain once this buff is gone.
                target.RemoveTempPlayerIdx(buffInst.GetID());
                
                int oriTeamIdx = 0;
                int recoverIdx = target.GetTempPlayerIdx(out oriTeamIdx);
                
                target.AttrContainer.SetVal(eUnitAttr.TEAM_IDX, oriTeamIdx);
                target.mgr.cellpartition.SetUnitTeam(target.GetNetID(), oriTeamIdx);
                
                target.OnUnitMindCtrl();
                target.ReselectTarget();
                
                CSBattleObj rootCaster = buffInst.GetRootCaster();
                // Flag 0 here pairs with flag 1 sent when the mind control began.
                target.EventQueue.LuaOnMindCtrl(target.GetNetID(),rootCaster.netID, 0);
                target.SkillInstPool.BreakAll();
                
                target.EventQueue.LuaCSEID_TEAM_IDX_CHANGE(target.GetNetID(), target.GetNetID(), oriTeamIdx);
                target.EventQueue.LuaCSEID_TEAM_IDX_CHANGE(0, target.GetNetID(), oriTeamIdx);
            }
        }
    }
    
    /// <summary>
    /// Removes one simple state from the target, passing false as the second argument exactly as
    /// CSSkillEffectSimpleState does on removal.
    /// </summary>
    public class CSSkillEffectRemoveSimpleState : CSSkillEffectBase
    {
        public CSSkillEffectRemoveSimpleState()
			: base()
        {
        }
        
        public override void ApplyBySkill(SkillInstParam skillInst, 
                                          CSBattleUnit caster, CSBattleUnit target,
                                          CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
        {
            int state = stageDesc.effect_param1;
            target.StateCtrl.RemoveSimpleState(state, false);
        }
        
        public override void ApplyByBuff(CSBUCBuffInst buffInst, 
                                         CSBattleUnit target, 
                                         CSCBuffEffectDesc effectDesc)
        {
            int state = effectDesc.param1;
            
            if(target == null || target.StateCtrl == null)
            {
                return;
            }
            
            target.StateCtrl.RemoveSimpleState(state, false);
        }
    }
    
    /// <summary>
    /// Both apply paths are empty overrides, so this type does nothing instead of reaching the base
    /// class error log.
    /// </summary>
    public class CSSkillEffectSkillMappingTrigger : CSSkillEffectBase
    {
        public CSSkillEffectSkillMappingTrigger()
			: base()
        {
        }
        
        public override void ApplyBySkill(SkillInstParam skillInst, 
                                          CSBattleUnit caster, CSBattleUnit target,
                                          CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
        {
        }
        
        public override void ApplyByBuff(CSBUCBuffInst buffInst, 
                                         CSBattleUnit target, 
                                         CSCBuffEffectDesc effectDesc)
        {
        }
    }
    
    public class CSSkillEffectSkillMappingRemove : CSSkillEffectBase
    {
        public CSSkillEffectSkillMappingRemove()
			: base()
        {
        }
        
        public override void ApplyBySkill(SkillInstParam skillInst, 
                                          CSBattleUnit caster, CSBattleUnit target,
                                          CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
        {
        }
        
        public override void ApplyByBuff(CSBUCBuffInst buffInst, 
                                         CSBattleUnit target, 
                                         CSCBuffEffectDesc effectDesc)
        {
        }
    }

    /// <summary>
    /// Removes the target's net id from the cell partition; the skill path reaches the partition
    /// through the caster's manager, the buff path through the target's.
    /// </summary>
    public class CSSkillEffectDisapear : CSSkillEffectBase
    {
        public CSSkillEffectDisapear()
			: base()
        {
        }
        
        public override void ApplyBySkill(SkillInstParam skillInst, 
            CSBattleUnit caster, CSBattleUnit target,
            CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
        {
            caster.mgr.cellpartition.RemoveUnit(target.netID);
        }
        
        public override void ApplyByBuff(CSBUCBuffInst buffInst, 
            CSBattleUnit target, 
            CSCBuffEffectDesc effectDesc)
        {
            target.mgr.cellpartition.RemoveUnit(target.netID);
        }
    }
    
    public class CSSkillEffectSpecialState : CSSkillEffectBase
    {
        /// <summary>
        /// Maps a special state to the simple state that makes a unit immune to it; Bashed and Isen
        /// both map to SS_UNBASHABLE.
        /// </summary>
        static Dictionary<int, int> specialStateImuneMap; 
        
        static CSSkillEffectSpecialState()
        {
            specialStateImuneMap = new Dictionary<int,int>();
            specialStateImuneMap.Add((int)eDamageType.Bashed, (int)eSimpleState.SS_UNBASHABLE);
            specialStateImuneMap.Add((int)eDamageType.Isen, (int)eSimpleState.SS_UNBASHABLE);
        }

        public CSSkillEffectSpecialState():base()
        {
        }
        
        public override void ApplyBySkill(SkillInstParam skillInst, 
                                          CSBattleUnit caster, CSBattleUnit target,
                                          CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
        {
            int specialState = stageDesc.effect_param1;
            int time = stageDesc.effect_param2;
            // 0 all 1, mecha , 2 infantry
            int filter = stageDesc.effect_param3;
            int dir = stageDesc.effect_param4;
            int maxCount = stageDesc.effect_param5;
            
            int imune = -1;
            // On a miss TryGetValue overwrites the -1 with 0, so unmapped states fail the imune >
            // 0 test and skip the immunity check.
            specialStateImuneMap.TryGetValue(specialState, out imune);
            if(imune > 0 && target.StateCtrl.HasSimpleState(imune))
            {
                return ;
            }
            
            // A filter of 0 lets every unit through; otherwise the target's unitFilter bits must
            // overlap it, so filter 2 passes a unitFilter of 3 but stops one of 1.
            if(filter != 0 && (target.unitFilter&filter) == 0)
            {
                return ;
            }
            
            // Time is stored in milliseconds and scaled to seconds, e.g. 1500 becomes 1.5; the
            // caster is passed as the source.
            target.StateCtrl.TriggerSpecialState(specialState, 
                                                 time*0.001, 
                                                 caster,
                                                 dir, maxCount);
        }
        
        public override void ApplyByBuff(CSBUCBuffInst buffInst, 
                                         CSBattleUnit target, 
                                         CSCBuffEffectDesc effectDesc)
        {
            int specialState = effectDesc.param1;
            int time = effectDesc.param2;
            // 0 all 1, mecha , 2 infantry
            int filter = effectDesc.param3;
            int dir = effectDesc.param4;
            int maxCount = effectDesc.param5;
            
            int imune = -1;
            specialStateImuneMap.TryGetValue(specialState, out imune);
            if(imune > 0 && target.StateCtrl.HasSimpleState(imune))
            {
                return ;
            }
            
            if(filter != 0 && (target.unitFilter&filter) == 0)
            {
                return ;
            }
            
            // On the buff path the source is the buff owner rather than the root caster.
            target.StateCtrl.TriggerSpecialState(specialState, 
                                                 time*0.001,
                                                 buffInst.GetOwner(),
                                                 dir, maxCount);
        }

        public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc)
        {
        }
    }
    
    /// <summary>
    /// Queues a Lua event that adds an ANTI_INVISIBLE battle area with a group id, radius and team
    /// id.
    /// </summary>
    public class CSAddAntiInvisibleArea : CSSkillEffectBase
    {
        public CSAddAntiInvisibleArea()
			: base()
        {
        }
        
        public override void ApplyBySkill(SkillInstParam skillInst, 
                                          CSBattleUnit caster, CSBattleUnit target,
                                          CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
        {
            int groupid = stageDesc.effect_param1;
            int radius = stageDesc.effect_param2;
            int lifetime = stageDesc.effect_param3;
            int teamid = stageDesc.effect_param4;
            // The skill path centres the area on targetPos and takes its lifetime from param3.
            caster.EventQueue.LuaAddBattleArea( (int)eBattleAreaType.ANTI_INVISIBLE,
                                                radius, teamid, lifetime,
                                                targetPos.x, targetPos.y, groupid);
        }
        
        public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
        {
			CSBattleObj caster = buffInst.Owner;
            int groupid = effectDesc.param1;
            int radius = effectDesc.param2;
			double time = buffInst.GetBuffLeftTime();
            int teamid = effectDesc.param3;
            // The buff path centres the area on the buff owner's current position and takes its
            // duration from the buff's remaining time instead of a parameter.
            CSPoint2D pos = caster.GetCurPos();

            caster.EventQueue.LuaAddBattleArea((int)eBattleAreaType.ANTI_INVISIBLE,
                                                radius, time, teamid,
                                                pos.x, pos.y, groupid);
        }
        
        public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc)
        {

        }
    }

}
