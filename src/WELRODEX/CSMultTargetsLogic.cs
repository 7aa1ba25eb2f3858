/*
 * Chooses several targets around the owning unit for a skill, stores them in mMultTargets, and
 * copies their net ids to the unit's shared Lua table. ReselectMultTargets picks a selector from
 * mFuncs by sort type, and the static constructor fills four slots. A selector either reuses the
 * unit's own multi-target selection, or queries the cell partition in a circle, filters and sorts
 * the hits, and keeps the first maxCount. In rejection mode each chosen unit gets a mark for the
 * skill, so later picks prefer units marked less often. The circle query fills a static buffer
 * shared by every instance.
 */
using System;
using System.Collections.Generic;

namespace WELRODEX
{
	public class CSMultTargetsLogic : CSBUCBase
	{
		private delegate void MultTargetFunc(CSMultTargetsLogic self, int specialFilter, int maxCount, double range, int rangeType, int filterAnd, int filterAgain, int skillID, bool shouldReject);
		/// <summary>
		/// Static scratch buffer of ids. GetUnitInCircle fills it on each query and it is read
		/// right after; all instances share it.
		/// </summary>
		private static int[] targetIDs = new int[256];
		private List<CSBattleUnit> mMultTargets = new List<CSBattleUnit>();
		/// <summary>
		/// Indexed by MultTargetSortType. Slots the static constructor does not fill stay null, and
		/// ReselectMultTargets skips them.
		/// </summary>
		private static MultTargetFunc[] mFuncs = new MultTargetFunc[10];
		private CSGameObjMgr mgr;
		//owner is target
		private CSBattleUnit mParent;

		static CSMultTargetsLogic()
		{
			mFuncs[(int)MultTargetSortType.SORT_TARGET_NORMAL] = MultTargetFunNorm;
			mFuncs[(int)MultTargetSortType.SORT_TARGET_LOSE_HP] = MultTargetFunLoseHP;
			mFuncs[(int)MultTargetSortType.SORT_TARGET_GUIDE] = MultTargetFunGuide;
			mFuncs[(int)MultTargetSortType.SORT_TARGET_MANUAL_SKILL] = MultTargetFunManualSkill;
		}

		private static bool CanSelectUnSelectable(int rangeType)
		{
			// Range types 0, 5, 6 and 10 give false. The result is passed as both the exclude and
			// the select argument of TargetSelectable.
			return rangeType != 0 && rangeType != 5 && rangeType != 6 && rangeType != 10;
		}

		private static void MultTargetFunNorm(CSMultTargetsLogic self, int specialFilter, int maxCount, double range, int rangeType, int filterAnd, int filterAgain, int skillID, bool shouldReject)
		{
			// The unit's own ReselectMultTargets does the selection and receives maxCount. This
			// method only drops ids with no unit, units in the die state, and units failing the
			// selectable or filter-again checks, and it keeps the unit's order.
			self.mParent.ReselectMultTargets(maxCount, range, specialFilter, rangeType);
			var targetIds = self.mParent.GetMultTargets();

			var selectUnSelectable = CanSelectUnSelectable(rangeType);
			var excludeUnSelectable = selectUnSelectable;

			var mgr = self.mParent.mgr;
			self.mMultTargets.Clear();
			if (targetIds != null)
			{
				for (int j = 0; j < targetIds.Length; j++)
				{
					var target = mgr.GetUnitByID(targetIds[j]);
					if (target != null)
					{
						if (!target.LuaData.HasState(CSDefine.UNIT_STATE_DIE) && CSSkillTargetProc.TargetSelectable(target, excludeUnSelectable, selectUnSelectable) && CSSkillTargetProc.TargetFilterAgainWithParamAttacker(self.mParent, target, filterAgain))
						{
							self.mMultTargets.Add(target);
						}
					}
				}
			}
		}

