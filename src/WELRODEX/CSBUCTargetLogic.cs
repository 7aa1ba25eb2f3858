/*
 * Picks and keeps a battle unit's current attack target. ManualUpdate runs every frame: unless the
 * owner is frozen, it asks NeedReselectTarget whether to choose again. If so, ReselectTarget
 * scores the visible enemies gathered by RefreshTargetsInRange with CalcUnitThreat, takes the
 * highest, raises target-change events and marks the winner and its neighbours as selected. The
 * reselectTargetTick and targetlockTimer counters count down between picks, and LockTarget can pin
 * a target for a while. ManualUpdate also counts nearby enemies for HasMeetEnemy and refreshes the
 * in-range flag. Init must run first because it caches the owner and its unit description.
 */
using System.Collections.Generic;
using UnityEngine;

namespace WELRODEX
{
	public class CSBUCTargetLogic : CSBUCBase
	{
		/// <summary>
		/// Net id of the last target announced through the target-change events, or -1 when none is
		/// announced; it is sent as the "from" id of the next event.
		/// </summary>
		private int oldTargetIndex = -1;

		/// <summary>
		/// Candidate list that RefreshTargetsInRange rebuilds on every call; each entry's threat is
		/// filled in by CalcUnitThreat unless the unit is cloaked.
		/// </summary>
		internal List<ThreatUnit> hatredList = new List<ThreatUnit>();
        /// <summary>
        /// Scratch list of the LATE_CONSIDER entries from one FilterTargets pass; it is cleared at
        /// the start of each pass.
        /// </summary>
        private List<ThreatUnit> targetsDisagreeFilter = new List<ThreatUnit>();

        /// <summary>
        /// Seconds left before a periodic reselect; ManualUpdate subtracts deltaTime and
        /// NeedReselectTarget fires once it is at or below zero.
        /// </summary>
        public double reselectTargetTick;

        private bool noTarget = true;
        private const double RESELECT_MIN_TICK = 0.5;
        private const double RESELECT_MAX_TICK = 1.0;
        private const double RESELECT_TARGET_ALIVE_TICK = 2.0;

        /// <summary>
        /// Interval in seconds between the enemy-count scans in ManualUpdate.
        /// </summary>
        private double checkMeetEnemyTick = 2.0;
        /// <summary>
        /// Buffer for the units found around the chosen target when ReselectTarget spreads
        /// selection marks.
        /// </summary>
        private int[] targetNeighbors = new int[STATIC_COUNT];
        private const int SELECT_TARGET_MAX = 512;

        /// <summary>
        /// Length of the neighbour buffers that are passed by ref to GetUnitInCircle.
        /// </summary>
        private const int STATIC_COUNT=256;
		public int[] tmpNeighborsInVision;
		public int[] tmpNeighborsInSkill;
        public int[] tmpNeighborsInVisionForMeetEnemy;
        /// <summary>
        /// Number of valid leading entries in tmpNeighborsInVision and tmpNeighborsInSkill after
        /// the last RefreshTargetsInRange; slots past these counts hold stale ids.
        /// </summary>
        public int neighborLenInVision;
        public int neighborLenInSkill;

        /// <summary>
        /// Reallocated by ReselectMultTargets with exactly the requested length; null until the
        /// first call.
        /// </summary>
        public int[] multTargets;
        /// <summary>
        /// Number of distinct units found by the last ReselectMultTargets; slots past this count
        /// may repeat earlier ids.
        /// </summary>
        public int avalidMultTarget;
        public int multTargetsNum;

        public CSBUCTargetLogic()
		{
			curTarget = null;
			reselectTargetTick = 0f;

            tmpNeighborsInVision = new int[STATIC_COUNT];
            tmpNeighborsInSkill = new int[STATIC_COUNT];
            tmpNeighborsInVisionForMeetEnemy = new int[STATIC_COUNT];
            multTargetsNum = 1;
            multTargets = null;
		}

		/// <summary>
		/// Within this class it is set only by ReselectTarget and LockTarget.
		/// </summary>
		public CSBattleUnit curTarget { get; protected set; }

		/// <summary>
		/// On the owner's death it announces that the target is cleared; for a hero it also sets
		/// isHeroDead, so the next ReselectTarget reports the change from the invalid id instead of
		/// the stale oldTargetIndex. BESELECTED_DOWN with a target delays the next reselect by 2
		/// seconds, and BESELECTED_UP without a target makes the next update reselect.
		/// </summary>
		internal override void OnMessage(int msg, object param)
		{
			if (msg == (int) FIGHTING_COMMON_MSG.UNIT_DEAD)
			{
				if (ownerAsBattleUnit.IsHeroUnit())
				{
					owner.EventQueue.LuaCSEID_HERO_TARGET_CHG(oldTargetIndex, FIGHTING_EVENTDEF.INVALID_UNIT_ID);
                    isHeroDead = true;
                }
				else
				{
					owner.EventQueue.LuaCSEID_TARGET_CHG(oldTargetIndex, FIGHTING_EVENTDEF.INVALID_UNIT_ID);
				}
			}
			else if (msg == (int) FIGHTING_COMMON_MSG.UNIT_BESELECTED_DOWN)
			{
				if (curTarget != null)
				{
					reselectTargetTick = RESELECT_TARGET_ALIVE_TICK;
				}
			}
			else if (msg == (int) FIGHTING_COMMON_MSG.UNIT_BESELECTED_UP)
			{
				if (curTarget == null)
				{
					reselectTargetTick = 0;
                }
			}
		}

