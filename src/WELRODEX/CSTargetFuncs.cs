/*
 * Picks the unit and aim point for a skill's targeting method. Every private selector here matches
 * the TargetFunc signature, and the static constructor stores it in Funcs at a fixed index, so a
 * caller chooses a strategy by number and passes the attacker, the filters, four generic params
 * and a skill id. Selectors write the aim point into outPos, and sometimes a direction into
 * outDir, both passed by ref, and return the chosen unit or null. Many selectors share one
 * pipeline: convert targetFilter to cell filters, query the attacker manager's cellpartition for
 * unit ids in an area, resolve the ids, filter the units with CSSkillTargetProc checks, then rank
 * the survivors.
 */
using System;
using System.Collections.Generic;

namespace WELRODEX
{
	/// <summary>
	/// Holds only static members. Its selectors are private, so they are reached only through the
	/// Funcs table, never by name.
	/// </summary>
	public class CSTargetFuncs
	{
		/// <summary>
		/// Uses the attacker's current target as is. It must pass TargetSelectable and
		/// SkillSelectable, lack state 1, match targetFilter and filterAnd through TargetProp, and
		/// pass targetFilter2. Any failed check returns null with outPos unchanged. On success
		/// outPos is the target's position and outDir is left untouched.
		/// </summary>
		private static CSBattleUnit SelectTargetAuto(ref CSPoint2D outPos, ref CSPoint2D outDir, int targetFilter, int filterAnd, int targetFilter2, CSBattleUnit attacker, int param1, int param2, int param3, int param4, int skillid)
		{
			CSBattleUnit curTarget = attacker.GetCurTarget();
			// Because || short-circuits, LuaData.HasState is only reached after both selectability
			// checks have passed.
			if (!CSSkillTargetProc.TargetSelectable(curTarget, false, false) || !CSSkillTargetProc.SkillSelectable(attacker, curTarget) || curTarget.LuaData.HasState(1))
			{
				return null;
			}
			if (!CSSkillTargetProc.TargetProp(curTarget, targetFilter, attacker, filterAnd))
			{
				return null;
			}
			if (!CSSkillTargetProc.TargetFilterAgainWithParamAttacker(attacker, curTarget, targetFilter2))
			{
				return null;
			}
			outPos.x = curTarget.GetCurPosX();
			outPos.y = curTarget.GetCurPosY();
			return curTarget;
		}

		/// <summary>
		/// Applies the same validation as SelectTargetAuto, then shifts the aim point by (param1,
		/// param2) measured in the target's facing frame rather than in world axes.
		/// </summary>
		private static CSBattleUnit SelectTargetAutoOffset(ref CSPoint2D outPos, ref CSPoint2D outDir, int targetFilter, int filterAnd, int targetFilter2, CSBattleUnit attacker, int param1, int param2, int param3, int param4, int skillid)
		{
			CSBattleUnit curTarget = attacker.GetCurTarget();
			if (!CSSkillTargetProc.TargetSelectable(curTarget, false, false) || !CSSkillTargetProc.SkillSelectable(attacker, curTarget) || curTarget.LuaData.HasState(1))
			{
				return null;
			}
			if (!CSSkillTargetProc.TargetProp(curTarget, targetFilter, attacker, filterAnd))
			{
				return null;
			}
			if (!CSSkillTargetProc.TargetFilterAgainWithParamAttacker(attacker, curTarget, targetFilter2))
			{
				return null;
			}
			outPos.x = curTarget.GetCurPosX();
			outPos.y = curTarget.GetCurPosY();
			// When both offsets are zero the facing lookup is skipped and the aim stays on the
			// target's own position.
			if (param1 != 0 || param2 != 0)
			{
				CSPoint2D dir = curTarget.GetCurDir();
				dir.Normalize();
				// param2 moves the point along the normalized facing and param1 moves it along the
				// facing turned a quarter turn counterclockwise, (-dir.y, dir.x). Example: facing
				// (0,1) with param1 3 and param2 5 gives offset (-3,5); facing (1,0) gives (5,3).
				outPos.x += dir.x * (param2) - dir.y * param1;
				outPos.y += dir.x * param1 + dir.y * param2;
			}
			return curTarget;
		}

		/// <summary>
		/// Always returns the attacker. outPos starts at the attacker's position and is optionally
		/// offset by (param1, param2): in the attacker's facing frame when param4 is 0, and in
		/// world axes otherwise.
		/// </summary>
		private static CSBattleUnit SelectTargetMyself(ref CSPoint2D outPos, ref CSPoint2D outDir, int targetFilter, int filterAnd, int targetFilter2, CSBattleUnit attacker, int param1, int param2, int param3, int param4, int skillid)
		{
			outPos.x = attacker.GetCurPosX();
			outPos.y = attacker.GetCurPosY();
			if (param1 != 0 || param2 != 0)
			{
				// param4 acts only as a switch. With 0 the offset turns with the facing; any other
				// value adds it directly. Example: facing (0,1), param1 2, param2 4 adds (-2,4)
				// with param4 0 and (2,4) with param4 1.
				if (param4 == 0)
				{
					CSPoint2D dir = attacker.GetCurDir();
					dir.Normalize();
					outPos.x += dir.x * (param2) - dir.y * param1;
					outPos.y += dir.x * param1 + dir.y * param2;
				}
				else
				{
					outPos.x += param1;
					outPos.y += param2;
				}
			}
			return attacker;
		}

		/// <summary>
		/// Looks up the unit whose id the manager stores in heroUnitID and returns it, possibly
		/// null. outPos is written only when that unit exists, so a null result leaves the caller's
		/// outPos as it was.
		/// </summary>
		private static CSBattleUnit SelectTargetHero(ref CSPoint2D outPos, ref CSPoint2D outDir, int targetFilter, int filterAnd, int targetFilter2, CSBattleUnit attacker, int param1, int param2, int param3, int param4, int skillid)
		{
			int heroUnitID = attacker.mgr.heroUnitID;
			CSBattleUnit hero = attacker.mgr.GetUnitByID(heroUnitID);
			if (hero != null)
			{
				outPos.x = hero.GetCurPosX();
				outPos.y = hero.GetCurPosY();
			}
			return hero;
		}

		/// <summary>
		/// Aims at the point PopPlayerClientPoint returns for the attacker's playerIdx. The
		/// attacker is returned as the nominal target, and outDir is untouched.
		/// </summary>
		private static CSBattleUnit SelectTargetClientPoint(ref CSPoint2D outPos, ref CSPoint2D outDir, int targetFilter, int filterAnd, int targetFilter2, CSBattleUnit attacker, int param1, int param2, int param3, int param4, int skillid)
		{
			CSPoint2D clientPoint = attacker.mgr.PopPlayerClientPoint(attacker.playerIdx);
			outPos.x = clientPoint.x;
			outPos.y = clientPoint.y;
			return attacker;
		}

		/// <summary>
		/// Reads an index from attribute 83. When the index is between 1 and
		/// outbuilding_pos.Length, it aims at the manager's client point for that index. It also
		/// sets outDir to the vector from the configured base point to that client point. The
		/// direction is not normalized: base (0,0) and point (30,40) give outDir (30,40). An
		/// out-of-range index leaves outPos and outDir untouched. The attacker is returned either
		/// way.
		/// </summary>
		private static CSBattleUnit SelectTargetBasePointRay(ref CSPoint2D outPos, ref CSPoint2D outDir, int targetFilter, int filterAnd, int targetFilter2, CSBattleUnit attacker, int param1, int param2, int param3, int param4, int skillid)
		{
			int camp = (int)attacker.LuaData.GetUnitAttr(52);
			int pointIdx = (int)attacker.LuaData.GetUnitAttr(83);
			CSCTestConf testConf = CSCGameDB.GetInstance().GetTestConf();
			// The index is one-based, which is why the lookup uses pointIdx - 1 and the upper
			// bound is inclusive.
			if (pointIdx > 0 && pointIdx <= testConf.outbuilding_pos.Length)
			{
				CSPoint2D basePoint = testConf.outbuilding_pos[pointIdx - 1];
				CSPoint2D clientPoint = attacker.mgr.PopPlayerClientPoint(pointIdx);
				outPos.x = clientPoint.x;
				outPos.y = clientPoint.y;
				outDir = clientPoint - basePoint;
			}
			return attacker;
		}

		/// <summary>
		/// Does the same client-point lookup as SelectTargetBasePointRay, but without its bounds
		/// check or direction. The attribute-83 index goes straight to PopPlayerClientPoint, and
		/// outDir is untouched.
		/// </summary>
		private static CSBattleUnit SelectTargetUseSelectedPoint(ref CSPoint2D outPos, ref CSPoint2D outDir, int targetFilter, int filterAnd, int targetFilter2, CSBattleUnit attacker, int param1, int param2, int param3, int param4, int skillid)
		{
			int pointIdx = (int)attacker.LuaData.GetUnitAttr(83);
			CSPoint2D clientPoint = attacker.mgr.PopPlayerClientPoint(pointIdx);
			outPos.x = clientPoint.x;
			outPos.y = clientPoint.y;
			return attacker;
		}

		/// <summary>
		/// Aims at a point offset from the configured born position for the attacker's camp value
		/// (attribute 52). The offset is mirrored between camps: camp 1 adds (param1, param2) and
		/// camp 2 subtracts it. Example: born (10,20) with param1 5 and param2 0 gives (15,20) for
		/// camp 1 and (5,20) for camp 2.
		/// </summary>
		private static CSBattleUnit SelectTargetFixedPoint(ref CSPoint2D outPos, ref CSPoint2D outDir, int targetFilter, int filterAnd, int targetFilter2, CSBattleUnit attacker, int param1, int param2, int param3, int param4, int skillid)
		{
			int camp = (int)attacker.LuaData.GetUnitAttr(52);
			CSCTestConf testConf = CSCGameDB.GetInstance().GetTestConf();
			// For camps above 2 the attacker is returned and outPos stays as the caller passed it.
			if (camp > 2)
			{
				return attacker;
			}
			// camp is one-based here, so camp 1 reads unitBornPoses[0].
			CSPoint2D bornPos = testConf.unitBornPoses[camp - 1];
			if (camp == 1)
			{
				outPos.x = bornPos.x + param1;
				outPos.y = bornPos.y + param2;
			}
			else
			{
				outPos.x = bornPos.x - param1;
				outPos.y = bornPos.y - param2;
			}
			return attacker;
		}

