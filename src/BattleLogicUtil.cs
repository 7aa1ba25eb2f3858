/*
 * Static lookups that let other code read battle-unit state by a unit's netID. Each call resolves
 * the object manager for the current LuaUtil.s_raceID, either directly or through GetUnit. A
 * missing manager or unit produces a fallback value instead of an exception, and the fallback
 * differs per method: 0, -1, 54, false, true, null, (0,0) or default(CSPoint2D). The static
 * battlePaused flag is shared state that makes GetUnitFrameMoveLength report no movement.
 */
using WELRODEX;
using UnityEngine;

public class BattleLogicUtil
{
    // GetUnitBool 的属性号，同 CSConst.CS_PRO_*
    public static class EntityType
    {
        public const int TYPE_ENTITY_INVISIBLE = CSConst.CS_PRO_INVISIBLE;
    }

    /// <summary>
    /// Static team index shared by every caller, starting at 1.
    /// </summary>
    public static int myTeamIdx = 1;
    /// <summary>
    /// While true, GetUnitFrameMoveLength returns 0 for every unit before it even looks the unit
    /// up.
    /// </summary>
    public static bool battlePaused;
    /// <summary>
    /// Returns (0,0) when the manager or unit is missing, so a caller cannot tell that case from a
    /// unit standing at the origin.
    /// </summary>
    public static CSPoint2D GetUnitCurPos(int netID)
    {
        CSGameObjMgr inst = CSGameObjMgr.GetInst(LuaUtil.s_raceID);
        if (inst == null)
        {
            return new CSPoint2D(0, 0);
        }
        CSBattleUnit unit = inst.GetUnitByID(netID);
        if (unit == null)
        {
            return new CSPoint2D(0, 0);
        }
        CSPoint2D pos = unit.GetCurPos();
        return pos;
    }

    /// <summary>
    /// Returns -1 for a missing unit, otherwise the skill ID reported by the unit's skill instance
    /// pool.
    /// </summary>
    public static int GetUnitCurSkill(int netID)
    {
        CSBattleUnit unit = BattleLogicUtil.GetUnit(netID);

        if (unit == null)
        {
            return -1;
        }
        return unit.SkillInstPool.GetCurSkillID();
    }

    /// <summary>
    /// Shared lookup behind most accessors here; it returns null when either the manager for the
    /// current race or the unit is missing, so every caller null-checks the result.
    /// </summary>
    public static CSBattleUnit GetUnit(int netID)
    {
        CSGameObjMgr inst = CSGameObjMgr.GetInst(LuaUtil.s_raceID);
        if (inst == null)
        {
            return null;
        }
        CSBattleUnit unit = inst.GetUnitByID(netID);
        return unit;
    }

    /// <summary>
    /// Looks up a recorded point for the given stage of a skill instance, using at least hit 1. A
    /// current stage hit count of 0 queries hit 1, and a count of 3 queries hit 3. When the unit or
    /// the skill instance is missing, the caller's own (positionX, positionZ) comes back unchanged.
    /// </summary>
    public static CSPoint2D GetEfxPoint(int netID, int instID, int skillStageID, float positionX, float positionZ)
    {
        CSBattleUnit unit = BattleLogicUtil.GetUnit(netID);
        if (unit != null)
        {
            CSSkillInstPool skillInstPool = unit.SkillInstPool;
            CSBUCSkillInst skill = skillInstPool.GetSkillInstByInstID(instID);
            if (skill != null)
            {
                int hitCount = 1;
                if (skill.m_CurStageHitCount > 0)
                {
                    hitCount = skill.m_CurStageHitCount;
                }
                CSPoint2D point = skill.GetDelayStagetRecordPOint(skillStageID, hitCount);
                return point;
            }
        }
        return new CSPoint2D(positionX, positionZ);
    }

    public static bool GetUnitIsNPC(int netID)
    {
        CSBattleUnit unit = BattleLogicUtil.GetUnit(netID);

        if (unit == null)
        {
            return false;
        }
        return unit.isNPC;
    }

    /// <summary>
    /// Falls back to 54, not 0, when the manager or unit is missing; otherwise returns the movement
    /// component's baseHeight.
    /// </summary>
    public static double GetUnitCurPosY(int netID)
    {
        CSGameObjMgr inst = CSGameObjMgr.GetInst(LuaUtil.s_raceID);
        if (inst == null)
        {
            return 54;
        }
        CSBattleUnit unit = inst.GetUnitByID(netID);
        if (unit == null)
        {
            return 54;
        }
        return unit.Movement.baseHeight;
    }

    public static bool UnitIsHero(int netID)
    {
        CSGameObjMgr inst = CSGameObjMgr.GetInst(LuaUtil.s_raceID);
        if (inst == null)
        {
            return false;
        }
        CSBattleUnit unit = inst.GetUnitByID(netID);
        if (unit == null)
        {
            return false;
        }
        return unit.IsHeroUnit();
    }