		/// <summary>
		/// Heroes always wait a fixed 0.5 s. Other units draw a random wait from owner.csRamdom:
		/// 0.5 to 2.0 s while holding a target and 0.5 to 1.0 s without one, so a unit with no
		/// target looks again sooner. The draw and the seed are logged.
		/// </summary>
		protected void GenerateReselectTargetTick()
		{
			if (ownerAsBattleUnit.IsHeroUnit() == true)
			{
				reselectTargetTick = RESELECT_MIN_TICK;
			}
			else if (curTarget != null)
			{
				reselectTargetTick = owner.csRamdom.GetDouble(RESELECT_MIN_TICK, RESELECT_TARGET_ALIVE_TICK);
				logger.LogBtlDetail("GenerateReselectTargetTick1 {0} {1}", reselectTargetTick, owner.csRamdom.GetSeedVal());
			}
			else
			{
				reselectTargetTick = owner.csRamdom.GetDouble(RESELECT_MIN_TICK, RESELECT_MAX_TICK);
				logger.LogBtlDetail("GenerateReselectTargetTick2 {0} {1}", reselectTargetTick, owner.csRamdom.GetSeedVal());
			}
		}

		/// <summary>
		/// Returns true when the unit's targetFilter shares at least one bit with the owner's
		/// unitFilter; for example 0b0110 &amp; 0b0100 = 4 gives true. A null unit gives false.
		/// </summary>
		public bool UnitCanHitMe(CSBattleUnit unit)
		{
			if (unit == null)
			{
				return false;
			}

			int unitFilter = ownerAsBattleUnit.unitFilter;
			int unitTargetFilter = unit.targetFilter;

			if ((unitTargetFilter & unitFilter) > 0)
			{
				return true;
			}

			return false;
		}

		public bool UnitIsFightUnit(CSBattleUnit unit)
		{
			return unit.isFightUnit;

		}

		/// <summary>
		/// Returns true while the unit has been selected fewer times than its beSelectedMax.
		/// </summary>
		public bool UnitReachTargetMax(CSBattleUnit unit)
		{
			return unit.beSelectedTime < unit.beSelectedMax;
		}

		/// <summary>
		/// Starts from the owner's SKILL_RANGE. A target of building or obstacle type replaces it
		/// with the matching special range, but only when that value is above 1. Both unit radii
		/// are added, and squared distances are compared so no square root is needed. Example:
		/// radii 1 and 2 with range 3 give 6, so the unit is in range when the squared distance is
		/// at most 36.
		/// </summary>
		public bool UnitInSkillRange(CSBattleUnit unit)
		{
			double attackRange = owner.LuaData.GetUnitAttr(AttrIDDef.SKILL_RANGE);

			double attackRangeType = 0;
			int attackType = (int) unit.AttrContainer.GetVal(AttrIDDef.UNIT_TYPE);
			if ((attackType & (int) FightingDefine.FilterType.UT_BUILDING) > 0)
			{
				attackRangeType = owner.LuaData.GetUnitAttr((int) FightingDefine.Attr.SKILL_RANGE_FOR_BUILDING);
			}
			else if ((attackType & (int) FightingDefine.FilterType.BUILDING_OBSTACLE) > 0)
			{
				attackRangeType = owner.LuaData.GetUnitAttr((int) FightingDefine.Attr.SKILL_RANGE_FOR_OBSTACLE);
			}

			if (attackRangeType > 1)
			{
				attackRange = attackRangeType;
			}

			double radius = unit.LuaData.GetUnitAttr(AttrIDDef.RADIUS) + owner.LuaData.GetUnitAttr(AttrIDDef.RADIUS) + attackRange;
			double radiusSqr = radius * radius;

			return CSPoint2D.DistanceSqr(unit.GetCurPos(), owner.GetCurPos()) <= radiusSqr;
		}