		/// <summary>
		/// Accepts the current target only if it exists, lies within the skill's configured range
		/// as IsTargetInRange judges it, and passes SkillSelectable; otherwise it returns null.
		/// Unlike SelectTargetAuto, it applies no TargetProp, no targetFilter2 and no state-1
		/// check. On success outDir is the unit vector from the attacker to the target.
		/// </summary>
		private static CSBattleUnit SelectTargetAITarget(ref CSPoint2D outPos, ref CSPoint2D outDir, int targetFilter, int filterAnd, int targetFilter2, CSBattleUnit attacker, int param1, int param2, int param3, int param4, int skillid)
		{
			CSBattleUnit curtarget = attacker.GetCurtarget();
			CSCSkillSDesc skillSDesc = CSCGameDB.GetInstance().GetSkillSDesc(skillid);
			// The null test comes first, so IsTargetInRange is never handed a null target.
			if (curtarget == null || !attacker.SkillInstPool.IsTargetInRange(skillSDesc.range, curtarget, true))
			{
				return null;
			}
			if (!CSSkillTargetProc.SkillSelectable(attacker, curtarget))
			{
				return null;
			}
			outPos.x = curtarget.GetCurPosX();
			outPos.y = curtarget.GetCurPosY();
			CSPoint2D curPos = attacker.GetCurPos();
			// Example: attacker at (0,0) and target at (3,4) give outDir (0.6, 0.8) after
			// Normalize.
			outDir = outPos - curPos;
			outDir.Normalize();
			return curtarget;
		}

		/// <summary>
		/// Prefers the current target when it is within skill range and passes SkillSelectable, and
		/// falls back to the attacker itself otherwise. When a skill description exists, the result
		/// is therefore never null.
		/// </summary>
		private static CSBattleUnit SelectTargetAITargetOrSelf(ref CSPoint2D outPos, ref CSPoint2D outDir, int targetFilter, int filterAnd, int targetFilter2, CSBattleUnit attacker, int param1, int param2, int param3, int param4, int skillid)
		{
			CSBattleUnit curtarget = attacker.GetCurtarget();
			CSCSkillSDesc skillSDesc = CSCGameDB.GetInstance().GetSkillSDesc(skillid);
			// Without a skill description for skillid there is no range to test, so the current
			// target is returned unchecked, and it may be null.
			if (skillSDesc == null)
			{
				if (curtarget != null)
				{
					outPos.x = curtarget.GetCurPosX();
					outPos.y = curtarget.GetCurPosY();
				}
				return curtarget;
			}
			if (curtarget == null || !attacker.SkillInstPool.IsTargetInRange(skillSDesc.range, curtarget, true) || !CSSkillTargetProc.SkillSelectable(attacker, curtarget))
			{
				curtarget = attacker;
			}
			if (curtarget != null)
			{
				outPos.x = curtarget.GetCurPosX();
				outPos.y = curtarget.GetCurPosY();
			}
			return curtarget;
		}

		/// <summary>
		/// Gathers eligible units in a circle around the attacker and returns the one with the
		/// lowest value of attribute param1, aiming at its position.
		/// </summary>
		private static CSBattleUnit SelectTargetAttrLowest(ref CSPoint2D outPos, ref CSPoint2D outDir, int targetFilter, int filterAnd, int targetFilter2, CSBattleUnit attacker, int param1, int param2, int param3, int param4, int skillid)
		{
			int cellFilter1;
			int cellFilter2;
			// targetFilter and the attacker's camp (attribute 52) become the two cell filters the
			// partition query expects. filterAnd is passed through unchanged.
			CSSkillTargetProc.TargetFilterToFilterInCellPartition(targetFilter, (int)attacker.LuaData.GetUnitAttr(52), out cellFilter1, out cellFilter2);
			CSPoint2D curPos = attacker.GetCurPos();
			// The search radius is attribute 53 plus CalcSkillRangeAdd plus attribute 40. Example:
			// 300 + 20 + 10 gives 330.
			double range = attacker.LuaData.GetUnitAttr(53) + CSSkillTargetProc.CalcSkillRangeAdd(attacker) + attacker.LuaData.GetUnitAttr(40);
			int[] unitIds = CSBattleUnitArrayPool.AllocIntArrSkill();
			// unitIds is passed by ref. Read it only after the call, and only up to unitCount
			// entries.
			int unitCount = attacker.mgr.cellpartition.GetUnitInCircle(curPos.x, curPos.y, range, ref unitIds, cellFilter1, cellFilter2, filterAnd);
			List<CSBattleUnit> candidates = CSBattleUnitArrayPool.AllocUnitList();
			for (int i = 0; i < unitCount; i++)
			{
				CSBattleUnit unit = attacker.mgr.GetUnitByID(unitIds[i]);
				// The attacker itself is skipped by netID, and ids that no longer resolve to a
				// unit are dropped.
				if (unit != null && unitIds[i] != attacker.netID && CSSkillTargetProc.TargetSelectable(unit, false, false) && CSSkillTargetProc.SkillSelectable(attacker, unit))
				{
					if (CSSkillTargetProc.TargetFilterAgainWithParamAttacker(attacker, unit, targetFilter2))
					{
						candidates.Add(unit);
					}
				}
			}
			// When no unit survives the filters, null is returned and outPos is untouched.
			if (candidates.Count <= 0)
			{
				return null;
			}
			// The comparer is ascending, so the smallest param1 value sorts first. List.Sort is
			// not stable, so which of several equal units ends up first is not fixed by this
			// comparer.
			candidates.Sort(delegate(CSBattleUnit a, CSBattleUnit b)
			{
				double attrA = a.LuaData.GetUnitAttr(param1);
				double attrB = b.LuaData.GetUnitAttr(param1);
				if (attrA > attrB)
				{
					return 1;
				}
				if (attrA < attrB)
				{
					return -1;
				}
				return 0;
			});
			outPos = candidates[0].GetCurPos();
			return candidates[0];
		}

		/// <summary>
		/// Returns the current target but moves the aim to one of three probes set at the target's
		/// distance from the attacker. Probe 0 points straight at the target; the other two are
		/// turned +40.0 and -40.0. The probe with the most units in a circle of radius param1 wins.
		/// </summary>
		private static CSBattleUnit SelectTargetEnemyMaximum(ref CSPoint2D outPos, ref CSPoint2D outDir, int targetFilter, int filterAnd, int targetFilter2, CSBattleUnit attacker, int param1, int param2, int param3, int param4, int skillid)
		{
			int cellFilter1;
			int cellFilter2;
			CSSkillTargetProc.TargetFilterToFilterInCellPartition(targetFilter, (int)attacker.LuaData.GetUnitAttr(52), out cellFilter1, out cellFilter2);
			CSBattleUnit curtarget = attacker.GetCurtarget();
			// Without a current target nothing is probed and null is returned.
			if (curtarget == null)
			{
				return null;
			}
			// Only targetFilter2 is applied to the current target here; TargetSelectable and
			// SkillSelectable are not checked.
			if (!CSSkillTargetProc.TargetFilterAgainWithParamAttacker(attacker, curtarget, targetFilter2))
			{
				return null;
			}
			CSPoint2D targetPos = curtarget.GetCurPos();
			CSPoint2D selfPos = attacker.GetCurPos();
			CSPoint2D dir = targetPos - selfPos;
			// The distance is measured before Normalize, so every probe lies on the circle around
			// the attacker that passes through the target.
			double distance = dir.Length();
			dir.Normalize();
			double range = attacker.LuaData.GetUnitAttr(53);
			// Probe 0 is the direct direction. Probes 1 and 2 are that direction passed through
			// CSPoint2D.Rotate with 40.0 and -40.0.
			CSPoint2D[] points = new CSPoint2D[]
			{
				dir,
				CSPoint2D.Rotate(dir, 40.0),
				CSPoint2D.Rotate(dir, -40.0)
			};
			for (int i = 0; i < points.Length; i++)
			{
				points[i].Normalize();
				// Example: attacker at (0,0) and target at (100,0) put probe 0 at (100,0), with
				// the other two on the same radius-100 circle on either side.
				points[i] = points[i] * distance + selfPos;
			}
			int maxCount = 0;
			// outPos defaults to the direct probe, so if every count is zero the aim stays on the
			// target's position.
			outPos = points[0];
			for (int j = 0; j < 3; j++)
			{
				int[] unitIds = CSBattleUnitArrayPool.AllocIntArrSkill();
				// The counts are raw partition hits for the cell filters; they are not run through
				// TargetSelectable or targetFilter2. A fresh pooled array is taken on each
				// iteration.
				int unitCount = attacker.mgr.cellpartition.GetUnitInCircle(points[j].x, points[j].y, (double)param1, ref unitIds, cellFilter1, cellFilter2, filterAnd);
				// The comparison is strictly greater, so a tie keeps the earlier probe: the direct
				// line first, then the +40.0 side.
				if (unitCount > maxCount)
				{
					maxCount = unitCount;
					outPos = points[j];
				}
			}
			return curtarget;
		}

		/// <summary>
		/// Splits the area around the attacker into four sectors of 90.0, each with radius from
		/// attribute 53, facing +x, -y, +y and -x. It returns an eligible unit from the sector with
		/// the largest raw unit count and aims at that unit.
		/// </summary>
		private static CSBattleUnit SelectTargetObjEnemyMaximum(ref CSPoint2D outPos, ref CSPoint2D outDir, int targetFilter, int filterAnd, int targetFilter2, CSBattleUnit attacker, int param1, int param2, int param3, int param4, int skillid)
		{
			int cellFilter1;
			int cellFilter2;
			CSSkillTargetProc.TargetFilterToFilterInCellPartition(targetFilter, (int)attacker.LuaData.GetUnitAttr(52), out cellFilter1, out cellFilter2);
			CSPoint2D curPos = attacker.GetCurPos();
			double range = attacker.LuaData.GetUnitAttr(53);
			CSPoint2D[] offsets = new CSPoint2D[]
			{
				new CSPoint2D(range, 0.0),
				new CSPoint2D(0.0, -range),
				new CSPoint2D(0.0, range),
				new CSPoint2D(-range, 0.0)
			};
			int maxCount = 0;
			CSBattleUnit result = null;
			for (int i = 0; i < 4; i++)
			{
				// sectorPoint gives the sector's facing: the attacker's position plus a
				// range-length step along one axis. Example: attacker (10,10) with range 50 makes
				// the first sector point at (60,10).
				CSPoint2D sectorPoint = curPos + offsets[i];
				int[] unitIds = CSBattleUnitArrayPool.AllocIntArrSkill();
				int unitCount = attacker.mgr.cellpartition.GetUnitInSector(curPos.x, curPos.y, range, sectorPoint.x, sectorPoint.y, 90.0, ref unitIds, cellFilter1, cellFilter2, filterAnd);
				// Only a strictly higher count is considered, so ties keep the earlier sector in
				// the order +x, -y, +y, -x. maxCount is raised before the scan, so if this sector
				// holds no eligible unit, result keeps what an earlier sector supplied.
				if (unitCount > maxCount)
				{
					maxCount = unitCount;
					// Within the winning sector, the first eligible unit in query order is taken,
					// not the nearest one.
					for (int j = 0; j < unitCount; j++)
					{
						CSBattleUnit unit = attacker.mgr.GetUnitByID(unitIds[j]);
						if (unit != null && unitIds[j] != attacker.netID && CSSkillTargetProc.TargetSelectable(unit, false, false) && CSSkillTargetProc.SkillSelectable(attacker, unit) && CSSkillTargetProc.TargetFilterAgainWithParamAttacker(attacker, unit, targetFilter2))
						{
							result = unit;
							break;
						}
					}
				}
			}
			// Null when no sector that raised the count held an eligible unit.
			if (result == null)
			{
				return null;
			}
			outPos = result.GetCurPos();
			return result;
		}

