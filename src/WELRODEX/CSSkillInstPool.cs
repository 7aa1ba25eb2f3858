/*
 * Tracks a battle unit's skill cooldowns and runs up to ten skill instances at once. Init builds a
 * list of cooldown entries sorted by priority from the unit's description. Hero units also get
 * dictionaries for consume and live skills, plus weapon-driven normal-attack and ultimate slots.
 * Each trigger path (AI, hero input, events, consume, live, CastBestSkill) picks a ready entry,
 * resolves a target through CSSkillTargetProc and checks state and range. It then calls
 * BeginSkill, which remaps the ID, claims a slot in mInsts and starts the instance; the caller
 * sets the cooldown afterwards. ManualUpdate must run every tick to count cooldowns down, fire
 * event-driven skills and advance the live instances.
 */
using System;
using System.Collections.Generic;

namespace WELRODEX
{
    /// <summary>
    /// Owns every cooldown record and skill instance for the unit given to Init; every method reads
    /// owner, so Init must run before anything else.
    /// </summary>
    public class CSSkillInstPool : CSBUCBase
    {
		/// <summary>
		/// Mutable per-skill record. A skill is ready when cd and battleCD are both &lt;= 0. cd is
		/// set after each cast and decremented in ManualUpdate. battleCD only counts down while the
		/// unit has a target and is reset to totalBattleCD otherwise. triggerCountLimit &lt;= 0
		/// means no limit on triggerCounter.
		/// </summary>
		private class SkillCDData
		{
			/// <summary>
			/// Key used by every lookup in skillsCDs; the list itself does not prevent two entries
			/// with the same ID.
			/// </summary>
			public int skillID;
			public CSCSkillSDesc skillSDesc;
			public int priority;
			/// <summary>
			/// Can go below zero, because ManualUpdate subtracts a whole tick's delta from any
			/// positive value; readiness tests use &lt;= 0, so an overshoot still reads as ready.
			/// </summary>
			public double cd;
			public double battleCD;
			/// <summary>
			/// Every constructor path shown sets this to 0, so the reset in ManualUpdate puts
			/// battleCD back to 0 whenever the unit loses its target.
			/// </summary>
			public double totalBattleCD;
			public int triggerCounter;
			public int triggerCountLimit;
			/// <summary>
			/// Counts hero-skill presses chained inside a combo; InComboWindow needs it above zero,
			/// and ResetCombo clears it on every entry.
			/// </summary>
			public int comboCount;
			/// <summary>
			/// Only meaningful for live-skill entries, where it is compared against the gather
			/// target's level.
			/// </summary>
			public int level;
		}
		
        /// <summary>
        /// Hard cap on simultaneous instances; BeginSkill returns false when all ten slots are
        /// active.
        /// </summary>
        private const int MAX_INST = 10;
        /// <summary>
        /// Slots start null, are filled lazily and are reused once their instance is no longer
        /// active, so a slot index says nothing about cast order.
        /// </summary>
        private CSBUCSkillInst[] mInsts = new CSBUCSkillInst[MAX_INST];

        /// <summary>
        /// Created only for hero units in Init; for other units these stay null, which is why the
        /// readers check for null or check IsHeroUnit first.
        /// </summary>
        private Dictionary<int, SkillCDData> consumeSkillCDs = null;
        /// <summary>
        /// Keyed by the ID passed to AddRoleSkillLevel, not by skill ID; GetAvailableGatherSkill
        /// returns these keys, and NoticeTriggerLiveSkill and GetLiveSkillCD take them back.
        /// </summary>
        private Dictionary<int, SkillCDData> liveSkillCDs = null;
        /// <summary>
        /// Written by GetAvailableGatherSkill and read by NoticeTriggerLiveSkill and
        /// GetLiveSkillTarget, so a gather query must come before the cast.
        /// </summary>
        private CSBattleUnit liveSkillTarget = null;
        /// <summary>
        /// Shared by every dictionary walk; each walk reassigns it from GetEnumerator first, so a
        /// walk that called another walking method midway would lose its position.
        /// </summary>
        private Dictionary<int, SkillCDData>.Enumerator _skillCDEnumrator;
        private double timer;
        private int attackerId;
        /// <summary>
        /// Acts as a set of trigger events that at least one entry listens for, letting
        /// NoticeTriggerSkill skip the list scan; keys are only ever added.
        /// </summary>
        private Dictionary<int, bool> skillTriggerTable;

        /// <summary>
        /// Three slots indexed by CSHeroSkillType; this class writes only NORMAL_ATTACK and
        /// ULTIMATE_SKILL. Allocated only for hero units.
        /// </summary>
        CSCSkillSDesc[] heroSkill;
        int manualSkillID;
        /// <summary>
        /// Sorted by descending priority in Init, and the trigger loops take the first ready match,
        /// so list order is cast precedence. Weapon skills are appended after the sort with
        /// priority 0 and sit at the end.
        /// </summary>
        List<SkillCDData> skillsCDs = null;
        /// <summary>
        /// 9999 means "no manual skill seen yet" until ManualUpdate copies the manual entry's cd
        /// here.
        /// </summary>
        double manualSkillCD = 9999;

        /// <summary>
        /// Removes only the first entry with this ID and stops; later duplicates, if any, remain.
        /// </summary>
        private void RemoveSkillCDOne(int skilID)
        {
            for (int i = 0; i < skillsCDs.Count; i++)
            {
                if (skillsCDs[i].skillID == skilID)
                {
                    skillsCDs.RemoveAt(i);
                    break;
                }
            }
        }

        /// <summary>
        /// 9999 for an unknown ID, so a caller testing cd &lt;= 0 treats a missing skill as not
        /// ready.
        /// </summary>
        private double GetSkillCD(int skillID)
        {
            int count = skillsCDs.Count;
            for (int i = 0; i < count; i++)
            {
                if (skillsCDs[i].skillID == skillID)
                {
                    return skillsCDs[i].cd;
                }
            }
            return 9999;
        }

        /// <summary>
        /// Casts a consume skill for a hero unit. The entry's cd is not tested here; it is created
        /// on first use and set to the skill's cooldown after the cast attempt, and callers read it
        /// back through GetConsumeSkillCD.
        /// </summary>
        public void NoticeTriggerConsumeSkill(int consumeSkillId)
        {
            if (!(owner as CSBattleUnit).IsHeroUnit())
            {
                return;
            }

            SkillCDData skillCDData = null;
            // The entry is built once per consume skill ID and cached, so later calls reuse the
            // same cooldown record.
            consumeSkillCDs.TryGetValue(consumeSkillId, out skillCDData);
            if (skillCDData == null)
            {
                CSCSkillSDesc skillSDesc = CSCGameDB.GetInstance().GetSkillSDesc(consumeSkillId);
                skillCDData = new SkillCDData();
                skillCDData.skillID = skillSDesc.id;
                skillCDData.skillSDesc = skillSDesc;
                skillCDData.priority = 0;
                // cd and battleCD both start at enter_battle_cooldown; only cd is counted down for
                // consume entries in ManualUpdate.
                skillCDData.cd = skillSDesc.enter_battle_cooldown;
                skillCDData.battleCD = skillSDesc.enter_battle_cooldown;
                skillCDData.totalBattleCD = 0;
                skillCDData.triggerCounter = 0;
                skillCDData.triggerCountLimit = skillSDesc.trigger_count_limit;
                skillCDData.comboCount = 0;
                skillCDData.level = 0;
                consumeSkillCDs[consumeSkillId] = skillCDData;
            }

            CSPoint2D point = new CSPoint2D();
            CSPoint2D targetPos = new CSPoint2D();
            // Fills point with the cast position and returns the chosen unit; point, not
            // targetPos, is what BeginSkill receives.
            CSBattleUnit target = CSSkillTargetProc.GetBaseTargetAndPoint(skillCDData.skillSDesc.target_filter, skillCDData.skillSDesc.target_filter_and, skillCDData.skillSDesc.target_filter2, skillCDData.skillSDesc.targeting_method, owner as CSBattleUnit,
                skillCDData.skillSDesc.targeting_method_param1, skillCDData.skillSDesc.targeting_method_param2, skillCDData.skillSDesc.targeting_method_param3, skillCDData.skillSDesc.targeting_method_param4, skillCDData.skillSDesc.id, ref point, ref targetPos);
            if (target == null)
            {
                return;
            }
            BeginSkill(consumeSkillId, target, point);

            // Set whether or not BeginSkill succeeded, because its result is not checked here.
            skillCDData.cd = skillCDData.skillSDesc.cooldown;
        }