		/// <summary>
		/// Bitwise test of the unit's unitFilter against the configured hatred type mask.
		/// </summary>
		public bool UnitIsHatredUnit(CSBattleUnit unit, int targetType)
		{
			int unitResType = unit.unitFilter;
			if ((unitResType & targetType) > 0)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// The distance is truncated toward zero by the int cast.
		/// </summary>
		public int DistanceBetween(CSBattleUnit unit)
		{
			return (int) CSPoint2D.Distance(unit.GetCurPos(), owner.GetCurPos());
		}

		/// <summary>
		/// Null or dead units score 0, and RefreshTargetsInRange only picks scores above 0. Every
		/// other unit gets 100 plus weighted terms from the owner's attribute description. Example:
		/// distance 10, in range with out_range_threat_dec 20, can hit the owner (+30), fight unit
		/// with massacre_tendency 5, 2 selections left × effective_tendency 10, one reject mark ×
		/// penalty 15, and no hatred, hero or priority bonus: 100-10+20+30+5+20-15 = 150.
		/// </summary>
		public double CalcUnitThreat(CSBattleUnit unit)
		{
			if (unit == null || unit.StateCtrl.HasSimpleState(FightingStateDef.DEAD) == true)
			{
				return 0;
			}
			CSCUnitAttrDesc attrDesc = CSCGameDB.GetInstance().GetUnitAttrDesc(owner.resID);

			int unitCanHitMe = UnitCanHitMe(unit) ? 1 : 0;
			int unitIsFightUnit = UnitIsFightUnit(unit) ? 1 : 0;
			int massacreTendency = attrDesc.massacre_tendency; //《降低攻击本方血量少于n的兵种的欲望》
			// Remaining selections before the unit reaches its maximum; this goes negative if
			// beSelectedTime exceeds beSelectedMax.
			int unitReachTargetMax = unit.beSelectedMax - unit.beSelectedTime;
			int effectiveTendency = attrDesc.effective_tendency; //《越弱的兵种威胁变的越大》使用方法，填入 50×减去兵种被攻打剩余次数
			int distanceBetween = DistanceBetween(unit);
			int unitInSkillRange = UnitInSkillRange(unit) ? 1 : 0;
			int out_range_threat_dec = attrDesc.out_range_threat_dec;
			// Marks left on this unit by units sharing the owner's resID; ReselectTarget adds 2 to
			// a chosen target and 1 to each of its neighbours, so units of the same kind score
			// those targets lower.
			int rejectSelect = unit.GetBeSelectedMarkCountByResID(owner.resID);
			int rejectSelectPenalty = attrDesc.reject_select_same_target;
			int unitIsHatredUnit = UnitIsHatredUnit(unit, attrDesc.target_type_hatred) ? 1 : 0;
			int targetTypeHatredPenalty = attrDesc.target_type_hatred_ratio;

			double isHeroPet = UnitTypeIsHeroOrPet(unit);
            double restrictedChain = unit.LuaData.GetUnitAttr(FightingDefine.UnitAttr.BeenAttackedPriority);

            //仇恨系统通过一个方程式来公布一个经验差:仇恨值=基础威胁差-距离威胁差+被技能影响的威胁差X影响系数+可能会击中你的单位X可能击中兵种威胁值+当前该兵种被攻击目标的个数威胁差X平均威胁+兵种处于被打剩余次数威胁差X威胁值
            return (
				100
				- distanceBetween
				+ unitInSkillRange * out_range_threat_dec
				+ unitCanHitMe * 30
				+ unitIsFightUnit * massacreTendency
				+ unitReachTargetMax * effectiveTendency
				- rejectSelect * rejectSelectPenalty
				+ unitIsHatredUnit * targetTypeHatredPenalty
                + isHeroPet
                + restrictedChain
				);
		}

		/// <summary>
		/// With target_type_tendency 1, buildings are NORM and everything else is LATE_CONSIDER;
		/// any other value reverses this.
		/// </summary>
		private FilterType FilterTargetType(CSBattleUnit unit)
		{
			CSCUnitAttrDesc attrDesc = CSCGameDB.GetInstance().GetUnitAttrDesc(owner.resID);
			if (attrDesc.target_type_tendency == 1) //build tendency type, building first, non-building anyway, general defence tower FilterType
			{
				return unit.isBuilding ? FilterType.NORM : FilterType.LATE_CONSIDER;
			}
			else  //build tendency type, building last, non-building first
			{
				return !unit.isBuilding ? FilterType.NORM : FilterType.LATE_CONSIDER;
			}
		}

		/// <summary>
		/// Holes, treasuries and corpses are dropped outright; every other unit type is NORM.
		/// </summary>
		private FilterType FilterTargetGather(CSBattleUnit unit)
		{
			//尸体 洞口 宝箱 机关 就不要选了
			if (unit.unitType == (int) FilterType.UT_HOLE)
			{
				return FilterType.NO_CONSIDER;
			}
			if (unit.unitType == (int) FilterType.UT_TREASURY)
			{
				return FilterType.NO_CONSIDER;
			}
			if (unit.unitType == (int) FilterType.UT_CORPSE)
			{
				return FilterType.NO_CONSIDER;
			}
			return FilterType.NORM;
		}

		/// <summary>
		/// Units whose team index is ET_FIELD become LATE_CONSIDER when target_team_tendency is 0
		/// and NO_CONSIDER otherwise; all other units are NORM.
		/// </summary>
		private FilterType FilterTargetTeam(CSBattleUnit unit)
		{
			CSCUnitAttrDesc attrDesc = CSCGameDB.GetInstance().GetUnitAttrDesc(owner.resID);
			if (attrDesc.target_team_tendency == 0) //field units are considered last
			{
				return ((int) unit.LuaData.GetUnitAttr(AttrIDDef.TEAMIDX) != (int) FightingDefine.ENTRY_TYPE.ET_FIELD)
					? FilterType.NORM
					: FilterType.LATE_CONSIDER;
			}
			else //field units are not considered
			{
				return ((int) unit.LuaData.GetUnitAttr(AttrIDDef.TEAMIDX) != (int) FightingDefine.ENTRY_TYPE.ET_FIELD)
					? FilterType.NORM
					: FilterType.NO_CONSIDER;
			}
		}


		/// <summary>
		/// The list is walked backwards so RemoveAt(i) does not skip the next entry. NO_CONSIDER
		/// entries are removed, LATE_CONSIDER entries are collected, and ids with no live unit are
		/// counted but kept. Late entries are then removed only if something else remains. For
		/// example, 1 NORM and 2 LATE entries give 3 != 2, so both LATE entries go; with 2 LATE
		/// entries alone, 2 == 2 and they stay. Finally, base units are dropped whenever more than
		/// one entry is left.
		/// </summary>
		internal void FilterTargets(FilterTargetFunc func)
		{
            targetsDisagreeFilter.Clear();
            int weirdTargetCount = 0;
            for (int i = hatredList.Count - 1; i >= 0; i--)
            {
                CSBattleUnit unit = owner.mgr.GetUnitByID(hatredList[i].netID);
                if (unit == null)
                {
                    weirdTargetCount++;
                    continue;
                }
                FilterType result = func(unit);
                switch (result)
                {
                    case FilterType.NORM:
                        break;
                    case FilterType.LATE_CONSIDER:
                        targetsDisagreeFilter.Add(hatredList[i]);
                        break;
                    case FilterType.NO_CONSIDER:
                        hatredList.RemoveAt(i);
                        break;
                }
            }

            //如果在过滤后，hatredList中元素个数发生了变化，需要将targetsDisagreeFilter和hatredList中重新同步好。
            if (hatredList.Count != targetsDisagreeFilter.Count + weirdTargetCount)
            {
                for (int i = 0; i < targetsDisagreeFilter.Count; i++)
                {
                    hatredList.Remove(targetsDisagreeFilter[i]);
                }
            }
            if (hatredList.Count > 1)
            {
                for (int i = hatredList.Count - 1; i >= 0; i--)
                {
                    var unit = owner.mgr.GetUnitByID(hatredList[i].netID);
                    if (unit != null && unit.IsBase())
                        hatredList.RemoveAt(i);
                }
            }
		}

		/// <summary>
		/// A specialFilter of 0 means the owner's targetFilter, and a skillRange of 0 or less means
		/// the owner's SKILL_RANGE. Extra range is then added, plus the extra rings when
		/// MULTI_TARGET_RINGS is 2. The skill-range query only fills tmpNeighborsInSkill for
		/// ReselectMultTargets. The vision query, with vision scaled by visionScale, feeds
		/// hatredList after dead, dying and vanished units are skipped, and NOPURIFY units are
		/// skipped too while the owner is PURIFY. The list then goes through the team filter and is
		/// scored.
		/// </summary>
		public void RefreshTargetsInRange(out CSBattleUnit maxThreatUnit, double skillRange = -1, int specialFilter = 0, double visionScale = 1.0f)
		{
			if (specialFilter == 0)
			{
				specialFilter = ownerAsBattleUnit.targetFilter;
			}
			int targetTeamFilter = ownerAsBattleUnit.targetTeamFilter;

            maxThreatUnit = null;

            CSPoint2D ownerPos = owner.GetCurPos();

			if (skillRange <= 0)
			{
				skillRange = ownerAsBattleUnit.AttrContainer.GetVal(AttrIDDef.SKILL_RANGE);
			}

			skillRange += ownerAsBattleUnit.AttrContainer.GetVal(AttrIDDef.EXTRA_SKILL_RANGE);
            if ((int)owner.LuaData.GetUnitAttr(AttrIDDef.MULTI_TARGET_RINGS) == 2)
            {
                skillRange += owner.LuaData.GetUnitAttr((int)Attr.SKILL_EXTRA_RINGS);
            }

            double vision = ownerAsBattleUnit.AttrContainer.GetVal(AttrIDDef.VISION) * visionScale;
            neighborLenInSkill = owner.mgr.cellpartition.GetUnitInCircle(ownerPos.x, ownerPos.y, skillRange, ref tmpNeighborsInSkill, targetTeamFilter, specialFilter, filterFlag: 0);
			neighborLenInVision = owner.mgr.cellpartition.GetUnitInCircle(ownerPos.x, ownerPos.y, vision, ref tmpNeighborsInVision, targetTeamFilter, specialFilter, filterFlag: 0);
            hatredList.Clear();
			for (int i = 0; i < neighborLenInVision; ++i)
			{
				CSBattleUnit unit = owner.mgr.GetUnitByID(tmpNeighborsInVision[i]);
				if(unit==null||unit.StateCtrl.HasSimpleState(FightingStateDef.DEAD)==true||unit.GetBool(FightingDefine.UnitSBool.IS_DIE)==true|| unit.StateCtrl.HasSimpleState(FightingStateDef.DISAPEAR) == true) 
				{
					continue;
				}
				if(ownerAsBattleUnit.StateCtrl.HasSimpleState(FightingStateDef.PURIFY)==true&&unit.GetBool(FightingDefine.UnitSBool.NOPURIFY)==true){
					continue;
				}
                
				hatredList.Add(new ThreatUnit(tmpNeighborsInVision[i]));
            }
            FilterTargets((CSBattleUnit unit) => FilterTargetTeam(unit));
			// Because the start is 0 and the comparison is strict, only positive scores can win,
			// ties keep the earlier entry, and maxThreatUnit stays null when nothing qualifies.
			double maxThreat = 0;
            for (int i = 0; i < hatredList.Count; i++)
            {
                CSBattleUnit unit = owner.mgr.GetUnitByID(hatredList[i].netID);
                if (unit == null || unit.StateCtrl.HasState(FightingStateDef.CLOAKING) == true)
                {
                    continue;
                }

                hatredList[i].threat = CalcUnitThreat(unit);
                if (hatredList[i].threat > maxThreat)
                {
                    maxThreat = hatredList[i].threat;
                    maxThreatUnit = unit;
                }
            }
        }
		/// <summary>
		/// On deactivation it releases the current target with DisSelect, matching the BeSelect
		/// done when the target was chosen.
		/// </summary>
		internal override void OnActive(bool active)
		{
			base.OnActive(active);

			if (!active && curTarget!=null) 
			{
                
				curTarget.DisSelect(owner.resID);
			}
		}

        /// <summary>
        /// Set when a hero owner dies, so the next announced change starts from the invalid id;
        /// cleared once that change is sent.
        /// </summary>
        private bool isHeroDead = false;
		/// <summary>
		/// Returns the chosen target's net id, or 0 when there is none. The previous target is
		/// released first, and the winner is marked again with BeSelect below even when it is
		/// unchanged.
		/// </summary>
		public int ReselectTarget(double visionScale = 1.0f)
		{
          

            if (curTarget != null)
			{
                curTarget.DisSelect(owner.resID);
			}

			CSBattleUnit maxThreatUnit = null;
			RefreshTargetsInRange(out maxThreatUnit, visionScale:visionScale);
			if (maxThreatUnit != null && maxThreatUnit.StateCtrl.HasState(FightingStateDef.CLOAKING) == false)
			{
                // RESTATE_CHANGED is sent with false when the target changed and with true when
                // the same unit won again.
                if (curTarget != maxThreatUnit)
                {
                    curTarget = maxThreatUnit;
                    SendMsg((int) FIGHTING_COMMON_MSG.RESTATE_CHANGED, CSBUCMsgParamTargetChg.Alloc(false));
                }
                else
                {
                    SendMsg((int)FIGHTING_COMMON_MSG.RESTATE_CHANGED, CSBUCMsgParamTargetChg.Alloc(true));
                }
                curTarget.BeSelect(owner.resID);

				//使用小兵瞄准的时候，判断瞄准对象是否发生变化，通知客户端
                if (oldTargetIndex != curTarget.netID)
                {
                    if (ownerAsBattleUnit.IsHeroUnit() == true)
                    {
                        if (isHeroDead == false)
                        {
                            owner.EventQueue.LuaCSEID_HERO_TARGET_CHG(oldTargetIndex, curTarget.netID);
                        }
                        else
                        {
                            isHeroDead = false;
                            owner.EventQueue.LuaCSEID_HERO_TARGET_CHG(FIGHTING_EVENTDEF.INVALID_UNIT_ID, curTarget.netID);
                        }
                    }
                    else
                    {
                        owner.EventQueue.LuaCSEID_TARGET_CHG(oldTargetIndex, curTarget.netID);
                    }
                }
                oldTargetIndex = maxThreatUnit.netID;
			}
			else	//取消目标
			{
                // A value of 0 or more means a target was announced, so the clearing event is sent
                // once and the index is reset to -1.
                if (oldTargetIndex >= 0)
				{
					if (ownerAsBattleUnit.IsHeroUnit())
					{
						owner.EventQueue.LuaCSEID_HERO_TARGET_CHG(oldTargetIndex, FIGHTING_EVENTDEF.INVALID_UNIT_ID);
					}
					else
					{
						owner.EventQueue.LuaCSEID_TARGET_CHG(oldTargetIndex, FIGHTING_EVENTDEF.INVALID_UNIT_ID);
					}
					oldTargetIndex = -1;
				}
                SendMsg((int)FIGHTING_COMMON_MSG.RESTATE_CHANGED, CSBUCMsgParamTargetChg.Alloc(true));

                curTarget = null;
			}
            var desc = CSCGameDB.GetInstance().GetUnitAttrDesc(owner.resID);
            // Runs only when both the reject penalty and its radius are configured and a target
            // was chosen. The target gets 2 marks and each live, visible unit around it, other
            // than the owner, gets 1, all keyed by the owner's resID.
            if (desc.reject_select_same_target > 0 && desc.reject_select_same_target_radius > 0 && curTarget!=null)
            {
                curTarget.AddBeSelectedMarkCountByResID(owner.resID, 2);
                CSPoint2D targetPos = curTarget.GetCurPos();
                int targetTeamFilter = 0;
                // Integer division applies here: TEAMIDX 2 gives ET_FIELD+1, while TEAMIDX 0 or 1
                // gives ET_FIELD+2.
                if ((int)owner.LuaData.GetUnitAttr(FightingDefine.UnitAttr.TEAMIDX) == (int)ENTRY_TYPE.ET_FIELD){
                    targetTeamFilter = (int)ENTRY_TYPE.ET_FIELD_TARGET;
                }else{
                    targetTeamFilter = 2 - (int)owner.LuaData.GetUnitAttr(FightingDefine.UnitAttr.TEAMIDX) / 2 + (int)ENTRY_TYPE.ET_FIELD;
                }

                int neighborCount = owner.mgr.cellpartition.GetUnitInCircle(targetPos.x, targetPos.y, desc.reject_select_same_target_radius,
                    ref targetNeighbors, targetTeamFilter, ownerAsBattleUnit.targetFilter);
                for (int i = 0; i < neighborCount; i++)
                {
                    CSBattleUnit targetUnit = owner.mgr.GetUnitByID(targetNeighbors[i]);
                    if (targetNeighbors[i] != owner.netID && targetUnit != null 
                        && !targetUnit.StateCtrl.HasSimpleState(FightingStateDef.DEAD) && targetUnit.GetBool(FightingDefine.UnitSBool.IS_DIE)==false 
                        && !targetUnit.StateCtrl.HasSimpleState(FightingStateDef.DISAPEAR)
                        && (!ownerAsBattleUnit.StateCtrl.HasSimpleState(FightingStateDef.PURIFY) || !targetUnit.GetBool(FightingDefine.UnitSBool.NOPURIFY)))
                    {
                        targetUnit.AddBeSelectedMarkCountByResID(owner.resID, 1);
                    }
                }
            }
            // The wait is regenerated after every reselect, using the new curTarget to choose its
            // range.
            GenerateReselectTargetTick();
            return curTarget == null ? 0 : curTarget.netID;

        }

        /// <summary>
        /// Refreshes the range lists with the given skillRange, then fills multTargets of length
        /// total from tmpNeighborsInSkill in query order. It skips missing or dying units, filter
        /// mismatches, NOPURIFY units while the owner is PURIFY, units that have vanished when
        /// rangeType is 0, 5, 6 or 10, and the owner itself.
        /// </summary>
        public void ReselectMultTargets(int total,double skillRange,int specialFilter=0,int rangeType=0)
        {
            CSBattleUnit tempUnit = null;
            RefreshTargetsInRange(out tempUnit, skillRange:skillRange,specialFilter:specialFilter,visionScale:1);
            
            if (specialFilter == 0)
            {
                specialFilter = ownerAsBattleUnit.targetFilter;
            }
            
            
            // Orders hatredList by descending threat; List.Sort is not stable, so entries with
            // equal threat may change places.
            hatredList.Sort((ThreatUnit ua,ThreatUnit ub) => {
                if(ua.threat>ub.threat){
                    return -1;
                }else if(ua.threat==ub.threat){
                    return 0;
                }
                return 1;
            });
            multTargets = new int[total];
            int cur = 0;
            avalidMultTarget = 0;

            bool ftTowerAndChoasTower = false;
            if (rangeType == 0 || rangeType == 5 || rangeType == 6 || rangeType == 10)
            {
                ftTowerAndChoasTower = true;
            }

            for (int i = 0;i<neighborLenInSkill&& cur<total;i++)
            {
                CSBattleUnit unit = owner.mgr.GetUnitByID(tmpNeighborsInSkill[i]);
                if (unit == null|| unit.GetBool(FightingDefine.UnitSBool.IS_DIE)||(unit.unitFilter & specialFilter)==0)
                {
                    continue;
                }
                
                if (ownerAsBattleUnit.StateCtrl.HasSimpleState(FightingStateDef.PURIFY) == true && unit.GetBool(FightingDefine.UnitSBool.NOPURIFY) == true)
                {
                    continue;
                }
                if (ftTowerAndChoasTower && unit.StateCtrl.HasSimpleState(FightingStateDef.DISAPEAR)) 
                {
                    continue;
                }
                if (owner.netID != tmpNeighborsInSkill[i])
                {
                    multTargets[cur] = unit.netID;
                    avalidMultTarget++;
                    ++cur;
                }
            }
            // When some but too few units were found, the remaining slots repeat the found ones
            // from the start: [A,B] with a total of 5 becomes [A,B,A,B,A]. If none were found,
            // every slot stays 0.
            if (total > cur && cur > 0)
            {
                int idx = 0;
                while (cur < total)
                {
                    multTargets[cur] = multTargets[idx];
                    ++cur;
                    ++idx;
                }
            }
        }

        public int GetAvalidMultTargetsCount()
        {
            return avalidMultTarget;
        }

        public int[] GetMultTargets()
        {
            return multTargets;
        }

        /// <summary>
        /// Returns 1 or 0. A forced reselect (invisible target or a failed AI filter) overrides any
        /// lock. Otherwise an active lock blocks reselecting, and after that any one of these
        /// triggers it: the wait has expired, the owner is ACTIVE, the target is dying, the target
        /// is NOPURIFY while the owner is PURIFY, or the target's UNATTACK value is nonzero.
        /// </summary>
        public int NeedReselectTarget()
        {
            if (NeedForceReselect() == true)
            {
                return 1;
            }
            if(targetlockTimer>0){
                return 0;
            }
            bool hasActiveState = ownerAsBattleUnit.StateCtrl.HasState(FightingStateDef.ACTIVE);
            bool reselectNeeded = reselectTargetTick <= 0 || hasActiveState || (curTarget != null && curTarget.GetBool(FightingDefine.UnitSBool.IS_DIE))
                || (curTarget!=null&&ownerAsBattleUnit.StateCtrl.HasSimpleState(FightingStateDef.PURIFY)==true && curTarget.GetBool(FightingDefine.UnitSBool.NOPURIFY) == true)
                || (curTarget != null && (int)curTarget.AttrContainer.GetVal(FightingDefine.UnitAttr.UNATTACK) != 0);
            return reselectNeeded ? 1 : 0;
        }
        /// <summary>
        /// Does nothing; the per-frame work is in ManualUpdate.
        /// </summary>
        internal override void Update(double deltaTime)
        {
        }

        /// <summary>
        /// The as-cast leaves ownerAsBattleUnit null when the owner is not a CSBattleUnit.
        /// </summary>
        internal override void Init(CSBattleObj owner)
		{
			base.Init(owner);

			ownerAsBattleUnit = owner as CSBattleUnit;
			unitsDesc = CSCGameDB.GetInstance().GetUnitSDesc(owner.resID);
		}
		private CSCUnitSDesc unitsDesc;
		private CSBattleUnit ownerAsBattleUnit;

		/// <summary>
		/// When the owner is frozen, everything is skipped, including the countdowns.
		/// </summary>
		public void ManualUpdate(double deltaTime)
		{
           
            if (ownerAsBattleUnit.StateCtrl.HasState(FightingStateDef.FREEZE) == true)
            {
                return;
            }

			if (NeedReselectTarget() > 0)
			{
				ReselectTarget();
                // Any reselect, forced or not, ends a lock set by LockTarget.
                targetlockTimer = 0;
            }
			// This runs after the possible reselect, so a freshly generated wait already starts
			// counting down on this frame.
			reselectTargetTick -= deltaTime;

            if (targetlockTimer > 0)
            {
                targetlockTimer -= deltaTime;
            }

            // Every checkMeetEnemyTick seconds, the enemy filter is turned into team and cell
            // filters and the units within the owner's VISION are counted for HasMeetEnemy.
            checkMeetEnemyTimer += deltaTime;
            if (checkMeetEnemyTimer > checkMeetEnemyTick)
            {
                checkMeetEnemyTimer = 0;
                int teamIdx;
                int specialFilter;
                CSSkillTargetProc.TargetFilterToFilterInCellPartition((int)Defines.TargetFilter.TARGET_ENEMY, (int)owner.LuaData.GetUnitAttr(FightingDefine.UnitAttr.TEAMIDX),out teamIdx,out specialFilter);

                CSPoint2D curPos = owner.GetCurPos();
                double vision = owner.LuaData.GetUnitAttr(FightingDefine.UnitAttr.VISION);
                
                meetEnemyCount = owner.mgr.cellpartition.GetUnitInCircle(curPos.x, curPos.y, vision, ref tmpNeighborsInVisionForMeetEnemy, 
                    teamIdx, specialFilter);
            }

            JudgeTargetInRange();
        }

		/// <summary>
		/// An invisible target forces a reselect even during a lock; otherwise a lock blocks it,
		/// and then a target that fails TargetProp against the unit's ai_target_filter forces one.
		/// </summary>
		private bool NeedForceReselect()
		{
			if (curTarget == null)
			{
				return false;
			}
            if (curTarget.LuaData.HasState(FightingDefine.UnitState.INVISIBLE) == true)
            {
                return true;
            }
            if (targetlockTimer > 0) { return false; }
            if (!CSSkillTargetProc.TargetProp(curTarget, unitsDesc.ai_target_filter, owner as CSBattleUnit)){
                return true;
            }
			
			return false;
		}

		/// <summary>
		/// Pins a target for the given time. The old target is released and the new one is marked.
		/// An unknown id leaves curTarget null. Neither oldTargetIndex nor the change events are
		/// touched here.
		/// </summary>
		public void LockTarget(int targetNetID, double time)
		{
			targetlockTimer = time;
            if (curTarget != null)
            {
                curTarget.DisSelect(owner.resID);
            }
            curTarget = owner.mgr.GetUnitByID(targetNetID);
            if (curTarget != null)
            {
                curTarget.BeSelect(owner.resID);
            }
		}

        /// <summary>
        /// Result of the last JudgeTargetInRange call, which ManualUpdate makes every frame.
        /// </summary>
        private bool targetInRange = false;
        double targetlockTimer;
        double checkMeetEnemyTimer = 0;
        /// <summary>
        /// Enemy count from the last periodic scan; HasMeetEnemy tests whether it is above zero.
        /// </summary>
        double meetEnemyCount = 0;
		public bool IsTargetInRange()
        {
            return targetInRange;
        }

		private bool mTargetInRange = false;

		/// <summary>
		/// Sums the owner's attack range (building or obstacle override above 1, plus rings) with
		/// both descriptions' radius values and compares squared distance strictly. Example: range
		/// 3 and radii 1 and 1 give 5, so a squared distance of 24 is in range and 25 is not.
		/// BE_TARGETED goes to the owner only when the target moves from out of range to in range.
		/// </summary>
		private bool JudgeTargetInRange()
		{
			CSBattleUnit target = curTarget;
			CSBattleObj sourceObj = owner;

			if (target == null)
			{
				targetInRange = false;
				return false;
			}
           
            CSPoint2D targetPos = curTarget.GetCurPos();
            CSPoint2D ownerPos = owner.GetCurPos();

            CSCUnitSDesc targetDesc = CSCGameDB.GetInstance().GetUnitSDesc(target.resID);
			double attackRange = sourceObj.LuaData.GetUnitAttr(FightingDefine.UnitAttr.SKILL_RANGE);
			
			double attackRangeType = 0;
            int attackType = (int)target.LuaData.GetUnitAttr(FightingDefine.UnitAttr.UNITTYPE);
			if ((attackType & (int)FightingDefine.FilterType.UT_BUILDING) > 0)
			{
				attackRangeType = sourceObj.LuaData.GetUnitAttr((int)FightingDefine.Attr.SKILL_RANGE_FOR_BUILDING);
			}
			else if ((attackType & (int)FightingDefine.FilterType.BUILDING_OBSTACLE) > 0)
			{
				attackRangeType = sourceObj.LuaData.GetUnitAttr((int)FightingDefine.Attr.SKILL_RANGE_FOR_OBSTACLE);
			}
            
			if (attackRangeType > 1)
			{
				attackRange = attackRangeType;
            }
            if ((int)owner.LuaData.GetUnitAttr(AttrIDDef.MULTI_TARGET_RINGS) == 2)
            {
                attackRange += owner.LuaData.GetUnitAttr((int)Attr.SKILL_EXTRA_RINGS);
            }

            double radius = attackRange + targetDesc.radius + unitsDesc.radius;
            double radiusSqr = radius * radius;

            if (CSPoint2D.DistanceSqr(targetPos, ownerPos) < radiusSqr)
            {
                if (targetInRange == false)
                {
                    targetInRange = true;
                    owner.SendMsg((int)FIGHTING_COMMON_MSG.BE_TARGETED, null);

                }
                return true;
			}

            targetInRange = false;
            return false;
		}

        public CSBattleUnit GetTarget()
        {
            return curTarget;
        }


        public bool HasMeetEnemy()
        {
            return meetEnemyCount > 0;
        }


        /// <summary>
        /// For a hero or pet target it returns target_type_threat from that target's own attribute
        /// description; for any other unit it returns 0.
        /// </summary>
        public double UnitTypeIsHeroOrPet(CSBattleUnit unit)
        {
            if (unit.IsHeroUnit() || unit.isPet)
            {
                CSCUnitAttrDesc desc = CSCGameDB.GetInstance().GetUnitAttrDesc(unit.resID);
                return desc.target_type_threat;
            }
            return 0;
        }
    }
}