		/// <summary>
		/// Works like SelectTargetAttrLowest but ranks by attribute param1 divided by its maximum,
		/// so units are compared by fraction rather than by absolute value.
		/// </summary>
		private static CSBattleUnit SelectTargetAttrRatioLowest(ref CSPoint2D outPos, ref CSPoint2D outDir, int targetFilter, int filterAnd, int targetFilter2, CSBattleUnit attacker, int param1, int param2, int param3, int param4, int skillid)
		{
			int cellFilter1;
			int cellFilter2;
			CSSkillTargetProc.TargetFilterToFilterInCellPartition(targetFilter, (int)attacker.LuaData.GetUnitAttr(52), out cellFilter1, out cellFilter2);
			CSPoint2D curPos = attacker.GetCurPos();
			double range = attacker.LuaData.GetUnitAttr(53) + CSSkillTargetProc.CalcSkillRangeAdd(attacker) + attacker.LuaData.GetUnitAttr(40);
			int[] unitIds = CSBattleUnitArrayPool.AllocIntArrSkill();
			int unitCount = attacker.mgr.cellpartition.GetUnitInCircle(curPos.x, curPos.y, range, ref unitIds, cellFilter1, cellFilter2, filterAnd);
			List<CSBattleUnit> candidates = CSBattleUnitArrayPool.AllocUnitList();
			for (int i = 0; i < unitCount; i++)
			{
				CSBattleUnit unit = attacker.mgr.GetUnitByID(unitIds[i]);
				if (unit != null && unitIds[i] != attacker.netID && CSSkillTargetProc.TargetSelectable(unit, false, false) && CSSkillTargetProc.SkillSelectable(attacker, unit))
				{
					if (CSSkillTargetProc.TargetFilterAgainWithParamAttacker(attacker, unit, targetFilter2))
					{
						candidates.Add(unit);
					}
				}
			}
			if (candidates.Count <= 0)
			{
				return null;
			}
			candidates.Sort(delegate(CSBattleUnit a, CSBattleUnit b)
			{
				// Example: 30 of 100 (0.3) sorts before 80 of 200 (0.4), even though 80 is the
				// larger absolute value.
				double ratioA = (double)a.LuaData.GetUnitAttr(param1) / (double)a.LuaData.GetUnitAttrMax(param1);
				double ratioB = (double)b.LuaData.GetUnitAttr(param1) / (double)b.LuaData.GetUnitAttrMax(param1);
				if (ratioA > ratioB)
				{
					return 1;
				}
				if (ratioA < ratioB)
				{
					return -1;
				}
				return 0;
			});
			outPos = candidates[0].GetCurPos();
			return candidates[0];
		}

		/// <summary>
		/// Picks a unit to heal in a circle around the attacker. Eligible units need attribute 1
		/// below attribute 4, CanBeHealed, and TargetArmorProp for param1. Units with attribute 54
		/// below 1.0 form a priority group that beats all others; within it, the lowest attribute-1
		/// ratio wins. Otherwise units are ranked by param1 ratio and then by layers of buff
		/// param2.
		/// </summary>
		private static CSBattleUnit SelectTargetToCure(ref CSPoint2D outPos, ref CSPoint2D outDir, int targetFilter, int filterAnd, int targetFilter2, CSBattleUnit attacker, int param1, int param2, int param3, int param4, int skillid)
		{
			int cellFilter1;
			int cellFilter2;
			CSSkillTargetProc.TargetFilterToFilterInCellPartition(targetFilter, (int)attacker.LuaData.GetUnitAttr(52), out cellFilter1, out cellFilter2);
			CSPoint2D curPos = attacker.GetCurPos();
			double range = attacker.LuaData.GetUnitAttr(53) + CSSkillTargetProc.CalcSkillRangeAdd(attacker) + attacker.LuaData.GetUnitAttr(40);
			int[] unitIds = CSBattleUnitArrayPool.AllocIntArrSkill();
			int unitCount = attacker.mgr.cellpartition.GetUnitInCircle(curPos.x, curPos.y, range, ref unitIds, cellFilter1, cellFilter2, filterAnd);
			List<CSBattleUnit> candidates = CSBattleUnitArrayPool.AllocUnitList();
			// A second pooled list holds the priority group; both lists are filled in one pass.
			List<CSBattleUnit> urgentCandidates = CSBattleUnitArrayPool.AllocUnitList();
			for (int i = 0; i < unitCount; i++)
			{
				CSBattleUnit unit = attacker.mgr.GetUnitByID(unitIds[i]);
				if (unit != null && unitIds[i] != attacker.netID && CSSkillTargetProc.TargetSelectable(unit, false, false) && CSSkillTargetProc.SkillSelectable(attacker, unit))
				{
					// The chained ifs act as a single conjunction: a unit failing any of the four
					// tests is dropped entirely, not demoted.
					if (CSSkillTargetProc.TargetFilterAgainWithParamAttacker(attacker, unit, targetFilter2)) if (unit.LuaData.GetUnitAttr(1) < unit.LuaData.GetUnitAttr(4)) if (unit.CanBeHealed()) if (CSSkillTargetProc.TargetArmorProp(unit, param1))
					{
						// Attribute 54 below 1.0 sends the unit to the priority group whatever its
						// other values are.
						if (unit.LuaData.GetUnitAttr(54) < 1.0)
						{
							urgentCandidates.Add(unit);
						}
						else
						{
							candidates.Add(unit);
						}
					}
				}
			}
			if (urgentCandidates.Count > 0)
			{
				// The priority group is ranked on attribute 1 over its maximum, ascending, not on
				// param1. Example: 20/100 (0.2) is chosen over 50/100 (0.5).
				urgentCandidates.Sort(delegate(CSBattleUnit a, CSBattleUnit b)
				{
					double ratioA = (double)a.LuaData.GetUnitAttr(1) / (double)a.LuaData.GetUnitAttrMax(1);
					double ratioB = (double)b.LuaData.GetUnitAttr(1) / (double)b.LuaData.GetUnitAttrMax(1);
					if (ratioA > ratioB)
					{
						return 1;
					}
					if (ratioA < ratioB)
					{
						return -1;
					}
					return 0;
				});
				outPos = urgentCandidates[0].GetCurPos();
				return urgentCandidates[0];
			}
			// Reaching this point means the priority group was empty. An empty normal group then
			// returns null.
			if (candidates.Count <= 0)
			{
				return null;
			}
			candidates.Sort(delegate(CSBattleUnit a, CSBattleUnit b)
			{
				double ratioA = (double)a.LuaData.GetUnitAttr(param1) / (double)a.LuaData.GetUnitAttrMax(param1);
				double ratioB = (double)b.LuaData.GetUnitAttr(param1) / (double)b.LuaData.GetUnitAttrMax(param1);
				if (ratioA > ratioB)
				{
					return 1;
				}
				if (ratioA < ratioB)
				{
					return -1;
				}
				return 0;
			});
			// The buff pass walks the sorted list. The first unit without buff param2 is taken at
			// once; until one appears, the buffed unit with the fewest layers is kept. Example:
			// layers 3, 1, 2 with no unbuffed unit picks the layer-1 unit; layers 3 followed by an
			// unbuffed unit picks the unbuffed one.
			CSBattleUnit best = candidates[0];
			int minLayer = 0;
			for (int j = 0; j < candidates.Count; j++)
			{
				if (!candidates[j].BuffCtrl.HasBuff(param2))
				{
					best = candidates[j];
					break;
				}
				// minLayer == 0 lets the first buffed unit seed the minimum. After that only a
				// strictly lower layer count replaces it, so on a tie the earlier, lower-ratio
				// unit wins.
				if (candidates[j].BuffCtrl.GetBuffLayer(param2) < minLayer || minLayer == 0)
				{
					best = candidates[j];
					minLayer = candidates[j].BuffCtrl.GetBuffLayer(param2);
				}
			}
			outPos = best.GetCurPos();
			return best;
		}

		/// <summary>
		/// Searches a sector ahead of the attacker's movement direction for the lowest-indexed
		/// eligible unit not in StateCtrl state 1. The sector's radius comes from the skill's
		/// configured range and its angle from param1. If nothing is found, it falls back to
		/// TargetLogic.GetTarget(). outDir becomes the unit vector toward the chosen unit.
		/// </summary>
		private static CSBattleUnit SelectTargetShootAutoChg(ref CSPoint2D outPos, ref CSPoint2D outDir, int targetFilter, int filterAnd, int targetFilter2, CSBattleUnit attacker, int param1, int param2, int param3, int param4, int skillid)
		{
			int cellFilter1;
			int cellFilter2;
			CSSkillTargetProc.TargetFilterToFilterInCellPartition(targetFilter, (int)attacker.LuaData.GetUnitAttr(52), out cellFilter1, out cellFilter2);
			CSPoint2D curPos = attacker.GetCurPos();
			double range = CSCGameDB.GetInstance().GetSkillSDesc(skillid).range;
			int[] unitIds = CSBattleUnitArrayPool.AllocIntArrSkill();
			CSPoint2D curDir = attacker.Movement.curDir;
			// curDir is used as Movement stores it, so the sector point lies a full range away
			// only if that vector has unit length.
			CSPoint2D sectorPoint = curPos + curDir * range;
			int unitCount = attacker.mgr.cellpartition.GetUnitInSector(curPos.x, curPos.y, range, sectorPoint.x, sectorPoint.y, (double)param1, ref unitIds, cellFilter1, cellFilter2, filterAnd);
			CSBattleUnit result = null;
			// The loop runs backwards and keeps overwriting result, so the last assignment is the
			// lowest passing index. With matches at indices 4 and 1, index 1 wins.
			for (int i = unitCount - 1; i >= 0; i--)
			{
				CSBattleUnit unit = attacker.mgr.GetUnitByID(unitIds[i]);
				// The attacker is not excluded by netID here; whether it can be returned depends
				// on the remaining filters and the partition query.
				if (unit != null && CSSkillTargetProc.TargetSelectable(unit, false, false) && CSSkillTargetProc.SkillSelectable(attacker, unit) && CSSkillTargetProc.TargetFilterAgainWithParamAttacker(attacker, unit, targetFilter2) && !unit.StateCtrl.HasState(1))
				{
					result = unit;
				}
			}
			if (result == null)
			{
				// The fallback target is not run through any of the checks above.
				result = attacker.TargetLogic.GetTarget();
			}
			// With no sector unit and no fallback target, null is returned and outPos and outDir
			// stay unchanged.
			if (result != null)
			{
				// The position is read from Movement.pos here rather than through GetCurPos.
				outPos.x = result.Movement.pos.x;
				outPos.y = result.Movement.pos.y;
				CSPoint2D offset = outPos - curPos;
				outDir.x = offset.x;
				outDir.y = offset.y;
				outDir.Normalize();
			}
			return result;
		}