        /// <summary>
        /// Walks the dictionary's values instead of looking up by key. It returns 0 for non-heroes,
        /// for a missing dictionary and for an unknown ID, and 0 reads as "ready".
        /// </summary>
        public double GetConsumeSkillCD(int consumeSkillId)
        {
            if ((owner as CSBattleUnit).IsHeroUnit() == false)
            {
                return 0;
            }

            if (consumeSkillCDs == null)
            {
                return 0;
            }

            _skillCDEnumrator = consumeSkillCDs.GetEnumerator();
            while (_skillCDEnumrator.MoveNext())
            {
                SkillCDData skillData = _skillCDEnumrator.Current.Value;
                if (skillData.skillID == consumeSkillId)
                {
                    return skillData.cd;
                }
            }

            return 0;
        }

        /// <summary>
        /// Same 0-for-anything-missing convention as GetConsumeSkillCD, but uses a keyed lookup.
        /// </summary>
        public double GetLiveSkillCD(int skillID)
        {
            if (!(owner as CSBattleUnit).IsHeroUnit())
            {
                return 0;
            }

            if (liveSkillCDs == null)
            {
                return 0;
            }

            SkillCDData skillCDData = null;
            if (!liveSkillCDs.TryGetValue(skillID, out skillCDData))
            {
                return 0;
            }

            return skillCDData.cd;
        }

        /// <summary>
        /// Appends to skillsCDs without re-sorting, so entries added after Init sit behind
        /// everything Init sorted. presetCD lets a skill start on cooldown; battleCD always starts
        /// at 0.
        /// </summary>
        void AddSkillCDOne(CSCSkillSDesc skillSDesc, int priority, double presetCD = 0)
        {
            SkillCDData skillCDData = new SkillCDData();
            skillCDData.skillID = skillSDesc.id;
            skillCDData.skillSDesc = skillSDesc;
            skillCDData.priority = priority;
            skillCDData.cd = presetCD;
            skillCDData.battleCD = 0;
            skillCDData.totalBattleCD = 0;
            skillCDData.triggerCounter = 0;
            skillCDData.triggerCountLimit = skillSDesc.trigger_count_limit;
            skillCDData.comboCount = 0;
            skillCDData.level = 0;
            skillsCDs.Add(skillCDData);
            // Registers the skill's trigger event so NoticeTriggerSkill does not exit early for
            // it.
            skillTriggerTable[skillSDesc.trigger_event] = true;
        }

        /// <summary>
        /// Order matters here: the dictionaries and list must exist before skills are added. The
        /// manual-skill scan runs before the sort, and the weapon skills are added last because
        /// SwitchSkillByWeapon needs heroSkill allocated.
        /// </summary>
        internal override void Init(CSBattleObj owner)
        {
            base.Init(owner);
            timer = 0;
            manualSkillCD = 9999;
            // Initialised from the owner's net ID; nothing else in this class reads it.
            attackerId = owner.netID;
            skillTriggerTable = new Dictionary<int, bool>();

            if ((owner as CSBattleUnit).IsHeroUnit())
            {
                consumeSkillCDs = new Dictionary<int, SkillCDData>();
                liveSkillCDs = new Dictionary<int, SkillCDData>();
            }
            liveSkillTarget = null;
            skillsCDs = new List<SkillCDData>();
            CSCUnitSDesc cDesc = CSCGameDB.GetInstance().GetUnitSDesc(owner.resID);


            manualSkillID = 0;
            for (int i = 0; i < cDesc.skills.Length; i++)
            {
                int skillID = cDesc.skills[i];
                // Skill descriptions come through the player's DB modifier, so per-player
                // overrides apply; IDs without a description are skipped and get no entry.
                CSCSkillSDesc skillSDesc = owner.mgr.GetSkillSDescFromPlayerDBModifier(owner.playerIdx, skillID);
                if (skillSDesc != null)
                {
                    // skills_priorities is read at the same index i as skills, so the two arrays
                    // are parallel. Starting cd at enter_battle_cooldown keeps a skill unavailable
                    // for that long after battle starts.
                    AddSkillCDOne(skillSDesc, cDesc.skills_priorities[i], skillSDesc.enter_battle_cooldown);
                }
            }
            // If several entries are manual skills, the last one in unit-description order wins,
            // because this loop runs before the sort.
            for(int i = 0; i < skillsCDs.Count; i ++)
            {
                if(skillsCDs[i].skillSDesc.is_manual_skill > 0)
                {
                    manualSkillID = skillsCDs[i].skillSDesc.id;
                }
            }

            // Comparing p2 to p1 gives descending order; priorities 5, 10, 1 become 10, 5, 1.
            // List.Sort is not stable, so equal priorities may swap.
            skillsCDs.Sort(delegate(SkillCDData p1, SkillCDData p2)
            {
                return p2.priority.CompareTo(p1.priority);
            });

            // 添加英雄获得技能
            if ((owner as CSBattleUnit).IsHeroUnit())
            {
                // Three slots to match the index range checked against CSHeroSkillType.MAX
                // elsewhere; the weapon-type description with ID 1 seeds the initial normal attack
                // and ultimate.
                heroSkill = new CSCSkillSDesc[3];
                SwitchSkillByWeapon(CSCGameDB.GetInstance().GetWeaponTypeDesc(1));
            }
        }

        public int GetManualSkillID()
        {
            return manualSkillID;
        }

        /// <summary>
        /// Swaps the two weapon-driven skills: it removes the old entries by ID, looks up the new
        /// descriptions and appends fresh entries. The normal attack starts ready with cd 0, and
        /// the ultimate starts at skillCD. Used by Init and by the weapon-changed message.
        /// </summary>
        public void SwitchSkillByWeapon(CSCWeaponTypeDesc weaponTypeDesc, double skillCD = 0)
        {
            if (!(owner as CSBattleUnit).IsHeroUnit())
            {
                return;
            }

            CSCSkillSDesc normal_attack = heroSkill[(int)CSHeroSkillType.NORMAL_ATTACK];
            CSCSkillSDesc ultimate_skill = heroSkill[(int)CSHeroSkillType.ULTIMATE_SKILL];
            if (normal_attack != null)
            {
                RemoveSkillCDOne(normal_attack.id);
            }
            if (ultimate_skill != null)
            {
                RemoveSkillCDOne(ultimate_skill.id);
            }

            // Either lookup may return null; the slot then holds null and no cooldown entry is
            // added, so the hero-skill methods return their empty values for that index.
            normal_attack = CSCGameDB.GetInstance().GetSkillSDesc(weaponTypeDesc.normal_attack);
            ultimate_skill = CSCGameDB.GetInstance().GetSkillSDesc(weaponTypeDesc.ultimate_skill);

            heroSkill[(int)CSHeroSkillType.NORMAL_ATTACK] = normal_attack;
            heroSkill[(int)CSHeroSkillType.ULTIMATE_SKILL] = ultimate_skill;
            if (normal_attack != null)
            {
                AddSkillCDOne(normal_attack, 0);
            }
            if (ultimate_skill != null)
            {
                AddSkillCDOne(ultimate_skill, 0, skillCD);
            }
        }