    /// <summary>
    /// The pause check comes first, so a paused battle reports 0 even for a live unit.
    /// </summary>
    public static double GetUnitFrameMoveLength(int netID)
    {
        if (BattleLogicUtil.battlePaused)
        {
            return 0;
        }
        CSGameObjMgr inst = CSGameObjMgr.GetInst(LuaUtil.s_raceID);
        if (inst == null)
        {
            return 0;
        }
        CSBattleUnit unit = inst.GetUnitByID(netID);
        if (unit == null)
        {
            return 0;
        }
        return unit.Movement.GetFrameMoveLength();
    }

    /// <summary>
    /// Returns -1 without a manager; otherwise the manager resolves the hero for the team index.
    /// </summary>
    public static int GetHeroNetID(int teamIdx)
    {
        CSGameObjMgr inst = CSGameObjMgr.GetInst(LuaUtil.s_raceID);
        if (inst == null)
        {
            return -1;
        }
        return inst.GetHeroNetID(teamIdx);
    }

    /// <summary>
    /// With no battle manager it still returns a scene, the one with ID 1 from the game database
    /// singleton.
    /// </summary>
    public static CSCSceneDesc GetCurSceneDesc()
    {
        CSGameObjMgr inst = CSGameObjMgr.GetInst(LuaUtil.s_raceID);
        if (inst != null)
        {
            return inst.sceneDesc;
        }
        return CSCGameDB.GetInstance().GetSceneDesc(1);
    }

    /// <summary>
    /// Property IDs such as EntityType.TYPE_ENTITY_INVISIBLE go straight to the unit's GetBool.
    /// </summary>
    public static bool GetUnitBool(int netID, int property)
    {
        CSBattleUnit unit = BattleLogicUtil.GetUnit(netID);
        if (unit == null)
        {
            return false;
        }
        return unit.GetBool(property);
    }
    /// <summary>
    /// Queries StateCtrl.HasState, while UnitHasSimpleState below queries a separate HasSimpleState
    /// check with the same ID.
    /// </summary>
    public static bool UnitHasState(int netID, int property)
    {
        CSBattleUnit unit = BattleLogicUtil.GetUnit(netID);
        if (unit == null)
        {
            return false;
        }
        return unit.StateCtrl.HasState(property);
    }

    public static bool UnitHasSimpleState(int netID, int property)
    {
        CSBattleUnit unit = BattleLogicUtil.GetUnit(netID);
        if (unit == null)
        {
            return false;
        }
        return unit.StateCtrl.HasSimpleState(property);
    }

    /// <summary>
    /// Casts the attribute container's value to int; if that value is floating-point the fraction
    /// is dropped, so 2.9 becomes 2.
    /// </summary>
    public static int GetUnitInt(int netID, int property)
    {
        CSBattleUnit unit = BattleLogicUtil.GetUnit(netID);
        if (unit == null)
        {
            return 0;
        }
        return (int)unit.AttrContainer.GetVal(property);
    }

    /// <summary>
    /// Uses the unit's own GetUnitAttr, not AttrContainer.GetVal as GetUnitInt does, and gives 0
    /// for a missing unit.
    /// </summary>
    public static double GetUnitAttr(int netID, int property)
    {
        CSBattleUnit unit = BattleLogicUtil.GetUnit(netID);
        if (unit == null)
        {
            return 0;
        }
        return unit.GetUnitAttr(property);
    }

    public static double GetUnitDouble(int netID, int property)
    {
        CSBattleUnit unit = BattleLogicUtil.GetUnit(netID);
        if (unit == null)
        {
            return 0;
        }
        return unit.GetDouble(property);
    }

    /// <summary>
    /// The team index is read from LuaData attribute slot 52 and cast to int; a missing unit gives
    /// -1.
    /// </summary>
    public static int GetUnitTeamIdx(int netID)
    {
        CSBattleUnit unit = BattleLogicUtil.GetUnit(netID);
        if (unit == null)
        {
            return -1;
        }
        return (int)unit.LuaData.GetUnitAttr(52);
    }

    public static int GetUnitLevel(int netID)
    {
        CSBattleUnit unit = BattleLogicUtil.GetUnit(netID);
        if (unit == null)
        {
            return 0;
        }
        return unit.GetLevel();
    }

    public static bool UnitIsBuilding(int netID)
    {
        CSGameObjMgr inst = CSGameObjMgr.GetInst(LuaUtil.s_raceID);
        if (inst == null)
        {
            return false;
        }
        CSBattleUnit unit = inst.GetUnitByID(netID);
        if (unit == null)
        {
            return false;
        }
        return unit.isBuilding;
    }

    /// <summary>
    /// Returns default(CSPoint2D) on a miss, not the explicit (0,0) that GetUnitCurPos builds.
    /// </summary>
    public static CSPoint2D GetUnitCurDir(int netID)
    {
        CSGameObjMgr inst = CSGameObjMgr.GetInst(LuaUtil.s_raceID);
        if (inst == null)
        {
            return default(CSPoint2D);
        }
        CSBattleUnit unit = inst.GetUnitByID(netID);
        if (unit == null)
        {
            return default(CSPoint2D);
        }
        CSPoint2D curDir = unit.GetMovement().curDir;
        return curDir;
    }