		/// <summary>
		/// Repeats SelectTargetToCure step for step: the circle search, the attribute-54 priority
		/// group ranked by attribute-1 ratio, then param1-ratio ranking with the param2 buff-layer
		/// pass. A change to one of the two copies does not reach the other.
		/// </summary>
		private static CSBattleUnit SelectTargetCageToCure(ref CSPoint2D outPos, ref CSPoint2D outDir, int targetFilter, int filterAnd, int targetFilter2, CSBattleUnit attacker, int param1, int param2, int param3, int param4, int skillid)
		{
			int cellFilter1;
			int cellFilter2;
			CSSkillTargetProc.TargetFilterToFilterInCellPartition(targetFilter, (int)attacker.LuaData.GetUnitAttr(52), out cellFilter1, out cellFilter2);
			CSPoint2D curPos = attacker.GetCurPos();
			double range = attacker.LuaData.GetUnitAttr(53) + CSSkillTargetProc.CalcSkillRangeAdd(attacker) + attacker.LuaData.GetUnitAttr(40);
			int[] unitIds = CSBattleUnitArrayPool.AllocIntArrSkill();
			int unitCount = attacker.mgr.cellpartition.GetUnitInCircle(curPos.x, curPos.y, range, ref unitIds, cellFilter1, cellFilter2, filterAnd);
			List<CSBattleUnit> candidates = CSBattleUnitArrayPool.AllocUnitList();
			List<CSBattleUnit> urgentCandidates = CSBattleUnitArrayPool.AllocUnitList();
			for (int u = 0; u < unitCount; u++)
			{
				CSBattleUnit unit = attacker.mgr.GetUnitByID(unitIds[u]);
				if (unit != null && unitIds[u] != attacker.netID && CSSkillTargetProc.TargetSelectable(unit, false, false) && CSSkillTargetProc.SkillSelectable(attacker, unit))
				{
					// As in SelectTargetToCure, all four tests must pass for a unit to be
					// considered at all.
					if (CSSkillTargetProc.TargetFilterAgainWithParamAttacker(attacker, unit, targetFilter2)) if (unit.LuaData.GetUnitAttr(1) < unit.LuaData.GetUnitAttr(4)) if (unit.CanBeHealed()) if (CSSkillTargetProc.TargetArmorProp(unit, param1))
					{
						if (unit.LuaData.GetUnitAttr(54) < 1.0)
						{
							urgentCandidates.Add(unit);
						}
						else
						{
							candidates.Add(unit);
						}
					}
				}
			}
			if (urgentCandidates.Count > 0)
			{
				urgentCandidates.Sort(delegate(CSBattleUnit a, CSBattleUnit b)
				{
					double ratioA = (double)a.LuaData.GetUnitAttr(1) / (double)a.LuaData.GetUnitAttrMax(1);
					double ratioB = (double)b.LuaData.GetUnitAttr(1) / (double)b.LuaData.GetUnitAttrMax(1);
					if (ratioA > ratioB)
					{
						return 1;
					}
					if (ratioA < ratioB)
					{
						return -1;
					}
					return 0;
				});
				outPos = urgentCandidates[0].GetCurPos();
				return urgentCandidates[0];
			}
			if (candidates.Count <= 0)
			{
				return null;
			}
			candidates.Sort(delegate(CSBattleUnit a, CSBattleUnit b)
			{
				double ratioA = (double)a.LuaData.GetUnitAttr(param1) / (double)a.LuaData.GetUnitAttrMax(param1);
				double ratioB = (double)b.LuaData.GetUnitAttr(param1) / (double)b.LuaData.GetUnitAttrMax(param1);
				if (ratioA > ratioB)
				{
					return 1;
				}
				if (ratioA < ratioB)
				{
					return -1;
				}
				return 0;
			});
			// Runs the same param2 buff-layer pass as SelectTargetToCure: the first unbuffed unit
			// in sorted order wins, otherwise the one with the fewest layers.
			CSBattleUnit best = candidates[0];
			int minLayer = 0;
			for (int i = 0; i < candidates.Count; i++)
			{
				if (!candidates[i].BuffCtrl.HasBuff(param2))
				{
					best = candidates[i];
					break;
				}
				if (candidates[i].BuffCtrl.GetBuffLayer(param2) < minLayer || minLayer == 0)
				{
					best = candidates[i];
					minLayer = candidates[i].BuffCtrl.GetBuffLayer(param2);
				}
			}
			outPos = best.GetCurPos();
			return best;
		}

		/// <summary>
		/// Considers only the first entry of the attacker's multi-target list. If that entry fails
		/// any check, null is returned without trying later entries.
		/// </summary>
		private static CSBattleUnit SelectTargetAIMultiTarget(ref CSPoint2D outPos, ref CSPoint2D outDir, int targetFilter, int filterAnd, int targetFilter2, CSBattleUnit attacker, int param1, int param2, int param3, int param4, int skillid)
		{
			List<CSBattleUnit> multTargets = attacker.MultTargetsLogic.GetMultTargets();
			// An empty list returns null before any indexing.
			if (multTargets.Count == 0)
			{
				return null;
			}
			CSBattleUnit target = multTargets[0];
			if (target == null || !CSSkillTargetProc.TargetSelectable(target, false, false) || !CSSkillTargetProc.SkillSelectable(attacker, target) || !CSSkillTargetProc.TargetFilterAgainWithParamAttacker(attacker, target, targetFilter2))
			{
				return null;
			}
			outPos = target.GetCurPos();
			return target;
		}

		/// <summary>
		/// Picks one entry of the multi-target list by param1 modulo the list length, so raising
		/// param1 step by step cycles through the list. Example: param1 5 with 3 entries selects
		/// index 2.
		/// </summary>
		private static CSBattleUnit SelectTargetAIMultiTargetTurn(ref CSPoint2D outPos, ref CSPoint2D outDir, int targetFilter, int filterAnd, int targetFilter2, CSBattleUnit attacker, int param1, int param2, int param3, int param4, int skillid)
		{
			List<CSBattleUnit> multTargets = attacker.MultTargetsLogic.GetMultTargets();
			if (multTargets.Count == 0)
			{
				return null;
			}
			int index = param1 % multTargets.Count;
			CSBattleUnit target = multTargets[index];
			// A failing entry returns null; no other entry is tried.
			if (target == null || !CSSkillTargetProc.TargetSelectable(target, false, false) || !CSSkillTargetProc.SkillSelectable(attacker, target) || !CSSkillTargetProc.TargetFilterAgainWithParamAttacker(attacker, target, targetFilter2))
			{
				return null;
			}
			outPos = target.GetCurPos();
			return target;
		}

		/// <summary>
		/// Runs the common circle search and returns the first eligible unit in partition order. No
		/// ranking is applied, and param1 through param4 are not read.
		/// </summary>
		private static CSBattleUnit SelectTargetShieldLowest(ref CSPoint2D outPos, ref CSPoint2D outDir, int targetFilter, int filterAnd, int targetFilter2, CSBattleUnit attacker, int param1, int param2, int param3, int param4, int skillid)
		{
			int cellFilter1;
			int cellFilter2;
			CSSkillTargetProc.TargetFilterToFilterInCellPartition(targetFilter, (int)attacker.LuaData.GetUnitAttr(52), out cellFilter1, out cellFilter2);
			CSPoint2D curPos = attacker.GetCurPos();
			double range = attacker.LuaData.GetUnitAttr(53) + CSSkillTargetProc.CalcSkillRangeAdd(attacker) + attacker.LuaData.GetUnitAttr(40);
			int[] unitIds = CSBattleUnitArrayPool.AllocIntArrSkill();
			int unitCount = attacker.mgr.cellpartition.GetUnitInCircle(curPos.x, curPos.y, range, ref unitIds, cellFilter1, cellFilter2, filterAnd);
			List<CSBattleUnit> candidates = CSBattleUnitArrayPool.AllocUnitList();
			for (int i = 0; i < unitCount; i++)
			{
				CSBattleUnit unit = attacker.mgr.GetUnitByID(unitIds[i]);
				if (unit != null && unitIds[i] != attacker.netID && CSSkillTargetProc.TargetSelectable(unit, false, false) && CSSkillTargetProc.SkillSelectable(attacker, unit))
				{
					if (CSSkillTargetProc.TargetFilterAgainWithParamAttacker(attacker, unit, targetFilter2))
					{
						candidates.Add(unit);
					}
				}
			}
			if (candidates.Count <= 0)
			{
				return null;
			}
			outPos = candidates[0].GetCurPos();
			return candidates[0];
		}

		/// <summary>
		/// Runs a circle search with radius skill range + param1 + CalcSkillRangeAdd + attribute
		/// 40, skipping units where GetBool(9) is true. A match whose attribute 52 is not 4.0 ends
		/// the search at once. Matches with attribute 52 equal to 4.0 are returned only when
		/// nothing else is found, and then the last such match wins.
		/// </summary>
		private static CSBattleUnit SelectTargetFilterInRange(ref CSPoint2D outPos, ref CSPoint2D outDir, int targetFilter, int filterAnd, int targetFilter2, CSBattleUnit attacker, int param1, int param2, int param3, int param4, int skillid)
		{
			int cellFilter1;
			int cellFilter2;
			CSSkillTargetProc.TargetFilterToFilterInCellPartition(targetFilter, (int)attacker.LuaData.GetUnitAttr(52), out cellFilter1, out cellFilter2);
			CSPoint2D curPos = attacker.GetCurPos();
			CSCSkillSDesc skillSDesc = CSCGameDB.GetInstance().GetSkillSDesc(skillid);
			// Example: skill range 250, param1 50, range add 0 and attribute 40 at 10 give a
			// radius of 310.
			double range = skillSDesc.range + (double)param1 + CSSkillTargetProc.CalcSkillRangeAdd(attacker) + attacker.LuaData.GetUnitAttr(40);
			int[] unitIds = CSBattleUnitArrayPool.AllocIntArrSkill();
			int unitCount = attacker.mgr.cellpartition.GetUnitInCircle(curPos.x, curPos.y, range, ref unitIds, cellFilter1, cellFilter2, filterAnd);
			CSBattleUnit result = null;
			List<CSBattleUnit> candidates = CSBattleUnitArrayPool.AllocUnitList();
			for (int i = 0; i < unitCount; i++)
			{
				CSBattleUnit unit = attacker.mgr.GetUnitByID(unitIds[i]);
				// Unlike the other candidate loops built on GetUnitInCircle, there is no netID
				// check, so the attacker is screened only by the remaining tests.
				if (unit != null && CSSkillTargetProc.TargetSelectable(unit, false, false) && CSSkillTargetProc.SkillSelectable(attacker, unit))
				{
					if (CSSkillTargetProc.TargetFilterAgainWithParamAttacker(attacker, unit, targetFilter2))
					{
						if (!unit.GetBool(9))
						{
							result = unit;
							// Example: matches in the order A(4.0), B(4.0), C(1.0) return C;
							// A(4.0) and B(4.0) alone return B.
							if (unit.LuaData.GetUnitAttr(52) != 4.0)
							{
								break;
							}
						}
					}
				}
			}
			if (result == null)
			{
				return null;
			}
			outPos = result.GetCurPos();
			return result;
		}