        public double GetManualSkillCD()
        {
            return manualSkillCD;
        }

        #region 技能信号
        public void SetSkillProperty(int skillID, int newProperty)
        {
        }
        #endregion

        /// <summary>
        /// Picks a variant using cumulative percent bands of the form (start, end]. With percents
        /// 30 and 50, a roll of 25 picks the first, 60 picks the second, and 90 falls past 80 and
        /// keeps the original ID. No random table also keeps it.
        /// </summary>
        private int GetRandomSkillID(int skillID)
        {
            CSCSkillRandomDesc skillRandomDesc = CSCGameDB.GetInstance().GetSkillRandomDesc(skillID);
            if (skillRandomDesc == null)
            {
                return skillID;
            }

            // Draws from the owner's own random source, so the roll stays tied to that unit's
            // sequence.
            int seed = owner.csRamdom.Get(1, 100);
            int max = skillRandomDesc.skills.Count;
            int totalPercent = 0;
            for (int i = 0; i < max; i++)
            {
                int start = totalPercent;
                totalPercent += skillRandomDesc.skills[i].percent;
                int end = totalPercent;

                if(seed > start && seed <= end)
                {
                    return skillRandomDesc.skills[i].id;
                }
            }

            return skillID;
        }

        /// <summary>
        /// Applies the skill mapping repeatedly until the ID stops changing, calling CSSkillMapCalc
        /// at most three times. With A-&gt;B, B-&gt;C and C-&gt;C, the first call gives B, then C,
        /// then C again, and C is returned; a longer chain returns the third result.
        /// </summary>
        private int CalcMappingSkill(int skillID)
        {
            int originSkillID = skillID;
            int newSkillId = CSSkillMapCalc.CalcMappingSkill(owner as CSBattleUnit, skillID);
            for(int i = 0; newSkillId != skillID && i < 2; i ++)
            {
                skillID = newSkillId;
                newSkillId = CSSkillMapCalc.CalcMappingSkill(owner as CSBattleUnit, skillID);
            }
            return newSkillId;
        }