    /// <summary>
    /// A missing manager or unit counts as dead; otherwise the result is whether StateCtrl holds
    /// state 1.
    /// </summary>
    public static bool UnitDead(int netID)
    {
        CSGameObjMgr inst = CSGameObjMgr.GetInst(LuaUtil.s_raceID);
        if (inst == null)
        {
            return true;
        }
        CSBattleUnit unit = inst.GetUnitByID(netID);
        if (unit == null)
        {
            return true;
        }
        return unit.StateCtrl.HasState(1);
    }

    /// <summary>
    /// Both out values are zeroed first so they are assigned on every early return, while dir is
    /// left as passed in. On success the bullet controller's double speeds are narrowed to float.
    /// </summary>
    public static bool GetBulletFlyDirAndSpeed(int netID, int skillInstIdx, int bulletID, ref CSPoint2D dir, out float speed, out float flyHeightSpeed)
    {
        speed = 0f;
        flyHeightSpeed = 0f;
        CSGameObjMgr inst = CSGameObjMgr.GetInst(LuaUtil.s_raceID);
        if (inst == null)
        {
            return false;
        }
        CSBattleUnit unit = inst.GetUnitByID(netID);
        if (unit == null)
        {
            return false;
        }
        double bulletSpeed, bulletFlyHeightSpeed;
        bool rez = unit.BulletCtrl.GetBulletDirAndSpeed(skillInstIdx, bulletID, ref dir, out bulletSpeed, out bulletFlyHeightSpeed);
        speed = (float)bulletSpeed;
        flyHeightSpeed = (float)bulletFlyHeightSpeed;
        return rez;
    }

    /// <summary>
    /// A missing manager or unit answers true with targetID 0, so the caller treats the bullet as
    /// due for removal.
    /// </summary>
    public static bool GetBulletRemoveNextUpdate(int netID, int skillInstIdx, int bulletID, out int targetID)
    {
        targetID = 0;
        CSGameObjMgr inst = CSGameObjMgr.GetInst(LuaUtil.s_raceID);
        if (inst == null)
        {
            return true;
        }
        CSBattleUnit unit = inst.GetUnitByID(netID);
        if (unit == null)
        {
            return true;
        }
        return unit.BulletCtrl.BulletReomveNextUpdate(skillInstIdx, bulletID, out targetID);
    }

    /// <summary>
    /// bulletValid stays false and height 0 whenever the owning unit cannot be found.
    /// </summary>
    public static CSPoint2D GetBulletPosition(int netID, int skillInstIdx, int bulletID, out bool bulletValid, out double height)
    {
        height = 0;
        bulletValid = false;
        CSGameObjMgr inst = CSGameObjMgr.GetInst(LuaUtil.s_raceID);
        if (inst == null)
        {
            return default(CSPoint2D);
        }
        CSBattleUnit unit = inst.GetUnitByID(netID);
        if (unit == null)
        {
            return default(CSPoint2D);
        }
        return unit.BulletCtrl.GetBulletPos(skillInstIdx, bulletID, out bulletValid, out height);
    }

    /// <summary>
    /// GetCurTarget is called once for the null check and again for the position; a missing unit or
    /// target yields default(CSPoint2D).
    /// </summary>
    public static CSPoint2D GetUnitCurTargetPos(int netID)
    {
        CSGameObjMgr inst = CSGameObjMgr.GetInst(LuaUtil.s_raceID);
        if (inst == null)
        {
            return default(CSPoint2D);
        }
        CSBattleUnit unit = inst.GetUnitByID(netID);
        if (unit == null || unit.GetCurTarget() == null)
        { 
            return default(CSPoint2D);
        }
        CSPoint2D curPoint = unit.GetCurTarget().GetCurPos();
        return curPoint;
    }

    /// <summary>
    /// Reads the unit's stored skillMoveTargetPos field directly, falling back to
    /// default(CSPoint2D).
    /// </summary>
    public static CSPoint2D GetUnitSkillMoveTargetPos(int netID)
    {
        CSGameObjMgr inst = CSGameObjMgr.GetInst(LuaUtil.s_raceID);
        if (inst == null)
        {
            return default(CSPoint2D);
        }
        CSBattleUnit unit = inst.GetUnitByID(netID);
        if (unit == null)
        { 
            return default(CSPoint2D);
        }
        CSPoint2D curPoint = unit.skillMoveTargetPos;
        return curPoint;
    }

    public static int GetUnitMoveMode(int netID)
    {
        CSGameObjMgr inst = CSGameObjMgr.GetInst(LuaUtil.s_raceID);
        if (inst == null)
        {
            return 0;
        }
        CSBattleUnit unit = inst.GetUnitByID(netID);
        if (unit == null)
        {
            return 0;
        }
        return unit.LuaData.GetUnitMoveMode();
    }

    /// <summary>
    /// Returns null, not an empty array, when the unit is missing.
    /// </summary>
    public static int[] GetMultTargets(int netID)
    {
        var unit = GetUnit(netID);
        if (unit == null)
        { return null; }
        return unit.GetMultTargetLogicMultiTarget();
    }
}