		/// <summary>
		/// Runs the common circle search, drops units that already carry buff param1, and returns
		/// the first remaining unit in partition order without ranking.
		/// </summary>
		private static CSBattleUnit SelectTargetShieldHighest(ref CSPoint2D outPos, ref CSPoint2D outDir, int targetFilter, int filterAnd, int targetFilter2, CSBattleUnit attacker, int param1, int param2, int param3, int param4, int skillid)
		{
			int cellFilter1;
			int cellFilter2;
			CSSkillTargetProc.TargetFilterToFilterInCellPartition(targetFilter, (int)attacker.LuaData.GetUnitAttr(52), out cellFilter1, out cellFilter2);
			CSPoint2D curPos = attacker.GetCurPos();
			double range = attacker.LuaData.GetUnitAttr(53) + CSSkillTargetProc.CalcSkillRangeAdd(attacker) + attacker.LuaData.GetUnitAttr(40);
			int[] unitIds = CSBattleUnitArrayPool.AllocIntArrSkill();
			int unitCount = attacker.mgr.cellpartition.GetUnitInCircle(curPos.x, curPos.y, range, ref unitIds, cellFilter1, cellFilter2, filterAnd);
			List<CSBattleUnit> candidates = CSBattleUnitArrayPool.AllocUnitList();
			for (int i = 0; i < unitCount; i++)
			{
				CSBattleUnit unit = attacker.mgr.GetUnitByID(unitIds[i]);
				if (unit != null && unitIds[i] != attacker.netID && CSSkillTargetProc.TargetSelectable(unit, false, false) && CSSkillTargetProc.SkillSelectable(attacker, unit))
				{
					if (CSSkillTargetProc.TargetFilterAgainWithParamAttacker(attacker, unit, targetFilter2))
					{
						if (!unit.BuffCtrl.HasBuff(param1))
						{
							candidates.Add(unit);
						}
					}
				}
			}
			if (candidates.Count <= 0)
			{
				return null;
			}
			outPos = candidates[0].GetCurPos();
			return candidates[0];
		}

		/// <summary>
		/// Runs a circle search with radius param2 + CalcSkillRangeAdd + attribute 40 and ranks the
		/// units by attribute param1, highest first. The buff-layer pass on param3 then picks the
		/// highest unit lacking that buff. If every unit has the buff, it picks the one with the
		/// fewest layers.
		/// </summary>
		private static CSBattleUnit SelectTargetAttrHighest(ref CSPoint2D outPos, ref CSPoint2D outDir, int targetFilter, int filterAnd, int targetFilter2, CSBattleUnit attacker, int param1, int param2, int param3, int param4, int skillid)
		{
			int cellFilter1;
			int cellFilter2;
			CSSkillTargetProc.TargetFilterToFilterInCellPartition(targetFilter, (int)attacker.LuaData.GetUnitAttr(52), out cellFilter1, out cellFilter2);
			CSPoint2D curPos = attacker.GetCurPos();
			double range = (double)param2 + CSSkillTargetProc.CalcSkillRangeAdd(attacker) + attacker.LuaData.GetUnitAttr(40);
			int[] unitIds = CSBattleUnitArrayPool.AllocIntArrSkill();
			int unitCount = attacker.mgr.cellpartition.GetUnitInCircle(curPos.x, curPos.y, range, ref unitIds, cellFilter1, cellFilter2, filterAnd);
			List<CSBattleUnit> candidates = CSBattleUnitArrayPool.AllocUnitList();
			for (int i = 0; i < unitCount; i++)
			{
				CSBattleUnit unit = attacker.mgr.GetUnitByID(unitIds[i]);
				if (unit != null && unitIds[i] != attacker.netID && CSSkillTargetProc.TargetSelectable(unit, false, false) && CSSkillTargetProc.SkillSelectable(attacker, unit))
				{
					if (CSSkillTargetProc.TargetFilterAgainWithParamAttacker(attacker, unit, targetFilter2))
					{
						candidates.Add(unit);
					}
				}
			}
			if (candidates.Count <= 0)
			{
				return null;
			}
			// The comparer is descending: it returns -1 when a is larger, so candidates[0] holds
			// the highest param1 value.
			candidates.Sort(delegate(CSBattleUnit a, CSBattleUnit b)
			{
				double attrA = a.LuaData.GetUnitAttr(param1);
				double attrB = b.LuaData.GetUnitAttr(param1);
				if (attrA > attrB)
				{
					return -1;
				}
				if (attrA < attrB)
				{
					return 1;
				}
				return 0;
			});
			// Example: sorted A (2 layers), B (no buff), C (1 layer) returns B, because the scan
			// stops at the first unbuffed unit.
			CSBattleUnit best = candidates[0];
			int minLayer = 0;
			for (int j = 0; j < candidates.Count; j++)
			{
				if (!candidates[j].BuffCtrl.HasBuff(param3))
				{
					best = candidates[j];
					break;
				}
				if (candidates[j].BuffCtrl.GetBuffLayer(param3) < minLayer || minLayer == 0)
				{
					best = candidates[j];
					minLayer = candidates[j].BuffCtrl.GetBuffLayer(param3);
				}
			}
			outPos = best.GetCurPos();
			return best;
		}

		/// <summary>
		/// Returns the first entry of the multi-target list whose AttrContainer value 70 is 0.0 and
		/// which passes targetFilter2, TargetSelectable and SkillSelectable. Unlike
		/// SelectTargetAIMultiTarget, a failing early entry does not end the search.
		/// </summary>
		private static CSBattleUnit SelectTargetSelectedMultiTargets(ref CSPoint2D outPos, ref CSPoint2D outDir, int targetFilter, int filterAnd, int targetFilter2, CSBattleUnit attacker, int param1, int param2, int param3, int param4, int skillid)
		{
			List<CSBattleUnit> candidates = CSBattleUnitArrayPool.AllocUnitList();
			List<CSBattleUnit> multTargets = attacker.MultTargetsLogic.GetMultTargets();
			for (int i = 0; i < multTargets.Count; i++)
			{
				CSBattleUnit target = multTargets[i];
				// AttrContainer is null-checked before GetVal(70) is read.
				if (target != null && target.AttrContainer != null && target.AttrContainer.GetVal(70) == 0.0 && CSSkillTargetProc.TargetFilterAgainWithParamAttacker(attacker, target, targetFilter2) && CSSkillTargetProc.TargetSelectable(target, false, false))
				{
					if (CSSkillTargetProc.SkillSelectable(attacker, target))
					{
						candidates.Add(target);
					}
				}
			}
			if (candidates.Count > 0)
			{
				CSPoint2D curPos = candidates[0].GetCurPos();
				outPos.x = curPos.x;
				outPos.y = curPos.y;
				return candidates[0];
			}
			return null;
		}

		/// <summary>
		/// Validates the current target exactly as SelectTargetAuto does, but aims at
		/// CSPoint2D.MidPoint of the target's and the attacker's positions.
		/// </summary>
		private static CSBattleUnit SelectTargetMidMeAndTarget(ref CSPoint2D outPos, ref CSPoint2D outDir, int targetFilter, int filterAnd, int targetFilter2, CSBattleUnit attacker, int param1, int param2, int param3, int param4, int skillid)
		{
			CSBattleUnit curTarget = attacker.GetCurTarget();
			if (!CSSkillTargetProc.TargetSelectable(curTarget, false, false) || !CSSkillTargetProc.SkillSelectable(attacker, curTarget) || curTarget.LuaData.HasState(1))
			{
				return null;
			}
			if (!CSSkillTargetProc.TargetProp(curTarget, targetFilter, attacker, filterAnd))
			{
				return null;
			}
			if (!CSSkillTargetProc.TargetFilterAgainWithParamAttacker(attacker, curTarget, targetFilter2))
			{
				return null;
			}
			outPos = CSPoint2D.MidPoint(curTarget.GetCurPos(), attacker.GetCurPos());
			return curTarget;
		}

		/// <summary>
		/// Runs the common circle search with no sort, then the buff-layer pass on buff param2 in
		/// partition order. It takes the first candidate without that buff, or failing that the one
		/// with the fewest layers.
		/// </summary>
		private static CSBattleUnit SelectTargetMarkCountLowest(ref CSPoint2D outPos, ref CSPoint2D outDir, int targetFilter, int filterAnd, int targetFilter2, CSBattleUnit attacker, int param1, int param2, int param3, int param4, int skillid)
		{
			int cellFilter1;
			int cellFilter2;
			CSSkillTargetProc.TargetFilterToFilterInCellPartition(targetFilter, (int)attacker.LuaData.GetUnitAttr(52), out cellFilter1, out cellFilter2);
			CSPoint2D curPos = attacker.GetCurPos();
			double range = attacker.LuaData.GetUnitAttr(53) + CSSkillTargetProc.CalcSkillRangeAdd(attacker) + attacker.LuaData.GetUnitAttr(40);
			int[] unitIds = CSBattleUnitArrayPool.AllocIntArrSkill();
			int unitCount = attacker.mgr.cellpartition.GetUnitInCircle(curPos.x, curPos.y, range, ref unitIds, cellFilter1, cellFilter2, filterAnd);
			List<CSBattleUnit> candidates = CSBattleUnitArrayPool.AllocUnitList();
			for (int i = 0; i < unitCount; i++)
			{
				CSBattleUnit unit = attacker.mgr.GetUnitByID(unitIds[i]);
				if (unit != null && unitIds[i] != attacker.netID && CSSkillTargetProc.TargetSelectable(unit, false, false) && CSSkillTargetProc.SkillSelectable(attacker, unit))
				{
					if (CSSkillTargetProc.TargetFilterAgainWithParamAttacker(attacker, unit, targetFilter2))
					{
						candidates.Add(unit);
					}
				}
			}
			if (candidates.Count <= 0)
			{
				return null;
			}
			CSBattleUnit best = candidates[0];
			int minLayer = 0;
			for (int j = 0; j < candidates.Count; j++)
			{
				if (!candidates[j].BuffCtrl.HasBuff(param2))
				{
					best = candidates[j];
					break;
				}
				if (candidates[j].BuffCtrl.GetBuffLayer(param2) < minLayer || minLayer == 0)
				{
					best = candidates[j];
					minLayer = candidates[j].BuffCtrl.GetBuffLayer(param2);
				}
			}
			outPos = best.GetCurPos();
			return best;
		}