		private static void MultTargetFunLoseHP(CSMultTargetsLogic self, int specialFilter, int maxCount, double range, int rangeType, int filterAnd, int filterAgain, int skillID, bool shouldReject)
		{
			var selectUnSelectable = CanSelectUnSelectable(rangeType);
			var excludeUnSelectable = selectUnSelectable;

			var mgr = self.mParent.mgr;
			self.mMultTargets.Clear();
			
			// Turns the special filter and the owner's faction into the faction and skill filters
			// the cell partition query takes.
			CSSkillTargetProc.TargetFilterToFilterInCellPartition(specialFilter, (int)self.mParent.AttrContainer.GetVal(CSDefine.UNIT_ATTR_FACTION), out var cellFilterFaction, out var cellFilterSkill);

			CSPoint2D pos = self.mParent.GetCurPos();
            int num = mgr.cellpartition.GetUnitInCircle(pos.x, pos.y, range, ref targetIDs, cellFilterFaction, cellFilterSkill, filterAnd);
			CSCSkillSDesc skillDesc = CSCGameDB.GetInstance().GetSkillSDesc(skillID);
			// Rejection mode needs both the flag and an existing skill description for skillID.
			bool willReject = false;
			if (shouldReject && skillDesc != null)
			{
				willReject = true;
			}

			List<int> thisNorm = new List<int>(); 
			for (int i = 0; i < num; ++i)
			{
				var aliveTarget = mgr.GetUnitByID(targetIDs[i]);
				if (aliveTarget != null && CSSkillTargetProc.TargetSelectable(aliveTarget, excludeUnSelectable, selectUnSelectable) && CSSkillTargetProc.TargetFilterAgainWithParamAttacker(self.mParent, aliveTarget, filterAgain))
				{
					thisNorm.Add(targetIDs[i]);
				}
			}

			// In rejection mode, units are ordered by their marks for this skill, fewest first,
			// and HP is not used at all. Otherwise they are ordered by HP minus hurt, lowest
			// first. For example, A with HP 100 and hurt 70 has 30 left and B with 80 and 20 has
			// 60, so A comes first. List.Sort is unstable, so ties end in an unspecified order.
			thisNorm.Sort((a, b) => {
				CSBattleUnit unitA = mgr.GetUnitByID(a);
				CSBattleUnit unitB = mgr.GetUnitByID(b);
				if(unitA != null && unitB != null)
				{
					if(willReject)
					{
						var beSelectedCountA = unitA.BeSelectMarkCtrl.GetBeSelectedMarkCountBySkillID(skillID);
						var beSelectedCountB = unitB.BeSelectMarkCtrl.GetBeSelectedMarkCountBySkillID(skillID);
						if (beSelectedCountA < beSelectedCountB)
						{
							return -1;
						}
						else if (beSelectedCountA == beSelectedCountB)
						{
							return 0;
						}
						else
						{
							return 1;
						}
					}
					else
					{
						var hpA = unitA.AttrContainer.GetVal(CSDefine.UNIT_ATTR_HP) - unitA.AttrContainer.GetVal(CSDefine.UNIT_ATTR_HURT);
						var hpB = unitB.AttrContainer.GetVal(CSDefine.UNIT_ATTR_HP) - unitB.AttrContainer.GetVal(CSDefine.UNIT_ATTR_HURT);
						if (hpA < hpB)
						{
							return -1;
						}
						else if (hpA == hpB)
						{
							return 0;
						}
						else
						{
							return 1;
						}
					}
				}
				else
				{
					return 1;
				}
			});

			// Keeps at most maxCount units and marks each one in rejection mode. For example, with
			// marks A=1, B=0, C=0 and maxCount 2, B and C are chosen and all three end with one
			// mark.
			for (int i = 0; i < thisNorm.Count; ++i)
			{
				if (i >= maxCount)
				{
					break;
				}
				var target = mgr.GetUnitByID(thisNorm[i]);
				self.mMultTargets.Add(target);

				if (willReject)
				{
					target.BeSelectMarkCtrl.AddBeSelectMarkCountBySkillID(skillID, 1);
				}
			}
		}
		private static void MultTargetFunGuide(CSMultTargetsLogic self, int specialFilter, int maxCount, double range, int rangeType, int filterAnd, int filterAgain, int skillID, bool shouldReject)
		{
			// Same result as the normal selector; only the table slot differs.
			MultTargetFunNorm(self, specialFilter, maxCount, range, rangeType, filterAnd, filterAgain, skillID, shouldReject);
		}