        //-1没有正在施放蓄力技能
        public int GetGuidingSkill()
        {
            // Scans slots in index order and returns the pre-mapping ID of the first active
            // instance with skilltype 1, 2 or 6.
            for (int i = 0; i < mInsts.Length; i++)
            {
                if (mInsts[i] != null && mInsts[i].IsActive())
                {
                    if (mInsts[i].mSkillSDesc.skilltype == 1 ||
                        mInsts[i].mSkillSDesc.skilltype == 2 ||
                        mInsts[i].mSkillSDesc.skilltype == 6)
                    {
                        return mInsts[i].originSkillID;
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// Returns the pre-mapping ID of the active instance in the lowest slot, not necessarily
        /// the most recent cast.
        /// </summary>
        public int GetCurSkillID()
        {
            for (int i = 0; i < mInsts.Length; i++)
            {
                if (mInsts[i] != null && mInsts[i].IsActive())
                {
                    return mInsts[i].originSkillID;
                }
            }
            return -1;
        }

        /// <summary>
        /// An active instance whose description has a negative attacktime counts here; ManualUpdate
        /// uses this to decide whether silence or stun breaks all instances.
        /// </summary>
        private bool IsInGuide()
        {
            for (int i = 0; i < mInsts.Length; i++)
            {
                if (mInsts[i] != null && mInsts[i].IsActive() && mInsts[i].mSkillSDesc.attacktime < 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Entry point taking a net ID and raw coordinates; the target is resolved through the
        /// manager and the coordinates become the cast point.
        /// </summary>
        public void BeginSkillLua(int skillID, int targetID, double targetX, double targetY)
        {
            BeginSkill(skillID, owner.mgr.GetUnitByID(targetID), new CSPoint2D(targetX, targetY));
        }

        /// <summary>
        /// Starts one instance and returns whether it is still active after its first zero-length
        /// update. The ID is remapped and randomised first, and a changed ID gets fresh targeting.
        /// A free slot is then claimed. An ATTACK event is raised only when the instance survives
        /// its first update.
        /// </summary>
        internal bool BeginSkill(int skillID, CSBattleUnit target, CSPoint2D targetPos)
        {
            if ((int)owner.LuaData.GetUnitAttr((int)UNIT_ATTR.IS_SKILL_BAN) != 0)
            {
                return false;
            }


            // 释放技能之前就转向攻击对象
            if ( target.netID != owner.netID )
            {
                owner.Movement.LookAt( target.Movement.pos );
            }

            // The caller's ID is kept and stored on the instance as originSkillID; the hero-skill
            // and combo lookups match against it.
            int originSkillID = skillID;
            skillID = CalcMappingSkill(skillID);
            skillID = GetRandomSkillID(skillID);
            // The player index here comes from the ROLE_ID unit attribute, whereas Init uses
            // owner.playerIdx.
            CSCSkillSDesc skillSDesc = owner.mgr.GetSkillSDescFromPlayerDBModifier((int)owner.LuaData.GetUnitAttr((int)UNIT_ATTR.ROLE_ID), skillID);

            // A remapped or randomised skill may have different targeting rules, so the target is
            // re-resolved. targetPos sits in the ref slot where other callers pass point, so the
            // new skill's point overwrites targetPos.
            if (originSkillID != skillID && skillSDesc != null)
            {
                CSPoint2D point = new CSPoint2D();
                target = CSSkillTargetProc.GetBaseTargetAndPoint(skillSDesc.target_filter, skillSDesc.target_filter_and, skillSDesc.target_filter2, skillSDesc.targeting_method, owner as CSBattleUnit,
                    skillSDesc.targeting_method_param1, skillSDesc.targeting_method_param2, skillSDesc.targeting_method_param3, skillSDesc.targeting_method_param4, skillSDesc.id, ref targetPos, ref point);
                if (target == null)
                {
                    return false;
                }
            }

            int targetID = target.netID;
            int instId = owner.mgr.BattleIDAlloc.AllocSkillInstIdx();
            if (skillSDesc == null)
            {
                return false;
            }
            // A zero attacktime lets the unit keep moving while casting; any other value halts it
            // in place and clears its move mode.
            if (skillSDesc.attacktime != 0)
            {
                //施法时停止移动
                owner.Movement.StopAtPosition(owner.GetCurPos());
                owner.LuaData.SetUnitMoveMode((int)UNIT_MOVE_MODE.NULL);
            }
            if (skillSDesc.is_manual_skill > 0)
            {
                owner.SendMsg((int)CS_MSG.BUC_SKILL_INST_ENTER_MANUAL_SKILL, null);
            }

            CSBUCSkillInst instance = null;
            // The first null slot gets a new instance; otherwise the first inactive slot is
            // reused. An active slot resets instance to null, so the loop ends with null only when
            // all ten slots are busy.
            for (int i = 0; i < MAX_INST; i++)
            {
                instance = mInsts[i];
                if (instance == null)
                {
                    instance = new CSBUCSkillInst(owner as CSBattleUnit);
                    mInsts[i] = instance;
                    instance.Begin(skillID, instId, owner as CSBattleUnit, targetID, targetPos, false, originSkillID);
                    break;
                }
                else if (!instance.IsActive())
                {
                    instance.Begin(skillID, instId, owner as CSBattleUnit, targetID, targetPos, false, originSkillID);
                    break;
                }
                instance = null;
            }
			if(instance == null)
			{
				return false;
			}

            bool effectType35 = false;
            // Stage descriptions are keyed as skillID * 100 + 1; skill 1234 looks up 123401.
            CSCSkillStageDesc stageDesc = CSCGameDB.GetInstance().GetSkillStageDesc(skillID * 100 + 1);
            if (stageDesc != null && stageDesc.effect_type == csv.skill_stage.EFFECT_TYPE.LEAP_TO_TARGET)
            {
                effectType35 = true;
                // For a leap-to-target first stage, the zero-length update runs before the
                // teleport event below; all other skills get it after.
                instance.OnUpdate(0);
            }

            // That skill ID also raises a teleport event. Y is 25.0 plus 28.5, which is 53.5, and
            // the 2D point's y is sent as Z.
            if (skillID == 30001)
            {
                double X = targetPos.x;
                double Z = targetPos.y;
                double Y = 25.0f;
                Y += 28.5;

                owner.EventQueue.LuaCSEID_TELEPORT_POS(X, Y, Z, owner.netID);
            }

            if (!effectType35)
            {
                instance.OnUpdate(0);
            }
            // Unit attribute 62 is cleared on every successful slot claim, whether or not the
            // instance stays active.
            owner.LuaData.SetUnitAttr(62, 0);
            if (instance.IsActive())
            {
                owner.EventQueue.LuaCSEID_ATTACK(targetID, skillID, instId, targetPos.x, targetPos.y);
            }
            return instance.IsActive();
        }

        /// <summary>
        /// Casting check by raw ID. It applies silence, looks up the description without the player
        /// modifier or mapping, resolves a target and rejects invincible ones. The manual-ready
        /// check is skipped.
        /// </summary>
        internal bool CanCastThisSkill(int skillID)
        {
            CSBattleUnit owner_battle = owner as CSBattleUnit;

            if (owner_battle.StateCtrl.HasState((int)UNIT_STATE.SILENCE))
            {
                return false;
            }
            CSCSkillSDesc skillSDesc = CSCGameDB.GetInstance().GetSkillSDesc(skillID);
            if (skillSDesc == null)
            {
                return false;
            }
            CSPoint2D point = new CSPoint2D();
            CSPoint2D targetPos = new CSPoint2D();
            CSBattleUnit target = CSSkillTargetProc.GetBaseTargetAndPoint(skillSDesc.target_filter, skillSDesc.target_filter_and, skillSDesc.target_filter2, skillSDesc.targeting_method, owner_battle, skillSDesc.targeting_method_param1, skillSDesc
                .targeting_method_param2, skillSDesc.targeting_method_param3, skillSDesc.targeting_method_param4, skillSDesc.id, ref point, ref targetPos);
            if (target != null && !target.LuaData.HasState((int)UNIT_STATE.INVINCIBLE)
                && CanCastThisSkill(skillSDesc, target, true))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Treats a missing description and a negative open_with_unit_level as permanently banned.
        /// Otherwise the unit's LEVEL must reach the open level; open level 10 at unit level 9 is
        /// banned. ManualUpdate also freezes cooldowns of banned skills.
        /// </summary>
        public bool IsSkillBan(CSCSkillSDesc skillSDesc)
        {
            if (skillSDesc == null)
            {
                return true;
            }
            if (skillSDesc.open_with_unit_level < 0)
            {
                return true;
            }
            if ((int)owner.AttrContainer.GetVal((int)UNIT_ATTR.LEVEL) < skillSDesc.open_with_unit_level)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Final gate before casting, checked in this order: blocked state, level ban, manual
        /// readiness unless skipped, then range. ATTACKER_RADIUS damage range adds the unit's
        /// attack range.
        /// </summary>
        internal bool CanCastThisSkill(CSCSkillSDesc skillSDesc, CSBattleUnit target, bool dontCheckManualReady)
        {
            if (owner.LuaData.HasSimpleState(UNIT_STATE.BLOCKED))
            {
                return false;
            }
            if (IsSkillBan(skillSDesc))
            {
                return false;
            }

            if (!dontCheckManualReady)
            {
                if (skillSDesc.is_manual_skill > 0)
                {
                    if (!owner.GetUnitManualSkillIsReady())
                    {
                        return false;
                    }
                }
            }

            bool inRange = IsTargetInRange(skillSDesc.range, target, skillSDesc.dmg_range_type == csv.common.DMG_RANGE_TYPE.ATTACKER_RADIUS);

            return inRange;
        }

        /// <summary>
        /// Returns 0 when the hero skill has no entry, unlike GetSkillCD, which returns 9999;
        /// callers that treat 0 as ready will see a missing entry as ready.
        /// </summary>
        public double GetHeroSkillCD(int heroSkillIdx)
        {
            if (!(owner as CSBattleUnit).IsHeroUnit())
            {
                return 0;
            }

            if (heroSkillIdx < (int)CSHeroSkillType.NORMAL_ATTACK || heroSkillIdx >= (int)CSHeroSkillType.MAX)
            {
                return 0;
            }

            CSCSkillSDesc skillSDesc = heroSkill[heroSkillIdx];
            if (skillSDesc == null)
            {
                return 0;
            }

            for (int i = 0; i < skillsCDs.Count; i++)
            {
                if (skillsCDs[i].skillID == skillSDesc.id)
                {
                    return skillsCDs[i].cd;
                }
            }

            return 0;
        }

        /// <summary>
        /// Increments every entry with the hero skill's ID, because the loop does not stop at the
        /// first match.
        /// </summary>
        public void AddHeroSkillCombo(int heroSkillIdx)
        {
            if (!(owner as CSBattleUnit).IsHeroUnit())
            {
                return;
            }

            if (heroSkillIdx < (int)CSHeroSkillType.NORMAL_ATTACK || heroSkillIdx >= (int)CSHeroSkillType.MAX)
            {
                return;
            }

            CSCSkillSDesc skillSDesc = heroSkill[heroSkillIdx];
            if (skillSDesc == null)
            {
                return;
            }

            for (int i = 0; i < skillsCDs.Count; i++)
            {
                if (skillsCDs[i].skillID == skillSDesc.id)
                {
                    skillsCDs[i].comboCount++;
                }
            }
        }

        /// <summary>
        /// True only when an active instance was started from this hero skill's ID and that
        /// instance reports it is inside a combo.
        /// </summary>
        public bool InComboSkill(int heroSkillIdx)
        {
            if (!(owner as CSBattleUnit).IsHeroUnit())
            {
                return false;
            }

            if (heroSkillIdx < (int)CSHeroSkillType.NORMAL_ATTACK || heroSkillIdx >= (int)CSHeroSkillType.MAX)
            {
                return false;
            }

            CSCSkillSDesc skillSDesc = heroSkill[heroSkillIdx];
            if (skillSDesc != null)
            {
                for (int i = 0; i < mInsts.Length; i++)
                {
                    CSBUCSkillInst inst = mInsts[i];
                    if (inst != null && inst.IsActive() && inst.originSkillID == skillSDesc.id)
                    {
                        return inst.InComboSkill();
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// A combo press is accepted only when the skill is already in combo, has at least one
        /// recorded combo press and maps through a single CSSkillMapCalc step to a known
        /// description. The matching instance must also report an open window.
        /// </summary>
        public bool InComboWindow(int heroSkillIdx)
        {
            if (!(owner as CSBattleUnit).IsHeroUnit())
            {
                return false;
            }

            if (heroSkillIdx < (int)CSHeroSkillType.NORMAL_ATTACK || heroSkillIdx >= (int)CSHeroSkillType.MAX)
            {
                return false;
            }

            if (!InComboSkill(heroSkillIdx))
            {
                return false;
            }

            CSCSkillSDesc skillSDesc = heroSkill[heroSkillIdx];
            if (GetSkillComboCount(skillSDesc.id) <= 0)
            {
                return false;
            }
            // The mapped description only gates the result; the window itself is read from the
            // instance started with the unmapped ID.
            int skillId = CSSkillMapCalc.CalcMappingSkill(owner as CSBattleUnit, skillSDesc.id);
            CSCSkillSDesc skillSDescReplaced = CSCGameDB.GetInstance().GetSkillSDesc(skillId);
            if(skillSDescReplaced == null)
            {
                return false;
            }
            for (int i = 0; i < mInsts.Length; i++)
            {
                CSBUCSkillInst inst = mInsts[i];
                if (inst != null && inst.IsActive() && inst.originSkillID == skillSDesc.id)
                {
                    return inst.InComboWindow();
                }
            }
            return false;
        }

        internal CSCSkillSDesc GetHeroSkillSDescBySkillIdx(int heroSkillIdx)
        {
            if (heroSkillIdx < (int)CSHeroSkillType.NORMAL_ATTACK || heroSkillIdx >= (int)CSHeroSkillType.MAX)
            {
                return null;
            }

            return heroSkill[heroSkillIdx];
        }

        /// <summary>
        /// Notifies the switch, then casts that fixed skill ID on the owner at (x, y); BeginSkill
        /// turns it into a teleport event, and the method returns true regardless.
        /// </summary>
        public bool NoticeTriggerTransferSkill(double x, double y)
        {
            owner.SendMsg((int)CS_MSG.UT_CUR_SKILL_MANUAL_SWITCHED, null);
            BeginSkill(30001, owner as CSBattleUnit, new CSPoint2D(x, y));
            return true;
        }

        /// <summary>
        /// Same flow with the other fixed ID, which gets no teleport event, because BeginSkill
        /// special-cases only the first ID.
        /// </summary>
        public bool NoticeTriggerTransferSkillImmediately(double x, double y)
        {
            owner.SendMsg((int)CS_MSG.UT_CUR_SKILL_MANUAL_SWITCHED, null);
            BeginSkill(30002, owner as CSBattleUnit, new CSPoint2D(x, y));
            return true;
        }

        /// <summary>
        /// Handles a hero-skill button press. IS_HERO_SKILL is cleared first, even on failure.
        /// While attacking, a press goes through only if the skill is off cooldown and either
        /// inside its combo window or the ultimate; the running hero instances are then broken.
        /// </summary>
        public bool NoticeTriggerHeroSkill(int heroSkillIdx)
        {
            owner.AttrContainer.SetVal((int)UNIT_ATTR.IS_HERO_SKILL, 0);
            if (!(owner as CSBattleUnit).IsHeroUnit())
            {
                return false;
            }

            if (heroSkillIdx < (int)CSHeroSkillType.NORMAL_ATTACK || heroSkillIdx >= (int)CSHeroSkillType.MAX)
            {
                return false;
            }

            CSCSkillSDesc skillSDesc = heroSkill[heroSkillIdx];
            if (skillSDesc == null)
            {
                return false;
            }

            if (owner.LuaData.HasState((int)UNIT_STATE.ATTACK))
            {
                // Uses GetSkillCD, so a hero skill with no entry reads 9999 and the press is
                // refused during an attack.
                if (GetSkillCD(skillSDesc.id) <= 0)
                {
                    if (InComboWindow(heroSkillIdx) || heroSkillIdx == (int)CSHeroSkillType.ULTIMATE_SKILL)
                    {
                        BreakAllHeroSkill();
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            bool ret = NoticeTriggerAISkill(skillSDesc.id);
            // Checked after the cast, so it sees the new instance: a combo skill adds a press, and
            // a non-combo cast clears every entry's combo count.
            if (InComboSkill(heroSkillIdx))
            {
                AddHeroSkillCombo(heroSkillIdx);
            }
            else
            {
                ResetCombo();
            }
			return ret;
        }

        /// <summary>
        /// Casts the first entry matching skillID whose cd and battleCD are both done, after
        /// silence, targeting, invincibility, range and manual-ready checks. The trigger-count
        /// limit is not applied here, and only one entry is cast per call.
        /// </summary>
        public bool NoticeTriggerAISkill(int skillID)
        {
            CSBUCLuaSharedData luaData = owner.LuaData;
            if (luaData.HasSimpleState(UNIT_STATE.SILENCE))
            {
                return false;
            }

            {
                int max = skillsCDs.Count;
                for (int i = 0; i < max; i++)
                {
                    SkillCDData skillData = skillsCDs[i];
                    CSPoint2D point = new CSPoint2D();
                    CSPoint2D targetPos = new CSPoint2D();
                    if (skillData.cd <= 0 && skillData.skillID == skillID && skillData.battleCD <= 0)
                    {
                        CSBattleUnit target = CSSkillTargetProc.GetBaseTargetAndPoint(skillData.skillSDesc.target_filter, skillData.skillSDesc.target_filter_and, skillData.skillSDesc.target_filter2, skillData.skillSDesc.targeting_method,
                                                                                owner as CSBattleUnit, skillData.skillSDesc.targeting_method_param1, skillData.skillSDesc.targeting_method_param2, skillData.skillSDesc.targeting_method_param3,
                                                                                skillData.skillSDesc.targeting_method_param4, skillData.skillSDesc.id, ref point, ref targetPos);
                        if (target != null && !target.LuaData.HasState((int)UNIT_STATE.INVINCIBLE)
                            && CanCastThisSkill(skillData.skillSDesc, target, false))
                        {
                            // BeginSkill's result is not checked; once targeting and range pass,
                            // the CHARACTER_ATTACK trigger fires and the cooldown and counter
                            // update.
                            BeginSkill(skillData.skillID, target, point);
                            NoticeTriggerSkill((int)SKILL_TRIGGER.CHARACTER_ATTACK);
                            if (skillData.skillSDesc.is_manual_skill > 0)
                            {
                                skillData.cd = 0;
                            }
                            else
                            {
                                // Manual skills get cd 0 because their readiness comes from the
                                // owner's manual-ready check. Others use cooldown times the
                                // COOLDOWN attribute; cooldown 8 with an attribute of 0.5 gives 4.
                                skillData.cd = skillData.skillSDesc.cooldown * owner.LuaData.GetUnitAttr((int)UNIT_ATTR.COOLDOWN);
                            }
                            skillData.triggerCounter = skillData.triggerCounter + 1;
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Casts a gather skill chosen earlier by GetAvailableGatherSkill at the stored
        /// liveSkillTarget. IS_LIVE_SKILL is cleared first. An entry level below the target's level
        /// only raises the low-level event with both levels; level 2 against a level-3 target is
        /// refused. The cooldown is set only when BeginSkill succeeds.
        /// </summary>
        public void NoticeTriggerLiveSkill(int skillID)
        {
            owner.AttrContainer.SetVal((int)UNIT_ATTR.IS_LIVE_SKILL, 0);
            if (!(owner as CSBattleUnit).IsHeroUnit())
            {
                return;
            }

            SkillCDData skillCDData = null;
            if (!liveSkillCDs.TryGetValue(skillID, out skillCDData))
            {
                return;
            }

            if (liveSkillTarget == null)
            {
                return;
            }

            if(skillCDData.level < liveSkillTarget.GetLevel())
            {
                //注释：资源等级,资源目标等级
                owner.EventQueue.LuaCSEID_GATHER_LOW_LEVEL(skillCDData.level, liveSkillTarget.GetLevel());
            }
            else if (BeginSkill(skillCDData.skillID, liveSkillTarget, liveSkillTarget.GetCurPos()))
            {
                owner.SendMsg((int)CS_MSG.BUC_SKILL_INST_LIVE_SKILL_BEGIN, null);
                skillCDData.cd = skillCDData.skillSDesc.cooldown;
            }
        }

        /// <summary>
        /// Compares squared distance with the sum of skill range, attack range when longJudge is
        /// set, and both unit radii, so no square root is needed. Range 3 with radii 1 and 0.5
        /// gives 4.5, and squared distance must stay below 20.25. The test is strict.
        /// </summary>
        public bool IsTargetInRange(double skillRange, CSBattleUnit target, bool longJudge)
        {
            CSBUCLuaSharedData luaData = owner.LuaData;
            if (longJudge)
            {
                skillRange += luaData.GetUnitAttr((int)UNIT_ATTR.ATTCK_RANGE);
            }

            // A null target falls back to the owner's current target; an invincible or absent
            // target is never in range.
            target = (target == null) ? (owner as CSBattleUnit).GetCurTarget() : target;
            if (target == null || target.LuaData.HasState((int)UNIT_STATE.INVINCIBLE))
            {
                return false;
            }

            CSPoint2D targetPt = target.GetCurPos();
            CSPoint2D curPt = (owner as CSBattleUnit).GetCurPos();

            CSCUnitSDesc targetUnitDesc = CSCGameDB.GetInstance().GetUnitSDesc(target.resID);
            CSCUnitSDesc selfUnitDesc = CSCGameDB.GetInstance().GetUnitSDesc(owner.resID);
            double range = skillRange + targetUnitDesc.radius + selfUnitDesc.radius;

            if (CSPoint2D.DistanceSqr(curPt, targetPt) < range * range)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Per-tick driver. A stunned unit does nothing, so its cooldowns pause. Otherwise
        /// cooldowns tick, then event triggers fire if the unit is not attacking, then active
        /// instances advance. Silence skips the last two steps, and also breaks every instance if a
        /// guiding one is active.
        /// </summary>
        public void ManualUpdate(double deltaTime)
        {
            U1Profile.BeginSample("ManualUpdate 1");
            bool hasStunState = owner.LuaData.HasSimpleState(UNIT_STATE.STUN);
            if (hasStunState)
            {
                U1Profile.EndSample();
                return;
            }
            CSBUCLuaSharedData luaData = owner.LuaData;
            // COOLDOWN_SPEED is stored scaled by 10000: 10000 gives factor 1, and 15000 gives 1.5,
            // so a 0.1 s tick removes 0.15 s of cooldown.
            double cd_factor = luaData.GetUnitAttr((int)UNIT_ATTR.COOLDOWN_SPEED) * 0.0001;
            double cd_delta = deltaTime * cd_factor;

            int count = skillsCDs.Count;
            for (int i = 0; i < count; i++)
            {
                // Only positive cooldowns are reduced, and banned skills keep theirs, so a skill
                // locked by level stays on cooldown until it unlocks.
                if (skillsCDs[i].cd > 0 && !IsSkillBan(skillsCDs[i].skillSDesc))
                {
                    skillsCDs[i].cd = skillsCDs[i].cd - cd_delta;
                }

                if (skillsCDs[i].skillSDesc.is_manual_skill > 0)
                {
                    // Copied after the decrement, every tick, so GetManualSkillCD lags by at most
                    // one call; with several manual entries the last one wins.
                    manualSkillCD = skillsCDs[i].cd;
                }
            }

            // Consume and live cooldowns tick at the same scaled rate but ignore level bans.
            if (consumeSkillCDs != null)
            {
                _skillCDEnumrator = consumeSkillCDs.GetEnumerator();
                while (_skillCDEnumrator.MoveNext())
                {
                    SkillCDData skillData = _skillCDEnumrator.Current.Value;
                    if (skillData.cd > 0)
                    {
                        skillData.cd = skillData.cd - cd_delta;
                    }
                }
            }
            U1Profile.EndSample();

            U1Profile.BeginSample("ManualUpdate 2");
            if (liveSkillCDs != null)
            {
                _skillCDEnumrator = liveSkillCDs.GetEnumerator();
                while (_skillCDEnumrator.MoveNext())
                {
                    SkillCDData skillData = _skillCDEnumrator.Current.Value;
                    if (skillData.cd > 0)
                    {
                        skillData.cd = skillData.cd - cd_delta;
                    }
                }
            }

            // battleCD only runs while the unit has a target; losing the target snaps every entry
            // back to totalBattleCD.
            if ((owner as CSBattleUnit).GetCurTarget() == null)
            {
                for (int i = 0; i < count; i++)
                {
                    skillsCDs[i].battleCD = skillsCDs[i].totalBattleCD;
                }
            }
            else
            {
                for (int i = 0; i < count; i++)
                {
                    if (skillsCDs[i].battleCD > 0 && !IsSkillBan(skillsCDs[i].skillSDesc))
                    {
                        skillsCDs[i].battleCD = skillsCDs[i].battleCD - cd_delta;
                    }
                }
            }
            U1Profile.EndSample();


            if ((luaData.HasSimpleState(UNIT_STATE.SILENCE) == true)
               || (luaData.HasSimpleState(UNIT_STATE.STUN) == true))
            {
                U1Profile.BeginSample("ManualUpdate 3");
                if (IsInGuide())
                {
                    BreakAll();
                }
                U1Profile.EndSample();

                return;
            }

            U1Profile.BeginSample("ManualUpdate 4");
            // Event triggers are skipped while an attack is running. FREE, ATTACK_AT_TARGET and
            // MEET_ENEMY are tried in that order, and each call casts at most one skill.
            if (!owner.LuaData.HasState((int)UNIT_STATE.ATTACK))
            {
                NoticeTriggerSkill((int)SKILL_TRIGGER.FREE);
                if ((owner as CSBattleUnit).GetCurTarget() != null)
                {
                    NoticeTriggerSkill((int)SKILL_TRIGGER.ATTACK_AT_TARGET);
                }
                if ((owner as CSBattleUnit).TargetLogic.HasMeetEnemy())
                {
                    NoticeTriggerSkill((int)SKILL_TRIGGER.MEET_ENEMY);
                }
            }

            for (int i = 0; i < MAX_INST; i++)
            {
                CSBUCSkillInst inst = mInsts[i];
                if (inst != null && inst.IsActive())
                {
                    // Combo state is read before the update, so an instance that ends during this
                    // tick still resets the combo counts if it was in combo.
                    bool inCombo = inst.InComboSkill();
                    inst.OnUpdate(deltaTime);
                    if (!inst.IsActive() && inCombo)
                    {
                        ResetCombo();
                    }
                }
            }
            U1Profile.EndSample();
        }

        /// <summary>
        /// AI fallback that casts the highest-priority ready entry with no trigger event. Unlike
        /// NoticeTriggerAISkill, it raises no CHARACTER_ATTACK trigger and leaves triggerCounter
        /// unchanged. point and targetPos are shared across iterations and overwritten by each
        /// targeting call.
        /// </summary>
        public bool CastBestSkill()
        {
            int max = skillsCDs.Count;
            CSPoint2D point = new CSPoint2D();
            CSPoint2D targetPos = new CSPoint2D();
            for (int i = 0; i < max; i++)
            {
                SkillCDData skillData = skillsCDs[i];
                if (skillData.cd <= 0 && skillData.skillSDesc.trigger_event == (int)SKILL_TRIGGER.NONE && skillData.battleCD <= 0)
                {
                    CSBattleUnit target = CSSkillTargetProc.GetBaseTargetAndPoint(skillData.skillSDesc.target_filter, skillData.skillSDesc.target_filter_and, skillData.skillSDesc.target_filter2, skillData.skillSDesc.targeting_method,
                                                                            owner as CSBattleUnit, skillData.skillSDesc.targeting_method_param1, skillData.skillSDesc.targeting_method_param2, skillData.skillSDesc.targeting_method_param3,
                                                                            skillData.skillSDesc.targeting_method_param4, skillData.skillSDesc.id, ref point, ref targetPos);
                    if (target != null && !target.LuaData.HasState((int)UNIT_STATE.INVINCIBLE)
                        && CanCastThisSkill(skillData.skillSDesc, target, false))
                    {
                        BeginSkill(skillData.skillID, target, point);
                        if (skillData.skillSDesc.is_manual_skill > 0)
                        {
                            skillData.cd = 0;
                        }
                        else
                        {
                            skillData.cd = skillData.skillSDesc.cooldown * owner.LuaData.GetUnitAttr((int)UNIT_ATTR.COOLDOWN);
                        }
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Routes unit messages. Hand injury breaks matching instances, stun and death fire their
        /// trigger events, and a weapon change swaps hero skills, carrying the ultimate's starting
        /// cooldown in the message.
        /// </summary>
        internal override void OnMessage(int msgID, object param)
        {
            if (msgID == (int)CS_MSG.BUC_SKILL_INST_HAND_INJURED)
            {
                OnBreak((int)SKILL_BREAK_REASON.HAND_INJURED);
            }
            else if (msgID == (int)CS_MSG.BUC_SKILL_INST_ON_STUN)
            {
                NoticeTriggerSkill((int)SKILL_TRIGGER.ON_STUN);
            }
            else if (msgID == (int)CS_MSG.BUC_SKILL_INST_ON_DEATH)
            {
                NoticeTriggerSkill((int)SKILL_TRIGGER.UNIT_DIE);
            }
            else if (msgID == (int)CS_MSG.BUC_SKILL_INST_WEAPON_CHANGED)
            {
                CSBUCMsgParamWeaponChged param_weapon_changed = param as CSBUCMsgParamWeaponChged;
                SwitchSkillByWeapon(param_weapon_changed.weaponTypeDesc, param_weapon_changed.skillCD);
            }
        }

        /// <summary>
        /// Casts at most one skill bound to triggerEvent, in priority order. The entry must be off
        /// both cooldowns and under its trigger limit; a limit of 2 fires twice and then never
        /// again, and 0 never stops. Targeting uses the mapped ID, while BeginSkill receives the
        /// original ID and maps it itself.
        /// </summary>
        public bool NoticeTriggerSkill(int triggerEvent)
        {
            if (!skillTriggerTable.ContainsKey(triggerEvent))
            {
                return false;
            }

            CSBUCLuaSharedData luaData = owner.LuaData;
            {
                int max = skillsCDs.Count;
                for (int i = 0; i < max; i++)
                {
                    if (skillsCDs[i].cd <= 0 && skillsCDs[i].skillSDesc.trigger_event == triggerEvent && skillsCDs[i].battleCD <= 0
                        && (skillsCDs[i].triggerCountLimit <= 0 || skillsCDs[i].triggerCounter < skillsCDs[i].triggerCountLimit))
                    {
                        int skillId = CalcMappingSkill(skillsCDs[i].skillID);
                        CSPoint2D point = new CSPoint2D();
                        CSPoint2D targetPos = new CSPoint2D();
                        CSBattleUnit target = CSSkillTargetProc.GetBaseTargetAndPoint(skillsCDs[i].skillSDesc.target_filter, skillsCDs[i].skillSDesc.target_filter_and, skillsCDs[i].skillSDesc.target_filter2, skillsCDs[i].skillSDesc.targeting_method,
                                                                                owner as CSBattleUnit, skillsCDs[i].skillSDesc.targeting_method_param1, skillsCDs[i].skillSDesc.targeting_method_param2, skillsCDs[i].skillSDesc.targeting_method_param3,
                                                                                skillsCDs[i].skillSDesc.targeting_method_param4, skillId, ref point, ref targetPos);
                        if (target != null && !target.LuaData.HasState((int)UNIT_STATE.INVINCIBLE)
                            && CanCastThisSkill(skillsCDs[i].skillSDesc, target, false))
                        {
                            BeginSkill(skillsCDs[i].skillID, target, point);
                            // Each successful trigger cast chains one CHARACTER_ATTACK trigger.
                            // The guard stops that trigger from re-triggering itself, and the
                            // chained cast comes from a different entry because its event differs.
                            if (triggerEvent != (int)SKILL_TRIGGER.CHARACTER_ATTACK)
                            {
                                NoticeTriggerSkill((int)SKILL_TRIGGER.CHARACTER_ATTACK);
                            }
                            // Set after the chained trigger has already run; that call cannot pick
                            // this entry, because the entry's event is not CHARACTER_ATTACK.
                            skillsCDs[i].cd = skillsCDs[i].skillSDesc.cooldown * owner.LuaData.GetUnitAttr((int)UNIT_ATTR.COOLDOWN);
                            skillsCDs[i].triggerCounter = skillsCDs[i].triggerCounter + 1;
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Counts casts made through NoticeTriggerAISkill and NoticeTriggerSkill; returns 0 for an
        /// unknown ID.
        /// </summary>
        public int GetSkillTriggerCount(int skillID)
        {
            for (int i = 0; i < skillsCDs.Count; i++)
            {
                if (skillsCDs[i].skillID == skillID)
                {
                    return skillsCDs[i].triggerCounter;
                }
            }
            return 0;
        }

        public int GetSkillComboCount(int skillID)
        {
            for (int i = 0; i < skillsCDs.Count; i++)
            {
                if (skillsCDs[i].skillID == skillID)
                {
                    return skillsCDs[i].comboCount;
                }
            }
            return 0;
        }

        /// <summary>
        /// Passes the reason to active instances with skilltype 1, 2, 4 or 6; this set includes 4,
        /// which GetGuidingSkill does not.
        /// </summary>
        public void OnBreak(int reason)
        {
            for (int i = 0; i < mInsts.Length; i++)
            {
                if (mInsts[i] != null && mInsts[i].IsActive())
                {
                    if (mInsts[i].mSkillSDesc.skilltype == 1
                        || mInsts[i].mSkillSDesc.skilltype == 2
                        || mInsts[i].mSkillSDesc.skilltype == 4
                        || mInsts[i].mSkillSDesc.skilltype == 6)
                    {
                        mInsts[i].OnBreak(reason);
                    }
                }
            }
        }

        /// <summary>
        /// Clears the combo count on every entry in skillsCDs, hero or not.
        /// </summary>
        public void ResetCombo()
        {
            int count = skillsCDs.Count;
            for (int i = 0; i < count; i++)
            {
                skillsCDs[i].comboCount = 0;
            }
        }

        /// <summary>
        /// Matches on originSkillID, so an instance cast from a hero skill is broken even if
        /// mapping changed the skill it runs; all other instances keep running.
        /// </summary>
        public void BreakAllHeroSkill()
        {
            for (int i = 0; i < mInsts.Length; i++)
            {
                if (mInsts[i] != null && mInsts[i].IsActive())
                {
                    int originSkillID = mInsts[i].originSkillID;
                    bool bHero = false;
                    for (int j = 0; j < heroSkill.Length; j++)
                    {
                        if (heroSkill[j] != null && heroSkill[j].id == originSkillID)
                        {
                            bHero = true;
                            break;
                        }
                    }
                    // 不是英雄技能不打断
                    if (bHero)
                    {
                        mInsts[i].OnBreak((int)SKILL_BREAK_REASON.ACTIVE_BREAK);
                    }
                }
            }
        }
        /// <summary>
        /// Breaks every active instance with ACTIVE_BREAK, whatever its skilltype.
        /// </summary>
        public void BreakAll()
        {
            for (int i = 0; i < mInsts.Length; i++)
            {
                if (mInsts[i] != null && mInsts[i].IsActive())
                {
                    mInsts[i].OnBreak((int)SKILL_BREAK_REASON.ACTIVE_BREAK);
                }
            }
        }
        /// <summary>
        /// Registers a gather skill resolved from the (id, level) table. It does nothing for
        /// non-heroes, because the dictionary is null. The entry is stored under id, replacing any
        /// earlier level for that id, and starts on enter_battle_cooldown.
        /// </summary>
        public void AddRoleSkillLevel(int id, int level)
        {
            if (liveSkillCDs == null)
            {
                return;
            }

            CSCSkillLevelDesc lvDesc = CSCGameDB.GetInstance().GetSkillLevelDesc(id, level);
            if (lvDesc == null)
            {
                GSELog.LogImpt("CSBUCSkillInstPool.AddRoleSkillLevel " + id + ", " + level + " is null.");
                return;
            }
            GSELog.LogImpt("CSBUCSkillInstPool.AddRoleSkillLevel " + id + ", " + level + " skillID = " + lvDesc.skill_id);
            CSCSkillSDesc skillSDesc = owner.mgr.GetSkillSDescFromPlayerDBModifier(owner.playerIdx, lvDesc.skill_id);
            if (skillSDesc != null)
            {
                SkillCDData skillCDData = new SkillCDData();
                skillCDData.skillID = skillSDesc.id;
                skillCDData.skillSDesc = skillSDesc;
                skillCDData.priority = 0;
                skillCDData.cd = skillSDesc.enter_battle_cooldown;
                skillCDData.battleCD = 0;
                skillCDData.totalBattleCD = 0;
                skillCDData.triggerCounter = 0;
                skillCDData.triggerCountLimit = skillSDesc.trigger_count_limit;
                skillCDData.comboCount = 0;
                skillCDData.level = level;
                liveSkillCDs[id] = skillCDData;
            }
        }

        /// <summary>
        /// Removing an absent key is a no-op.
        /// </summary>
        public void DelRoleSkillLevel(int id)
        {
            if (liveSkillCDs == null || liveSkillCDs.Count == 0)
            {
                return;
            }

            liveSkillCDs.Remove(id);
        }

        public int GetRoleSkillLevel(int id)
        {
            if (liveSkillCDs == null || liveSkillCDs.Count == 0)
            {
                return 0;
            }

            SkillCDData skillCDData = null;
            if (liveSkillCDs.TryGetValue(id, out skillCDData))
            {
                return skillCDData.level;
            }

            return 0;
        }

        /// <summary>
        /// Maps targetType to a target_filter2 bit, each 16 times the input: 32 gives 512, 64 gives
        /// 1024, 128 gives 2048; any other value returns 0. The result is the highest level among
        /// entries with that bit. With levels 3 and 5 both flagged 1024, targetType 64 returns 5.
        /// </summary>
        public int GetRoleSkillLevelForTargetType(int targetType)
        {
            if (liveSkillCDs == null || liveSkillCDs.Count == 0)
            {
                return 0;
            }

            int target_filter2 = 0;
            if (targetType == 32)
            {
                target_filter2 = 512;
            }
            else if (targetType == 64)
            {
                target_filter2 = 1024;
            }
            else if (targetType == 128)
            {
                target_filter2 = 2048;
            }
            else
            {
                return 0;
            }

            int ret = 0;
            if (liveSkillCDs != null)
            {
                _skillCDEnumrator = liveSkillCDs.GetEnumerator();
                while (_skillCDEnumrator.MoveNext())
                {
                    SkillCDData skillData = _skillCDEnumrator.Current.Value;
                    if ((skillData.skillSDesc.target_filter2 & target_filter2) > 0 && skillData.level > ret)
                    {
                        ret = skillData.level;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Returns the key of the first live entry, in dictionary order, whose targeting finds a
        /// unit, and stores that unit in liveSkillTarget for NoticeTriggerLiveSkill. If every entry
        /// fails, liveSkillTarget ends null and 0 is returned. An empty dictionary leaves it
        /// unchanged.
        /// </summary>
        public int GetAvailableGatherSkill()
        {
            if (liveSkillCDs == null || liveSkillCDs.Count == 0)
            {
                return 0;
            }

            _skillCDEnumrator = liveSkillCDs.GetEnumerator();
            while (_skillCDEnumrator.MoveNext())
            {
                SkillCDData skillData = _skillCDEnumrator.Current.Value;
                CSPoint2D point = new CSPoint2D();
                CSPoint2D targetPos = new CSPoint2D();
                liveSkillTarget = CSSkillTargetProc.GetBaseTargetAndPoint(skillData.skillSDesc.target_filter, skillData.skillSDesc.target_filter_and, skillData.skillSDesc.target_filter2, skillData.skillSDesc.targeting_method,
                                                                        owner as CSBattleUnit, skillData.skillSDesc.targeting_method_param1, skillData.skillSDesc.targeting_method_param2, skillData.skillSDesc.targeting_method_param3,
                                                                        skillData.skillSDesc.targeting_method_param4, skillData.skillSDesc.id, ref point, ref targetPos);
                if (liveSkillTarget == null)
                {
                    continue;
                }

                return _skillCDEnumrator.Current.Key;
            }

            return 0;
        }

        /// <summary>
        /// Reads the unit stored by the last GetAvailableGatherSkill call, so that call must have
        /// found a target first.
        /// </summary>
        public int GetLiveSkillTarget()
        {
            return liveSkillTarget.netID;
        }

        /// <summary>
        /// Matches on SkillInstIdx without checking IsActive, so a finished instance still in its
        /// slot can be returned until the slot is reused.
        /// </summary>
        public CSBUCSkillInst GetSkillInstByInstID(int instID)
        {
            for (int i = 0; i < mInsts.Length; i++)
            {
                if (mInsts[i] != null && mInsts[i].SkillInstIdx == instID)
                {
                    return mInsts[i];
                }
            }

            return null;
        }
    }
}