		/// <summary>
		/// Runs the common circle search, then picks the candidate furthest along the x axis for
		/// the attacker's camp: the greatest x for camp 1 and the smallest x for camp 2. Example: x
		/// values 10, 40, 25 give 40 for camp 1 and 10 for camp 2.
		/// </summary>
		private static CSBattleUnit SelectTargetMostFowaedInRange(ref CSPoint2D outPos, ref CSPoint2D outDir, int targetFilter, int filterAnd, int targetFilter2, CSBattleUnit attacker, int param1, int param2, int param3, int param4, int skillid)
		{
			int cellFilter1;
			int cellFilter2;
			CSSkillTargetProc.TargetFilterToFilterInCellPartition(targetFilter, (int)attacker.LuaData.GetUnitAttr(52), out cellFilter1, out cellFilter2);
			CSPoint2D curPos = attacker.GetCurPos();
			double range = attacker.LuaData.GetUnitAttr(53) + CSSkillTargetProc.CalcSkillRangeAdd(attacker) + attacker.LuaData.GetUnitAttr(40);
			int[] unitIds = CSBattleUnitArrayPool.AllocIntArrSkill();
			int unitCount = attacker.mgr.cellpartition.GetUnitInCircle(curPos.x, curPos.y, range, ref unitIds, cellFilter1, cellFilter2, filterAnd);
			List<CSBattleUnit> candidates = CSBattleUnitArrayPool.AllocUnitList();
			for (int i = 0; i < unitCount; i++)
			{
				CSBattleUnit unit = attacker.mgr.GetUnitByID(unitIds[i]);
				if (unit != null && unitIds[i] != attacker.netID && CSSkillTargetProc.TargetSelectable(unit, false, false) && CSSkillTargetProc.SkillSelectable(attacker, unit))
				{
					if (CSSkillTargetProc.TargetFilterAgainWithParamAttacker(attacker, unit, targetFilter2))
					{
						candidates.Add(unit);
					}
				}
			}
			if (candidates.Count <= 0)
			{
				return null;
			}
			CSBattleUnit best = candidates[0];
			CSPoint2D bestPos = best.GetCurPos();
			// Any other camp value matches neither branch, so the first candidate is returned.
			int camp = (int)attacker.LuaData.GetUnitAttr(52);
			for (int j = 0; j < candidates.Count; j++)
			{
				if (camp == 1)
				{
					// The comparisons are strict, so the earlier unit is kept on equal x.
					if (candidates[j].GetCurPosX() > bestPos.x)
					{
						best = candidates[j];
						bestPos = candidates[j].GetCurPos();
					}
				}
				if (camp == 2)
				{
					if (candidates[j].GetCurPosX() < bestPos.x)
					{
						best = candidates[j];
						bestPos = candidates[j].GetCurPos();
					}
				}
			}
			outPos = bestPos;
			return best;
		}

		/// <summary>
		/// Ranks circle-search candidates by attribute param1, highest first. When param4 is
		/// positive and some units lack buff param3, it picks randomly among the top units without
		/// that buff. Otherwise it falls back to the same buff-layer pass as
		/// SelectTargetAttrHighest.
		/// </summary>
		private static CSBattleUnit SelectTargetAttrHighestRandom(ref CSPoint2D outPos, ref CSPoint2D outDir, int targetFilter, int filterAnd, int targetFilter2, CSBattleUnit attacker, int param1, int param2, int param3, int param4, int skillid)
		{
			int cellFilter1;
			int cellFilter2;
			CSSkillTargetProc.TargetFilterToFilterInCellPartition(targetFilter, (int)attacker.LuaData.GetUnitAttr(52), out cellFilter1, out cellFilter2);
			CSPoint2D curPos = attacker.GetCurPos();
			double range = attacker.LuaData.GetUnitAttr(53) + CSSkillTargetProc.CalcSkillRangeAdd(attacker) + attacker.LuaData.GetUnitAttr(40);
			int[] unitIds = CSBattleUnitArrayPool.AllocIntArrSkill();
			int unitCount = attacker.mgr.cellpartition.GetUnitInCircle(curPos.x, curPos.y, range, ref unitIds, cellFilter1, cellFilter2, filterAnd);
			List<CSBattleUnit> candidates = CSBattleUnitArrayPool.AllocUnitList();
			for (int i = 0; i < unitCount; i++)
			{
				CSBattleUnit unit = attacker.mgr.GetUnitByID(unitIds[i]);
				if (unit != null && unitIds[i] != attacker.netID && CSSkillTargetProc.TargetSelectable(unit, false, false) && CSSkillTargetProc.SkillSelectable(attacker, unit))
				{
					if (CSSkillTargetProc.TargetFilterAgainWithParamAttacker(attacker, unit, targetFilter2))
					{
						candidates.Add(unit);
					}
				}
			}
			if (candidates.Count <= 0)
			{
				return null;
			}
			candidates.Sort(delegate(CSBattleUnit a, CSBattleUnit b)
			{
				double attrA = a.LuaData.GetUnitAttr(param1);
				double attrB = b.LuaData.GetUnitAttr(param1);
				if (attrA > attrB)
				{
					return -1;
				}
				if (attrA < attrB)
				{
					return 1;
				}
				return 0;
			});
			CSBattleUnit best = candidates[0];
			// unbuffed keeps the descending order because it is filled from the sorted list.
			List<CSBattleUnit> unbuffed = CSBattleUnitArrayPool.AllocUnitList();
			for (int j = 0; j < candidates.Count; j++)
			{
				if (!candidates[j].BuffCtrl.HasBuff(param3))
				{
					unbuffed.Add(candidates[j]);
				}
			}
			// The layer pass runs when no candidate lacks buff param3, or when param4 is zero or
			// negative.
			if (unbuffed.Count <= 0 || param4 <= 0)
			{
				int minLayer = 0;
				for (int k = 0; k < candidates.Count; k++)
				{
					if (!candidates[k].BuffCtrl.HasBuff(param3))
					{
						best = candidates[k];
						break;
					}
					if (candidates[k].BuffCtrl.GetBuffLayer(param3) < minLayer || minLayer == 0)
					{
						best = candidates[k];
						minLayer = candidates[k].BuffCtrl.GetBuffLayer(param3);
					}
				}
			}
			else
			{
				// param4 caps how deep into the ranking the pick may reach, and the list length
				// caps it too. Example: 5 unbuffed units with param4 2 give maxIndex 2; 2 units
				// with param4 5 give maxIndex 1.
				int maxIndex = Math.Min(unbuffed.Count - 1, param4);
				// The draw uses the attacker's own csRamdom, so the result follows that
				// generator's state. Whether maxIndex itself can be drawn depends on Get's bounds.
				int index = attacker.csRamdom.Get(0, maxIndex);
				best = unbuffed[index];
			}
			outPos = best.GetCurPos();
			return best;
		}

		/// <summary>
		/// Slot 22 only logs an error and returns null; outPos and outDir stay as the caller passed
		/// them.
		/// </summary>
		private static CSBattleUnit SelectTargetHSClientPoint(ref CSPoint2D outPos, ref CSPoint2D outDir, int targetFilter, int filterAnd, int targetFilter2, CSBattleUnit attacker, int param1, int param2, int param3, int param4, int skillid)
		{
			GSELogBase.LogErr("targeting method is deparected");
			return null;
		}

		/// <summary>
		/// Prefers a unit whose unit description has anti_invisiblity above 0. It checks the
		/// current target first, then the first such unit in a circle of radius param1 +
		/// CalcSkillRangeAdd + attribute 40. If none qualifies, it returns a fallback: the current
		/// target when it passed the first checks, otherwise the first eligible circle unit with
		/// GetBool(9) false.
		/// </summary>
		private static CSBattleUnit SelectTargetAntiVisible(ref CSPoint2D outPos, ref CSPoint2D outDir, int targetFilter, int filterAnd, int targetFilter2, CSBattleUnit attacker, int param1, int param2, int param3, int param4, int skillid)
		{
			CSBattleUnit target = attacker.GetCurTarget();
			if (target == null)
			{
				return null;
			}
			// The current target is checked for state 1, TargetSelectable, TargetProp and
			// targetFilter2, but not for SkillSelectable.
			if (!target.LuaData.HasState(1) && CSSkillTargetProc.TargetSelectable(target, false, false) && CSSkillTargetProc.TargetProp(target, targetFilter, attacker, filterAnd) && CSSkillTargetProc.TargetFilterAgainWithParamAttacker(attacker, target, targetFilter2))
			{
				// A target that passed the checks above stays as the fallback even when GetBool(9)
				// is true or it lacks anti_invisiblity, because only the else branch clears it.
				if (!target.GetBool(9))
				{
					CSCUnitSDesc unitSDesc = CSCGameDB.GetInstance().GetUnitSDesc(target.resID);
					if (unitSDesc != null && unitSDesc.anti_invisiblity > 0)
					{
						outPos = target.GetCurPos();
						return target;
					}
				}
			}
			else
			{
				// Clearing the target lets the circle scan supply the fallback instead.
				target = null;
			}
			int cellFilter1;
			int cellFilter2;
			CSSkillTargetProc.TargetFilterToFilterInCellPartition(targetFilter, (int)attacker.LuaData.GetUnitAttr(52), out cellFilter1, out cellFilter2);
			CSPoint2D curPos = attacker.GetCurPos();
			double range = (double)param1 + CSSkillTargetProc.CalcSkillRangeAdd(attacker) + attacker.LuaData.GetUnitAttr(40);
			int[] unitIds = CSBattleUnitArrayPool.AllocIntArrSkill();
			int unitCount = attacker.mgr.cellpartition.GetUnitInCircle(curPos.x, curPos.y, range, ref unitIds, cellFilter1, cellFilter2, filterAnd);
			List<CSBattleUnit> candidates = CSBattleUnitArrayPool.AllocUnitList();
			for (int i = 0; i < unitCount; i++)
			{
				CSBattleUnit unit = attacker.mgr.GetUnitByID(unitIds[i]);
				if (unit != null && unitIds[i] != attacker.netID && CSSkillTargetProc.TargetSelectable(unit, false, false) && CSSkillTargetProc.SkillSelectable(attacker, unit))
				{
					if (CSSkillTargetProc.TargetFilterAgainWithParamAttacker(attacker, unit, targetFilter2))
					{
						if (!unit.GetBool(9))
						{
							CSCUnitSDesc unitSDesc2 = CSCGameDB.GetInstance().GetUnitSDesc(unit.resID);
							// The first circle unit with anti_invisiblity above 0 is returned at
							// once, even over a fallback that was already held.
							if (unitSDesc2 != null && unitSDesc2.anti_invisiblity > 0)
							{
								outPos = unit.GetCurPos();
								return unit;
							}
							// Only the first eligible circle unit becomes the fallback, and only
							// when the current target did not.
							if (target == null)
							{
								target = unit;
							}
						}
					}
				}
			}
			if (target == null)
			{
				return null;
			}
			outPos = target.GetCurPos();
			return target;
		}