		private static void MultTargetFunManualSkill(CSMultTargetsLogic self, int specialFilter, int maxCount, double range, int rangeType, int filterAnd, int filterAgain, int skillID, bool shouldReject)
		{
			var selectUnSelectable = CanSelectUnSelectable(rangeType);
			var excludeUnSelectable = selectUnSelectable;

			var mgr = self.mParent.mgr;
			self.mMultTargets.Clear();
			
			CSSkillTargetProc.TargetFilterToFilterInCellPartition(specialFilter, (int)self.mParent.AttrContainer.GetVal(CSDefine.UNIT_ATTR_FACTION), out var cellFilterFaction, out var cellFilterSkill);

			CSPoint2D pos = self.mParent.GetCurPos();
            int num = mgr.cellpartition.GetUnitInCircle(pos.x, pos.y, range, ref targetIDs, cellFilterFaction, cellFilterSkill, filterAnd);
			CSCSkillSDesc skillDesc = CSCGameDB.GetInstance().GetSkillSDesc(skillID);
			bool willReject = false;
			if (shouldReject && skillDesc != null)
			{
				willReject = true;
			}

			List<int> thisManualSkill = new List<int>(); 
			for (int i = 0; i < num; ++i)
			{
				var aliveTarget = mgr.GetUnitByID(targetIDs[i]);
				// Only units whose player manual skill is ready become candidates.
				if (aliveTarget != null && aliveTarget.ManualSkillCtrl.PlayerManualSkillReady() && CSSkillTargetProc.TargetSelectable(aliveTarget, excludeUnSelectable, selectUnSelectable) && CSSkillTargetProc.TargetFilterAgainWithParamAttacker(self.mParent, aliveTarget, filterAgain))
				{
					thisManualSkill.Add(targetIDs[i]);
				}
			}

			// Outside rejection mode every pair compares equal, so no order is imposed and the
			// unstable sort leaves it unspecified.
			thisManualSkill.Sort((a, b) => {
				CSBattleUnit unitA = mgr.GetUnitByID(a);
				CSBattleUnit unitB = mgr.GetUnitByID(b);
				if(unitA != null && unitB != null && willReject)
				{
					var beSelectedCountA = unitA.BeSelectMarkCtrl.GetBeSelectedMarkCountBySkillID(skillID);
					var beSelectedCountB = unitB.BeSelectMarkCtrl.GetBeSelectedMarkCountBySkillID(skillID);
					if (beSelectedCountA < beSelectedCountB)
					{
						return -1;
					}
					else if (beSelectedCountA == beSelectedCountB)
					{
						return 0;
					}
					else
					{
						return 1;
					}
				}
				else
				{
					return 0;
				}
			});

			for (int i = 0; i < thisManualSkill.Count; ++i)
			{
				if (i >= maxCount)
				{
					break;
				}
				var target = mgr.GetUnitByID(thisManualSkill[i]);
				self.mMultTargets.Add(target);

				if (willReject)
				{
					target.BeSelectMarkCtrl.AddBeSelectMarkCountBySkillID(skillID, 1);
				}
			}
		}