		/// <summary>
		/// Centres the circle search on the client point for the attribute-83 index instead of on
		/// the attacker, and returns the candidate with the highest attribute param1. The radius
		/// still comes from the attacker's attributes 53 and 40 and CalcSkillRangeAdd.
		/// </summary>
		private static CSBattleUnit SelectTargetClientPointAttrHighest(ref CSPoint2D outPos, ref CSPoint2D outDir, int targetFilter, int filterAnd, int targetFilter2, CSBattleUnit attacker, int param1, int param2, int param3, int param4, int skillid)
		{
			// The index is read through AttrContainer.GetVal here, whereas other selectors read
			// attribute 83 through LuaData.GetUnitAttr.
			int idx = (int)attacker.AttrContainer.GetVal(83);
			CSPoint2D clientPoint = attacker.mgr.PopPlayerClientPoint(idx);
			int cellFilter1;
			int cellFilter2;
			CSSkillTargetProc.TargetFilterToFilterInCellPartition(targetFilter, (int)attacker.LuaData.GetUnitAttr(52), out cellFilter1, out cellFilter2);
			CSPoint2D curPos = attacker.GetCurPos();
			double range = attacker.LuaData.GetUnitAttr(53) + CSSkillTargetProc.CalcSkillRangeAdd(attacker) + attacker.LuaData.GetUnitAttr(40);
			int[] unitIds = CSBattleUnitArrayPool.AllocIntArrSkill();
			// The circle's centre is clientPoint, not the attacker's position.
			int unitCount = attacker.mgr.cellpartition.GetUnitInCircle(clientPoint.x, clientPoint.y, range, ref unitIds, cellFilter1, cellFilter2, filterAnd);
			List<CSBattleUnit> candidates = CSBattleUnitArrayPool.AllocUnitList();
			for (int i = 0; i < unitCount; i++)
			{
				CSBattleUnit unit = attacker.mgr.GetUnitByID(unitIds[i]);
				if (unit != null && unitIds[i] != attacker.netID && CSSkillTargetProc.TargetSelectable(unit, false, false) && CSSkillTargetProc.SkillSelectable(attacker, unit))
				{
					if (CSSkillTargetProc.TargetFilterAgainWithParamAttacker(attacker, unit, targetFilter2))
					{
						candidates.Add(unit);
					}
				}
			}
			if (candidates.Count <= 0)
			{
				return null;
			}
			candidates.Sort(delegate(CSBattleUnit a, CSBattleUnit b)
			{
				double attrA = a.LuaData.GetUnitAttr(param1);
				double attrB = b.LuaData.GetUnitAttr(param1);
				if (attrA > attrB)
				{
					return -1;
				}
				if (attrA < attrB)
				{
					return 1;
				}
				return 0;
			});
			outPos = candidates[0].GetCurPos();
			return candidates[0];
		}

		/// <summary>
		/// Returns the first eligible unit with GetBool(9) false in a circle of radius param1 +
		/// CalcSkillRangeAdd + attribute 40. When none is found it returns the attacker itself, so
		/// the result is never null.
		/// </summary>
		private static CSBattleUnit SelectTargetFilterInRangeOrSelf(ref CSPoint2D outPos, ref CSPoint2D outDir, int targetFilter, int filterAnd, int targetFilter2, CSBattleUnit attacker, int param1, int param2, int param3, int param4, int skillid)
		{
			int cellFilter1;
			int cellFilter2;
			CSSkillTargetProc.TargetFilterToFilterInCellPartition(targetFilter, (int)attacker.LuaData.GetUnitAttr(52), out cellFilter1, out cellFilter2);
			CSPoint2D curPos = attacker.GetCurPos();
			double range = (double)param1 + CSSkillTargetProc.CalcSkillRangeAdd(attacker) + attacker.LuaData.GetUnitAttr(40);
			int[] unitIds = CSBattleUnitArrayPool.AllocIntArrSkill();
			int unitCount = attacker.mgr.cellpartition.GetUnitInCircle(curPos.x, curPos.y, range, ref unitIds, cellFilter1, cellFilter2, filterAnd);
			CSBattleUnit found = null;
			for (int i = 0; i < unitCount; i++)
			{
				CSBattleUnit unit = attacker.mgr.GetUnitByID(unitIds[i]);
				if (unit != null && unitIds[i] != attacker.netID && CSSkillTargetProc.TargetSelectable(unit, false, false) && CSSkillTargetProc.SkillSelectable(attacker, unit))
				{
					if (CSSkillTargetProc.TargetFilterAgainWithParamAttacker(attacker, unit, targetFilter2))
					{
						if (!unit.GetBool(9))
						{
							found = unit;
							break;
						}
					}
				}
			}
			if (found == null)
			{
				outPos = attacker.GetCurPos();
				return attacker;
			}
			outPos = found.GetCurPos();
			return found;
		}

		/// <summary>
		/// Returns the current target unless it is null or its AttrContainer value 70 is non-zero;
		/// in that case the attacker is used. No filters, range or selectability checks apply, and
		/// the result is never null.
		/// </summary>
		private static CSBattleUnit SelectTargetClientTargetOrSelf(ref CSPoint2D outPos, ref CSPoint2D outDir, int targetFilter, int filterAnd, int targetFilter2, CSBattleUnit attacker, int param1, int param2, int param3, int param4, int skillid)
		{
			CSBattleUnit curTarget = attacker.GetCurTarget();
			if (curTarget == null || curTarget.AttrContainer.GetVal(70) != 0.0)
			{
				curTarget = attacker;
			}
			outPos = curTarget.GetCurPos();
			return curTarget;
		}

		/// <summary>
		/// Runs the common circle search with radius param1 + CalcSkillRangeAdd + attribute 40. It
		/// then picks the candidate with the fewest BeSelectMarkCtrl marks for this skillid.
		/// </summary>
		private static CSBattleUnit SelectTargetSkillMarkLowest(ref CSPoint2D outPos, ref CSPoint2D outDir, int targetFilter, int filterAnd, int targetFilter2, CSBattleUnit attacker, int param1, int param2, int param3, int param4, int skillid)
		{
			int cellFilter1;
			int cellFilter2;
			CSSkillTargetProc.TargetFilterToFilterInCellPartition(targetFilter, (int)attacker.LuaData.GetUnitAttr(52), out cellFilter1, out cellFilter2);
			CSPoint2D curPos = attacker.GetCurPos();
			double range = (double)param1 + CSSkillTargetProc.CalcSkillRangeAdd(attacker) + attacker.LuaData.GetUnitAttr(40);
			int[] unitIds = CSBattleUnitArrayPool.AllocIntArrSkill();
			int unitCount = attacker.mgr.cellpartition.GetUnitInCircle(curPos.x, curPos.y, range, ref unitIds, cellFilter1, cellFilter2, filterAnd);
			List<CSBattleUnit> candidates = CSBattleUnitArrayPool.AllocUnitList();
			for (int i = 0; i < unitCount; i++)
			{
				CSBattleUnit unit = attacker.mgr.GetUnitByID(unitIds[i]);
				if (unit != null && unitIds[i] != attacker.netID && CSSkillTargetProc.TargetSelectable(unit, false, false) && CSSkillTargetProc.SkillSelectable(attacker, unit))
				{
					if (CSSkillTargetProc.TargetFilterAgainWithParamAttacker(attacker, unit, targetFilter2))
					{
						candidates.Add(unit);
					}
				}
			}
			if (candidates.Count <= 0)
			{
				return null;
			}
			CSBattleUnit best = candidates[0];
			for (int j = 0; j < candidates.Count; j++)
			{
				// The best unit's count is read again on every iteration, because best may have
				// changed in the previous one.
				int bestMarkCount = best.BeSelectMarkCtrl.GetBeSelectedMarkCountBySkillID(skillid);
				int markCount = candidates[j].BeSelectMarkCtrl.GetBeSelectedMarkCountBySkillID(skillid);
				// A candidate with no marks (count 0 or less) is taken at once. Otherwise only a
				// strictly lower count replaces best. Example: counts 3, 1, 2 return the count-1
				// unit; counts 3, 1, 0 return the last unit.
				if (markCount <= 0)
				{
					best = candidates[j];
					break;
				}
				if (markCount < bestMarkCount)
				{
					best = candidates[j];
				}
			}
			outPos = best.GetCurPos();
			return best;
		}

		/// <summary>
		/// Slot 28 only logs an error and returns null.
		/// </summary>
		private static CSBattleUnit SelectTargetForwardRectMaxEnemy(ref CSPoint2D outPos, ref CSPoint2D outDir, int targetFilter, int filterAnd, int targetFilter2, CSBattleUnit attacker, int param1, int param2, int param3, int param4, int skillid)
		{
			GSELogBase.LogErr("targeting method is deparected");
			return null;
		}

		/// <summary>
		/// Queries a rectangle sized param1 by param2, placed ahead of the attacker, and returns
		/// the eligible unit in it that is nearest to the attacker.
		/// </summary>
		private static CSBattleUnit SelectTargetForwardRect(ref CSPoint2D outPos, ref CSPoint2D outDir, int targetFilter, int filterAnd, int targetFilter2, CSBattleUnit attacker, int param1, int param2, int param3, int param4, int skillid)
		{
			int cellFilter1;
			int cellFilter2;
			int camp = (int)attacker.LuaData.GetUnitAttr(52);
			CSSkillTargetProc.TargetFilterToFilterInCellPartition(targetFilter, camp, out cellFilter1, out cellFilter2);
			CSPoint2D curDir = attacker.GetCurDir();
			curDir.Normalize();
			CSPoint2D offset = new CSPoint2D();
			// The centre sits param2 / 2 + param3 along the facing, and param2 / 2 is integer
			// division. Example: param2 300 with param3 50 puts the centre 200 ahead; param2 301
			// also gives 200.
			offset.x = curDir.x * (double)(param2 / 2 + param3);
			offset.y = curDir.y * (double)(param2 / 2 + param3);
			// For camp 2, the x components of both the facing and the offset are negated,
			// mirroring the rectangle's placement across the y axis.
			if (camp == 2)
			{
				curDir.x = -curDir.x;
				offset.x = -offset.x;
			}
			CSPoint2D center = attacker.GetCurPos() + offset;
			int[] unitIds = CSBattleUnitArrayPool.AllocIntArrSkill();
			int unitCount = attacker.mgr.cellpartition.GetUnitsInRect(center.x, center.y, (double)param1, (double)param2, curDir.x, curDir.y, ref unitIds, cellFilter1, cellFilter2, filterAnd);
			// Only units closer than this squared distance can be chosen; 100000 squared units is
			// about 316.2 units of distance.
			double minDistSqr = 100000.0;
			CSBattleUnit nearest = null;
			for (int i = 0; i < unitCount; i++)
			{
				CSBattleUnit unit = attacker.mgr.GetUnitByID(unitIds[i]);
				if (unit != null && unitIds[i] != attacker.netID && CSSkillTargetProc.TargetSelectable(unit, false, false) && CSSkillTargetProc.SkillSelectable(attacker, unit))
				{
					if (CSSkillTargetProc.TargetFilterAgainWithParamAttacker(attacker, unit, targetFilter2))
					{
						double distSqr = CSPoint2D.DistanceSqr(attacker.GetCurPos(), unit.GetCurPos());
						// The comparison is strict, so the earlier unit is kept on equal distance.
						if (distSqr < minDistSqr)
						{
							minDistSqr = distSqr;
							nearest = unit;
						}
					}
				}
			}
			if (nearest == null)
			{
				return null;
			}
			outPos = nearest.GetCurPos();
			return nearest;
		}

		/// <summary>
		/// Aims at the fixed world point (param1, param2) and returns the attacker.
		/// </summary>
		private static CSBattleUnit SelectTargetSetPoint(ref CSPoint2D outPos, ref CSPoint2D outDir, int targetFilter, int filterAnd, int targetFilter2, CSBattleUnit attacker, int param1, int param2, int param3, int param4, int skillid)
		{
			outPos = new CSPoint2D((double)param1, (double)param2);
			return attacker;
		}

		/// <summary>
		/// Adjusts the caller's incoming outPos rather than computing a fresh one; param1 selects
		/// the mode. Mode 1 adds a random offset of up to param2 on each axis. Mode 2 moves the
		/// point param4 along the attacker's facing. Any other mode returns null with outPos
		/// untouched. The current target is returned, or the attacker when there is none.
		/// </summary>
		private static CSBattleUnit SelectTargetEffectAreaRandom(ref CSPoint2D outPos, ref CSPoint2D outDir, int targetFilter, int filterAnd, int targetFilter2, CSBattleUnit attacker, int param1, int param2, int param3, int param4, int skillid)
		{
			CSBattleUnit curTarget = attacker.GetCurTarget();
			CSRandom csRamdom = attacker.csRamdom;
			double x = outPos.x;
			double y = outPos.y;
			if (param1 == 1)
			{
				if (param2 != 0)
				{
					// x and y are drawn independently between -param2 and param2, so the jitter
					// fills a square, not a circle. Example: param2 10 with outPos (50,50) lands
					// between 40 and 60 on each axis.
					double offsetX = csRamdom.GetDouble((double)(-param2), (double)param2);
					double offsetY = csRamdom.GetDouble((double)(-param2), (double)param2);
					x += offsetX;
					y += offsetY;
				}
			}
			else
			{
				if (param1 != 2)
				{
					return null;
				}
				if (param4 != 0)
				{
					// The facing is not normalized here, so the move equals param4 only if
					// GetCurDir has unit length.
					CSPoint2D curDir = attacker.GetCurDir();
					double offsetX = (double)param4 * curDir.x;
					double offsetY = (double)param4 * curDir.y;
					x += offsetX;
					y += offsetY;
				}
			}
			outPos.x = x;
			outPos.y = y;
			if (curTarget == null)
			{
				return attacker;
			}
			return curTarget;
		}

		/// <summary>
		/// Fills the lookup table once, before Funcs is first used. The index is the number a
		/// caller uses to choose a strategy, so reordering these lines changes what each number
		/// means. The array has 50 slots but only indices 0 through 37 are assigned; the rest stay
		/// null.
		/// </summary>
		static CSTargetFuncs()
		{
			CSTargetFuncs.Funcs = new CSTargetFuncs.TargetFunc[50];
			CSTargetFuncs.Funcs[0] = new CSTargetFuncs.TargetFunc(CSTargetFuncs.SelectTargetAuto);
			CSTargetFuncs.Funcs[1] = new CSTargetFuncs.TargetFunc(CSTargetFuncs.SelectTargetMyself);
			CSTargetFuncs.Funcs[2] = new CSTargetFuncs.TargetFunc(CSTargetFuncs.SelectTargetClientPoint);
			CSTargetFuncs.Funcs[3] = new CSTargetFuncs.TargetFunc(CSTargetFuncs.SelectTargetFixedPoint);
			CSTargetFuncs.Funcs[4] = new CSTargetFuncs.TargetFunc(CSTargetFuncs.SelectTargetBasePointRay);
			CSTargetFuncs.Funcs[5] = new CSTargetFuncs.TargetFunc(CSTargetFuncs.SelectTargetUseSelectedPoint);
			CSTargetFuncs.Funcs[6] = new CSTargetFuncs.TargetFunc(CSTargetFuncs.SelectTargetAttrLowest);
			CSTargetFuncs.Funcs[7] = new CSTargetFuncs.TargetFunc(CSTargetFuncs.SelectTargetAttrRatioLowest);
			CSTargetFuncs.Funcs[8] = new CSTargetFuncs.TargetFunc(CSTargetFuncs.SelectTargetToCure);
			CSTargetFuncs.Funcs[9] = new CSTargetFuncs.TargetFunc(CSTargetFuncs.SelectTargetEnemyMaximum);
			CSTargetFuncs.Funcs[10] = new CSTargetFuncs.TargetFunc(CSTargetFuncs.SelectTargetAIMultiTarget);
			CSTargetFuncs.Funcs[11] = new CSTargetFuncs.TargetFunc(CSTargetFuncs.SelectTargetShieldLowest);
			CSTargetFuncs.Funcs[12] = new CSTargetFuncs.TargetFunc(CSTargetFuncs.SelectTargetFilterInRange);
			CSTargetFuncs.Funcs[13] = new CSTargetFuncs.TargetFunc(CSTargetFuncs.SelectTargetAIMultiTargetTurn);
			CSTargetFuncs.Funcs[14] = new CSTargetFuncs.TargetFunc(CSTargetFuncs.SelectTargetShieldHighest);
			CSTargetFuncs.Funcs[15] = new CSTargetFuncs.TargetFunc(CSTargetFuncs.SelectTargetAttrHighest);
			CSTargetFuncs.Funcs[16] = new CSTargetFuncs.TargetFunc(CSTargetFuncs.SelectTargetSelectedMultiTargets);
			CSTargetFuncs.Funcs[17] = new CSTargetFuncs.TargetFunc(CSTargetFuncs.SelectTargetMidMeAndTarget);
			CSTargetFuncs.Funcs[18] = new CSTargetFuncs.TargetFunc(CSTargetFuncs.SelectTargetMarkCountLowest);
			CSTargetFuncs.Funcs[19] = new CSTargetFuncs.TargetFunc(CSTargetFuncs.SelectTargetAutoOffset);
			CSTargetFuncs.Funcs[20] = new CSTargetFuncs.TargetFunc(CSTargetFuncs.SelectTargetMostFowaedInRange);
			CSTargetFuncs.Funcs[21] = new CSTargetFuncs.TargetFunc(CSTargetFuncs.SelectTargetAttrHighestRandom);
			CSTargetFuncs.Funcs[22] = new CSTargetFuncs.TargetFunc(CSTargetFuncs.SelectTargetHSClientPoint);
			CSTargetFuncs.Funcs[23] = new CSTargetFuncs.TargetFunc(CSTargetFuncs.SelectTargetAntiVisible);
			CSTargetFuncs.Funcs[24] = new CSTargetFuncs.TargetFunc(CSTargetFuncs.SelectTargetClientPointAttrHighest);
			CSTargetFuncs.Funcs[25] = new CSTargetFuncs.TargetFunc(CSTargetFuncs.SelectTargetFilterInRangeOrSelf);
			CSTargetFuncs.Funcs[26] = new CSTargetFuncs.TargetFunc(CSTargetFuncs.SelectTargetClientTargetOrSelf);
			CSTargetFuncs.Funcs[27] = new CSTargetFuncs.TargetFunc(CSTargetFuncs.SelectTargetSkillMarkLowest);
			CSTargetFuncs.Funcs[28] = new CSTargetFuncs.TargetFunc(CSTargetFuncs.SelectTargetForwardRectMaxEnemy);
			CSTargetFuncs.Funcs[29] = new CSTargetFuncs.TargetFunc(CSTargetFuncs.SelectTargetForwardRect);
			CSTargetFuncs.Funcs[30] = new CSTargetFuncs.TargetFunc(CSTargetFuncs.SelectTargetSetPoint);
			CSTargetFuncs.Funcs[31] = new CSTargetFuncs.TargetFunc(CSTargetFuncs.SelectTargetObjEnemyMaximum);
			CSTargetFuncs.Funcs[32] = new CSTargetFuncs.TargetFunc(CSTargetFuncs.SelectTargetAITarget);
			CSTargetFuncs.Funcs[33] = new CSTargetFuncs.TargetFunc(CSTargetFuncs.SelectTargetAITargetOrSelf);
			CSTargetFuncs.Funcs[34] = new CSTargetFuncs.TargetFunc(CSTargetFuncs.SelectTargetCageToCure);
			CSTargetFuncs.Funcs[35] = new CSTargetFuncs.TargetFunc(CSTargetFuncs.SelectTargetShootAutoChg);
			CSTargetFuncs.Funcs[36] = new CSTargetFuncs.TargetFunc(CSTargetFuncs.SelectTargetEffectAreaRandom);
			CSTargetFuncs.Funcs[37] = new CSTargetFuncs.TargetFunc(CSTargetFuncs.SelectTargetHero);
		}

		/// <summary>
		/// Selector table indexed by targeting method number. It is a public, writable static field
		/// shared by all callers.
		/// </summary>
		public static CSTargetFuncs.TargetFunc[] Funcs;

		/// <summary>
		/// Shared signature for every selector. outPos and outDir are passed by ref so a selector
		/// can leave the caller's values in place. The return value is the chosen unit or null, and
		/// not every selector reads every parameter.
		/// </summary>
		public delegate CSBattleUnit TargetFunc(ref CSPoint2D outPos, ref CSPoint2D outDir, int targetFilter, int filterAnd, int targetFilter2, CSBattleUnit attacker, int param1, int param2, int param3, int param4, int skillid);
	}
}