		/// <summary>
		/// Works like the lose-HP selector but sorts by the value of attrID, highest first. The
		/// extra attrID parameter gives it a signature different from MultTargetFunc.
		/// </summary>
		private static void MultTargetFunAttrMax(CSMultTargetsLogic self, int specialFilter, int maxCount, double range, int rangeType, int filterAnd, int filterAgain, int attrID, int skillID, bool shouldReject)
		{
			var selectUnSelectable = CanSelectUnSelectable(rangeType);
			var excludeUnSelectable = selectUnSelectable;

			var mgr = self.mParent.mgr;
			self.mMultTargets.Clear();
			
			CSSkillTargetProc.TargetFilterToFilterInCellPartition(specialFilter, (int)self.mParent.AttrContainer.GetVal(CSDefine.UNIT_ATTR_FACTION), out var cellFilterFaction, out var cellFilterSkill);

			CSPoint2D pos = self.mParent.GetCurPos();
            int num = mgr.cellpartition.GetUnitInCircle(pos.x, pos.y, range, ref targetIDs, cellFilterFaction, cellFilterSkill, filterAnd);
			CSCSkillSDesc skillDesc = CSCGameDB.GetInstance().GetSkillSDesc(skillID);
			bool willReject = false;
			if (shouldReject && skillDesc != null)
			{
				willReject = true;
			}

			List<int> thisNorm = new List<int>(); 
			for (int i = 0; i < num; ++i)
			{
				var aliveTarget = mgr.GetUnitByID(targetIDs[i]);
				if (aliveTarget != null && CSSkillTargetProc.TargetSelectable(aliveTarget, excludeUnSelectable, selectUnSelectable) && CSSkillTargetProc.TargetFilterAgainWithParamAttacker(self.mParent, aliveTarget, filterAgain))
				{
					thisNorm.Add(targetIDs[i]);
				}
			}

			thisNorm.Sort((a, b) => {
				CSBattleUnit unitA = mgr.GetUnitByID(a);
				CSBattleUnit unitB = mgr.GetUnitByID(b);
				if(unitA != null && unitB != null)
				{
					if(willReject)
					{
						var beSelectedCountA = unitA.BeSelectMarkCtrl.GetBeSelectedMarkCountBySkillID(skillID);
						var beSelectedCountB = unitB.BeSelectMarkCtrl.GetBeSelectedMarkCountBySkillID(skillID);
						if (beSelectedCountA < beSelectedCountB)
						{
							return -1;
						}
						else if (beSelectedCountA == beSelectedCountB)
						{
							return 0;
						}
						else
						{
							return 1;
						}
					}
					else
					{
						var hpA = unitA.AttrContainer.GetVal(attrID);
						var hpB = unitB.AttrContainer.GetVal(attrID);
						if (hpA > hpB)
						{
							return -1;
						}
						else if (hpA == hpB)
						{
							return 0;
						}
						else
						{
							return 1;
						}
					}
				}
				else
				{
					return 1;
				}
			});

			for (int i = 0; i < thisNorm.Count; ++i)
			{
				if (i >= maxCount)
				{
					break;
				}
				var target = mgr.GetUnitByID(thisNorm[i]);
				self.mMultTargets.Add(target);

				if (willReject)
				{
					target.BeSelectMarkCtrl.AddBeSelectMarkCountBySkillID(skillID, 1);
				}
			}
		}

		//base
		internal override void Init(CSBattleObj owner)
		{
			base.Init(owner);
			// This is a hard cast, so an owner that is not a CSBattleUnit throws
			// InvalidCastException here.
			this.mParent = (CSBattleUnit)owner;
			this.mgr = this.mParent.mgr;
		}

		//owner become to target
		internal void ReselectMultTargets(int specialFilter, int maxCount, int sortType, double range, int rangeType, int filterAnd, int filterAgain, int skillID, bool shouldReject)
		{
			// An unknown or unfilled sort type does nothing, and the previous targets and shared
			// table stay as they were. Otherwise the new list is pushed to the shared table right
			// after it is built.
			if (mFuncs.Length > sortType && mFuncs[sortType] != null)
			{
				MultTargetFunc func = mFuncs[sortType];
				func(this, specialFilter, maxCount, range, rangeType, filterAnd, filterAgain, skillID, shouldReject);
				mParent.LuaData.SetAIMultTarget(GetMultTargetsIDArray());
			}
		}

		internal List<CSBattleUnit> GetMultTargets()
		{
			// Returns the live list, which the next reselect or ClearMultTargets changes;
			// GetMultTargetsArray gives a copy.
			return mMultTargets;
		}

		internal void ClearMultTargets()
		{
			// Clears only this list; the ids already written to the shared table stay.
			mMultTargets.Clear();
		}

		public CSBattleUnit[] GetMultTargetsArray()
		{
			return mMultTargets.ToArray();
		}

		public int[] GetMultTargetsIDArray()
		{
			// Ids are taken in list order, so the shared table gets them in the order the selector
			// sorted them.
			int[] aRet = new int[mMultTargets.Count];
			for (int i=0;i< mMultTargets.Count; ++i) {
				aRet [i] = mMultTargets [i].GetNetID ();
			}
			return aRet;
		}
	}
}
