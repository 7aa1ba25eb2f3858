/*
 * Supplies the leaf actions and conditions that a behaviac tree calls on a battle unit. Each
 * method reads the agent's unit, the unit's manager (the hero is looked up through heroUnitID) and
 * descriptor tables from CSCGameDB, then returns BT_SUCCESS or BT_FAILURE. Most conditions fail
 * when the unit they need is null or dead, but two inverted checks succeed in that case. The
 * interact-target ID lives in the unit's attribute container, and any check that finds its unit
 * gone clears it to 0. Transfer state is held on the agent: UpdateTransferID picks a transferID,
 * and Transfer consumes it and resets it to -1.
 */
using UnityEngine;
using behaviac;
using WELRODEX;

public class RootAgent: BaseAgent
{
    private static int[] s_tmpNeighborsInSkill = new int[DEFINE.CS_MAX_UNIT_COUNT_IN_POOL];
    /// <summary>
    /// MoveToPosTarget clears this flag once the unit is within reach of its position target, and
    /// HasPosTarget reads it; no code here sets it to true.
    /// </summary>
    public bool hasPosTarget;
    /// <summary>
    /// Countdown that gates UpdateTransferID; because it starts at 0, the first call recomputes
    /// transferID at once.
    /// </summary>
    public double transferTimer = 0f;

    //选取要传送的地点ID
    private int transferID = -1;
    /// <summary>
    /// Lets the tree choose a destination directly; -1 means none, and Transfer leaves this value
    /// behind after use.
    /// </summary>
    public void _set_transferID(int value)
    {
        transferID = value;
    }
    public int _get_transferID()
    {
        return transferID;
    }

    //阵营怪物是否超出保护距离
    public EBTStatus IsPetFarAwayFromPlayer(int distance)
    {
        // Succeeds only when the hero exists, is not dead and is strictly farther than distance
        // from this unit; a missing or dead hero counts as not far.
        CSBattleUnit player = unit.mgr.GetUnitByID(unit.mgr.heroUnitID);
        if (player != null && !player.LuaData.HasState(DEFINE.CS_RUN_LUA_STATE_DEAD)
            && CSPoint2D.Distance(unit.GetCurPos(), player.GetCurPos()) > distance)
        {
            return EBTStatus.BT_SUCCESS;
        }
        return EBTStatus.BT_FAILURE;
    }

    //灵兽目标离主角远差
    public EBTStatus IsPetTargetFarawayFromHero(double distance)
    {
        CSBattleUnit target = unit.GetCurTarget();
        CSBattleUnit main_player = unit.mgr.GetUnitByID(unit.mgr.heroUnitID);
        // Inverted check: it fails only when the hero and a living target both exist and the
        // target is within distance of the hero, so having no target at all reports success.
        if (main_player != null && target != null
            && !target.LuaData.HasState(DEFINE.CS_RUN_LUA_STATE_DEAD)
            && CSPoint2D.Distance(main_player.GetCurPos(), target.GetCurPos()) <= distance)
        {
            return EBTStatus.BT_FAILURE;
        }
        return EBTStatus.BT_SUCCESS;
    }

    //触发生活技能
    public EBTStatus TriggerLiveSkill()
    {
        // Attribute 89 is read as the skill to trigger; the result of the notice is not checked,
        // so this node always succeeds.
        unit.SkillInstPool.NoticeTriggerLiveSkill((int)unit.AttrContainer.GetVal(89));
        return EBTStatus.BT_SUCCESS;
    }

    //技能
    public EBTStatus CastSkill(int skillID)
    {
        // Simple state 2 (held in hasEscape) blocks the cast and fails; otherwise the status
        // mirrors whether the skill pool accepted the skill.
        bool hasEscape = unit.LuaData.HasSimpleState(2);
        if (hasEscape)
        {
            return EBTStatus.BT_FAILURE;
        }
        bool suc = unit.SkillInstPool.NoticeTriggerAISkill(skillID);
        if (suc)
        {
            return EBTStatus.BT_SUCCESS;
        }
        return EBTStatus.BT_FAILURE;
    }
    public EBTStatus CastSkillNoCountCD(int skillID)
    {
        bool hasEscape = unit.LuaData.HasSimpleState(2);
        bool hasStun = unit.LuaData.HasSimpleState(5);
        bool hasSuckBlood = unit.LuaData.HasSimpleState(17);
        // Any of simple states 17, 2 or 5 skips the cast, and every path reports success, so the
        // status does not tell callers whether the cast happened.
        if (hasSuckBlood || hasEscape || hasStun)
        {
            return EBTStatus.BT_SUCCESS;
        }
        bool suc = unit.SkillInstPool.NoticeTriggerAISkill(skillID);
        return EBTStatus.BT_SUCCESS;
    }
    
    //互动
    public EBTStatus TriggerInteract()
    {
        if (unit == null)
        {
            return EBTStatus.BT_FAILURE;
        }
        bool isDead = unit.LuaData.HasState(DEFINE.CS_RUN_LUA_STATE_DEAD);
        if (isDead)
        {
            return EBTStatus.BT_FAILURE;
        }
        // The target is looked up by the ID stored in the attribute container; a stale ID is reset
        // to 0 so HasInteractTarget and the other interact checks stop seeing it.
        int interactID = (int)unit.AttrContainer.GetVal(DEFINE.CS_ATTR_TYPE.CS_AKEY_INTERACT_TARGET_ID);
        CSBattleUnit target = unit.mgr.GetUnitByID(interactID);
        if (target == null)
        {
            unit.AttrContainer.SetVal(DEFINE.CS_ATTR_TYPE.CS_AKEY_INTERACT_TARGET_ID, 0);
            return EBTStatus.BT_FAILURE;
        }
        // The reach event fires before the gather check, so it is raised even when gathering then
        // fails for lack of a skill.
        unit.EventQueue.LuaCSEID_HERO_REACH_INTERACT_TARGET(interactID);
        // A unit that is neither a building nor an NPC is gathered with an available gather skill;
        // a skillID of 0 or less means none, which clears the target and raises the low-level
        // event with the target's level.
        if (!target.isBuilding && !target.isNPC)
        {
            int skillID = unit.SkillInstPool.GetAvailableGatherSkill();
            if (skillID > 0)
            {
                unit.SkillInstPool.NoticeTriggerLiveSkill(skillID);
                return EBTStatus.BT_SUCCESS;
            }
            else
            {
                unit.AttrContainer.SetVal(DEFINE.CS_ATTR_TYPE.CS_AKEY_INTERACT_TARGET_ID, 0);
                unit.EventQueue.LuaCSEID_GATHER_LOW_LEVEL(0, target.GetLevel());
                return EBTStatus.BT_FAILURE;
            }
        }
        else
        {
            // Buildings and NPCs need no skill: the interaction counts as done and the target ID
            // is cleared.
            unit.AttrContainer.SetVal(DEFINE.CS_ATTR_TYPE.CS_AKEY_INTERACT_TARGET_ID, 0);
            return EBTStatus.BT_SUCCESS;
        }        
    }

    //主线主动技能
    public EBTStatus TriggerHeroSkill()
    {
        // Triggers the hero skill whose ID is queued in the attribute container; the notice result
        // is ignored.
        unit.SkillInstPool.NoticeTriggerHeroSkill((int)unit.AttrContainer.GetVal(DEFINE.CS_ATTR_TYPE.CS_AKEY_TRIGGER_HERO_SKILL_ID));
        return EBTStatus.BT_SUCCESS;
    }

    public EBTStatus CastBestSkill()
    {
        // Simple states 2 and 5 skip casting, and both remaining paths also return success, so the
        // status never shows whether a skill was cast.
        bool hasEscape = unit.LuaData.HasSimpleState(2);
        bool hasSuckBlood = unit.LuaData.HasSimpleState(5);
        if (hasEscape || hasSuckBlood)
        {
            return EBTStatus.BT_SUCCESS;
        }

        bool suc = unit.SkillInstPool.CastBestSkill();
        if (suc)
        {
            return EBTStatus.BT_SUCCESS;
        }
        return EBTStatus.BT_SUCCESS;
    }
    public EBTStatus Transfer()
    {
        // Looks up the scene element for transferID and queues a teleport to its x and z; an
        // unknown ID skips the teleport.
        CSCSceneElementDesc transferElem = CSCGameDB.GetInstance().GetSceneElementDesc(transferID);
        if(transferElem != null)
        {
            unit.EventQueue.LuaCastTeleportSkill(transferElem.x, transferElem.z);
        }
        // transferID is reset whether or not the element was found, so each chosen ID is used at
        // most once.
        transferID = -1;
        return EBTStatus.BT_SUCCESS;
    }

    //主线停止跟随传送 -- 除了前往传送点
    public EBTStatus TransferToHero()
    {
        int heroID = unit.mgr.heroUnitID;
        CSBattleUnit heroUnit = unit.mgr.GetUnitByID(heroID);
        if(heroUnit == null)
        {
            return EBTStatus.BT_FAILURE;
        }
        CSPoint2D heroPos = heroUnit.GetCurPos();
        // Teleports straight to the hero's current position instead of walking a path; fails only
        // when the hero unit is missing.
        unit.Movement.TeleportToPos(heroPos);
        return EBTStatus.BT_SUCCESS;
    }
    public EBTStatus UpdateTransferID(double updateTime)
    {
        // Refreshes only when transferTimer is 0 or below: it reloads the timer with updateTime
        // and, if CanTransfer allows, stores the transfer point nearest the position target. This
        // method never counts the timer down itself.
        if(transferTimer <= 0)
        {
            transferTimer = updateTime;
            bool hasEscape = unit.behaviacAI.CanTransfer();
            if(hasEscape)
            {
                CSPoint2D posTarget = unit.behaviacAI.GetPosTarget();
                transferID = unit.GetMovement().GetNearestTransferID(posTarget.x, posTarget.y);
            }
        }
        return EBTStatus.BT_SUCCESS;
    }
    public EBTStatus GetHeroTarget(double lockTime)
    {
        // A switch happens only when the unit already has a target: it then locks onto the hero's
        // current target for lockTime. No target of its own, a missing or dead hero, or a hero
        // without a target all fail.
        if (unit.TargetLogic.curTarget != null)
        {
            int heroID = unit.mgr.heroUnitID;
            CSBattleUnit hero = unit.mgr.GetUnitByID(heroID);
            if (hero == null || hero.LuaData.HasState(DEFINE.CS_RUN_LUA_STATE_DEAD))
            {
                return EBTStatus.BT_FAILURE;
            }
            if (hero.TargetLogic.curTarget != null)
            {
                //跟随主人的目标
                unit.TargetLogic.LockTarget(hero.TargetLogic.curTarget.netID, lockTime);
                return EBTStatus.BT_SUCCESS;
            }
        }
        return EBTStatus.BT_FAILURE;
    }

    //时间
    public EBTStatus TimeSinceLastBeAttackTimeCmp(int isLessThan, double value)
    {
        // When isLessThan is above 0 this tests battle time below value, otherwise above it; a
        // value exactly equal fails either way.
        if (isLessThan > 0)
        {
            return unit.AttrContainer.GetVal(DEFINE.CS_ATTR_TYPE.CS_AKEY_BATTLE_TIME) < value ? EBTStatus.BT_SUCCESS : EBTStatus.BT_FAILURE;
        }
        return unit.AttrContainer.GetVal(DEFINE.CS_ATTR_TYPE.CS_AKEY_BATTLE_TIME) > value ? EBTStatus.BT_SUCCESS : EBTStatus.BT_FAILURE;
    }
    public EBTStatus TargetTimeSinceLastBeAttackTimeCmp(int isLessThan, double value)
    {
        // Same comparison on the current target's battle time, failing first when the target is
        // missing or dead.
        CSBattleUnit target = unit.GetCurTarget();
        if (target == null || target.LuaData.HasState(DEFINE.CS_RUN_LUA_STATE_DEAD))
        {
            return EBTStatus.BT_FAILURE;
        }
        if (isLessThan > 0)
        {
            return target.AttrContainer.GetVal(DEFINE.CS_ATTR_TYPE.CS_AKEY_BATTLE_TIME) < value ? EBTStatus.BT_SUCCESS : EBTStatus.BT_FAILURE;
        }
        return target.AttrContainer.GetVal(DEFINE.CS_ATTR_TYPE.CS_AKEY_BATTLE_TIME) > value ? EBTStatus.BT_SUCCESS : EBTStatus.BT_FAILURE;
    }
    public EBTStatus TimeSinceLastAttackTimeCmp(int isLessThan, double value)
    {
        // Same less/greater pattern, applied to the unit's own attack-time attribute.
        if (isLessThan > 0)
        {
            return unit.AttrContainer.GetVal(DEFINE.CS_ATTR_TYPE.CS_AKEY_ATTACK_TIME) < value ? EBTStatus.BT_SUCCESS : EBTStatus.BT_FAILURE;
        }
        return unit.AttrContainer.GetVal(DEFINE.CS_ATTR_TYPE.CS_AKEY_ATTACK_TIME) > value ? EBTStatus.BT_SUCCESS : EBTStatus.BT_FAILURE;
    }

    //移动
    public EBTStatus MoveToPosTarget(double minDist)
    {
        if(unit == null)
        {
            return EBTStatus.BT_FAILURE;
        }
        bool isDead = unit.LuaData.HasState(DEFINE.CS_RUN_LUA_STATE_DEAD);
        // A dead unit, or one in the escape state, does nothing here, yet the node still succeeds.
        bool hasEscape = unit.LuaData.HasSimpleState(DEFINE.CS_RUN_LUA_STATE_ESCAPE);
        if (!isDead && !hasEscape)
        {
            CSPoint2D posd = unit.behaviacAI.GetPosTarget();
            CSPoint2D pos = unit.GetCurPos();
            //移动目标可能是血量低逃跑,
            double radius = unit.AttrContainer.GetVal(DEFINE.CS_ATTR_TYPE.CS_AKEY_RADIUS);
            CSCTestConf conf = CSCGameDB.GetInstance().GetTestConf();
            // Compares squared distances against (radius + navMinDist)²; for example, radius 1 and
            // navMinDist 0.5 give a threshold of 2.25, so a unit 1.4 away (1.96 squared) counts as
            // arrived.
            if (pos.DistanceSqr(posd) > (radius + conf.navMinDist) * (radius+ conf.navMinDist))
            {
                unit.GetMovement().MoveToUsingPath(posd, conf.navMinDist);
            }
            else
            {
                // Arrival clears hasPosTarget, resets the target position through the event queue
                // and stops, so HasPosTarget fails until the flag is set again.
                hasPosTarget = false;
                unit.EventQueue.LuaCSEID_RESET_TARGET_POS();
                unit.GetMovement().MoveStop();
            }
        }        
        return EBTStatus.BT_SUCCESS;
    }
    //怪是否超出出生时半径的xxx距离
    public EBTStatus IsFarAwayFromBornPos(int distance)
    {
        if (unit != null && !unit.LuaData.HasState(DEFINE.CS_RUN_LUA_STATE_DEAD))
        {
            // Measures from the spawn coordinates bornX/bornY; a missing or dead unit counts as
            // not far away.
            CSPoint2D bornPos = new CSPoint2D(unit.bornX, unit.bornY);
            if (CSPoint2D.Distance(unit.GetCurPos(), bornPos) > distance)
            {
                return EBTStatus.BT_SUCCESS;
            }
            return EBTStatus.BT_FAILURE;
        }
        return EBTStatus.BT_FAILURE;
        
    }
    //比较怪物属性
    public EBTStatus IsUnitAttrOverOrLess(int attrID, int isLessThan, int value)
    {
        // Only isLessThan == 1 selects the less-than test; any other value, including 2, uses
        // greater-than, and an equal value always fails.
        double attrValue = unit.AttrContainer.GetVal(attrID);
        if (isLessThan == 1)
        {
            return attrValue < value ? EBTStatus.BT_SUCCESS : EBTStatus.BT_FAILURE;
        }
        return attrValue > value ? EBTStatus.BT_SUCCESS : EBTStatus.BT_FAILURE;
    }
    //目标是否存在且在范围内
    public EBTStatus IsNotTargetInRange()
    {
        // Plain negation of TargetLogic.IsTargetInRange, so it succeeds whenever that returns
        // false.
        bool inRange = !unit.TargetLogic.IsTargetInRange();
        if (inRange)
        {
            return EBTStatus.BT_SUCCESS;
        }
        return EBTStatus.BT_FAILURE;
    }
    //目标是否远离出生点指定距离
    public EBTStatus IsTargetFarAwayFromBornPos(int distance)
    {
        // Inverted check measured from this unit's own spawn point rather than the target's; with
        // no target, or a dead one, it succeeds.
        CSBattleUnit target = unit.GetCurTarget();
        if (target != null && !target.LuaData.HasState(DEFINE.CS_RUN_LUA_STATE_DEAD))
        {
            CSPoint2D bornPos = new CSPoint2D(unit.bornX, unit.bornY);
            if (CSPoint2D.Distance(bornPos, target.GetCurPos()) > distance)
            {
                return EBTStatus.BT_SUCCESS;
            }
            return EBTStatus.BT_FAILURE;
        }
        return EBTStatus.BT_SUCCESS;
    }
    //目标时间
    public EBTStatus TargetTimeSinceLastAttackTimeCmp(int isLessThan, double value)
    {
        // Same comparison pattern on the current target's attack time; a missing or dead target
        // fails.
        CSBattleUnit target = unit.GetCurTarget();
        if (target == null || target.LuaData.HasState(DEFINE.CS_RUN_LUA_STATE_DEAD))
        {
            return EBTStatus.BT_FAILURE;
        }
        if (isLessThan > 0)
        {
            return target.AttrContainer.GetVal(DEFINE.CS_ATTR_TYPE.CS_AKEY_ATTACK_TIME) < value ? EBTStatus.BT_SUCCESS : EBTStatus.BT_FAILURE;
        }
        return target.AttrContainer.GetVal(DEFINE.CS_ATTR_TYPE.CS_AKEY_ATTACK_TIME) > value ? EBTStatus.BT_SUCCESS : EBTStatus.BT_FAILURE;
    }
    //目标是被动怪
    public EBTStatus IsTargetPassiveMonster()
    {
        CSBattleUnit target = unit.GetCurTarget();
        if (target == null || target.LuaData.HasState(DEFINE.CS_RUN_LUA_STATE_DEAD))
        {
            return EBTStatus.BT_FAILURE;
        }
        // Passive status comes from the target's descriptor; a missing descriptor counts as not
        // passive.
        CSCUnitSDesc targetDesc = CSCGameDB.GetInstance().GetUnitSDesc(target.resID);
        if(targetDesc != null && targetDesc.is_passive_monster > 0)
        {
            return EBTStatus.BT_SUCCESS;
        }
        return EBTStatus.BT_FAILURE;
    }
    //目标Buff
    public EBTStatus Targethasbuff(int buffID)
    {
        // A buff ID of 0 or less fails before any lookup; a missing target also fails.
        if (buffID <= 0)
        {
            return EBTStatus.BT_FAILURE;
        }
        CSBattleUnit target = unit.TargetLogic.curTarget;
        bool hasBuff = false;
        if (target != null)
        {
            hasBuff = target.BuffCtrl.HasBuff(buffID);
        }
        if (hasBuff)
        {
            return EBTStatus.BT_SUCCESS;
        }
        return EBTStatus.BT_FAILURE;
    }
    

    //目标是否存在; 判断是否在攻击范围，是否需要选择新目标 判断技能的目标状态以及合法性
    public EBTStatus IsTargetInRange()
    {
        bool inRange = unit.TargetLogic.IsTargetInRange();
        if(inRange)
        {
            return EBTStatus.BT_SUCCESS;
        }
        return EBTStatus.BT_FAILURE;
    }
    //开局的目标范围"攻击范围+UI的体型"的相加是否大于之前关卡：单位距蓦的距离
    public EBTStatus IsTargetInSpecialRange(double longDis, double shortDis, int toleration)
    {
        CSBattleUnit target = unit.GetCurTarget();
        if (target == null)
        {
            return EBTStatus.BT_FAILURE;
        }
        CSCUnitSDesc selfDesc = CSCGameDB.GetInstance().GetUnitSDesc(unit.GetResID());
        CSCUnitSDesc targetDesc = CSCGameDB.GetInstance().GetUnitSDesc(target.GetResID());
        if (selfDesc == null || targetDesc == null)
        {
            return EBTStatus.BT_FAILURE;
        }
        // The outer bound adds both radii to longDis. The inner bound adds the unit's own radius
        // but subtracts the target's, so a large target can push it below zero.
        double dis = longDis + selfDesc.radius + targetDesc.radius;
        double miniDis = shortDis + selfDesc.radius - targetDesc.radius;
        CSCUnitTipsDesc unitTipsDesc = CSCGameDB.GetInstance().GetUnitTipsDesc(unit.GetResID());
        // Ranged attack types widen both bounds by the unit's minimum-target-range attribute.
        if(unitTipsDesc != null && unitTipsDesc.attack_type == DEFINE.CS_BATTLE_ATK_TYPE_ARRACK_RANGE)
        {
            //如果是弓兵类型，加上额外表里配置的最小攻击范围
            double arrackRange = unit.AttrContainer.GetVal(DEFINE.CS_ATTR_TYPE.CS_AKEY_TARGET_RANGE_MIN);
            dis += arrackRange;
            miniDis += arrackRange;
        }
        //通过数值来获得距离加成
        if(toleration > 0)
        {
            // Toleration is a percentage: dis grows by it, and miniDis shrinks by the same
            // percentage of the already enlarged dis. Example: longDis 2, shortDis 1 and both
            // radii 0.5 give dis 3 and miniDis 1; toleration 10 makes dis 3.3 and miniDis 1 - 0.33
            // = 0.67.
            dis += dis * toleration / 100;
            miniDis -= (dis * toleration / 100);
        }
        CSPoint2D selfPos = unit.GetCurPos();
        CSPoint2D tarPos = target.GetCurPos();
        double selfDistSqrTar = selfPos.DistanceSqr(tarPos);
        // A negative inner bound is clamped to 0, because squaring it would otherwise turn it back
        // into a positive bound.
        if (miniDis < 0){
            miniDis = 0;
        }
        // Success needs the squared distance strictly between the squared bounds; in the example
        // above, a distance of 2 (squared 4) passes, while 3.3 or more fails.
        if (selfDistSqrTar < dis * dis && selfDistSqrTar > miniDis * miniDis)
        {
            return EBTStatus.BT_SUCCESS;
        }
        return EBTStatus.BT_FAILURE;
    }
    //目标是否在视野范围内
    public EBTStatus IsTargetInVisionRange(float rangeScale)
    {
        CSBattleUnit target = unit.GetCurTarget();
        //如果没有目标先选择
        if(target == null)
        {
            // With no target yet, ReselectTarget is asked using the same rangeScale; a return of 0
            // means nothing was found.
            int hasTarget = unit.TargetLogic.ReselectTarget(rangeScale);
            if (hasTarget == 0)
            {
                return EBTStatus.BT_FAILURE;
            }
            target = unit.GetCurTarget();
        }
        CSCUnitSDesc selfDesc = CSCGameDB.GetInstance().GetUnitSDesc(unit.GetResID());
        CSCUnitSDesc targetDesc = CSCGameDB.GetInstance().GetUnitSDesc(target.GetResID());
        if (selfDesc == null || targetDesc == null)
        {
            return EBTStatus.BT_FAILURE;
        }
        // The upper bound is the unit's target-range attribute times rangeScale plus both
        // descriptor radii. For example, range 5, scale 1.2 and radii 0.5 and 0.5 give 7, which is
        // compared as 49 against the squared distance.
        double disUpper = unit.AttrContainer.GetVal(DEFINE.CS_ATTR_TYPE.CS_AKEY_TARGET_RANGE) * rangeScale + targetDesc.radius + selfDesc.radius;
        CSPoint2D selfPos = unit.GetCurPos();
        CSPoint2D targetPos = target.GetCurPos();
        double distTarget = selfPos.DistanceSqr(targetPos);
        if (distTarget < disUpper* disUpper)
        {
            return EBTStatus.BT_SUCCESS;
        }
        return EBTStatus.BT_FAILURE;
    }
    public EBTStatus TargetInHeroSkillRange()
    {
        // The skill descriptor comes from the queued hero skill index. Instant and persistent cast
        // types succeed without a distance check, but only when a target exists.
        CSCSkillSDesc skillDesc = unit.SkillInstPool.GetHeroSkillSDescBySkillIdx((int)unit.AttrContainer.GetVal(DEFINE.CS_ATTR_TYPE.CS_AKEY_TRIGGER_HERO_SKILL_ID));
        CSBattleUnit target = unit.TargetLogic.curTarget;
        if (target == null)
        {
            return EBTStatus.BT_FAILURE;
        }
        double mDouble = unit.AttrContainer.GetVal(DEFINE.CS_ATTR_TYPE.CS_AKEY_RADIUS);
        double tmpTarget = target.AttrContainer.GetVal(DEFINE.CS_ATTR_TYPE.CS_AKEY_RADIUS);
        if (skillDesc != null && (skillDesc.skilltype == DEFINE.CS_ACTIVE_SKILL_INSTANT_CAST || skillDesc.skilltype == DEFINE.CS_ACTIVE_SKILL_PERSIST_CAST))
        {
            return EBTStatus.BT_SUCCESS;
        }
        // Other skill types need the target within range plus both units' radius attributes,
        // compared squared; a missing descriptor fails.
        if (skillDesc != null && CSPoint2D.DistanceSqr(target.GetCurPos(), unit.GetCurPos()) < (skillDesc.range + mDouble+ tmpTarget) * (skillDesc.range + mDouble + tmpTarget))
        {
            return EBTStatus.BT_SUCCESS;
        }
        return EBTStatus.BT_FAILURE;
    }

    //公共条件
    public EBTStatus ProbalityInRange(int universalRatio)
    {
        // universalRatio is in parts of 10000: with 2500, the node succeeds when the draw is below
        // 2500.
        int random = unit.csRamdom.Get(0, 10000);
        return random < universalRatio ? EBTStatus.BT_SUCCESS : EBTStatus.BT_FAILURE;
    }
    //移动
    public EBTStatus MoveStop()
    {
        unit.GetMovement().MoveStop();
        return EBTStatus.BT_SUCCESS;
    }
    //主角玩家是否有该任务
    public EBTStatus PlayerHasTask(int taskID)
    {
        // The master ID attribute indexes playerLuaData directly, so it is bounds-checked first; a
        // negative or out-of-range ID fails.
        int playerUnitID = (int)unit.AttrContainer.GetVal(DEFINE.CS_ATTR_TYPE.CS_AKEY_MASTER_ID);
        if(playerUnitID < 0 || playerUnitID >= unit.mgr.playerLuaData.Length)
        {
            return EBTStatus.BT_FAILURE;
        }
        if (unit.mgr.playerLuaData[playerUnitID].PlayerHasTask(taskID))
        {
            return EBTStatus.BT_SUCCESS;
        }
        return EBTStatus.BT_FAILURE;
    }
    
    //怪物向出生点移动
    public EBTStatus MoveForwordBornPos()
    {
        // The escape state suppresses the move, but the node still succeeds; MoveToTarget and
        // MoveToHero follow the same rule.
        bool hasEscape = unit.LuaData.HasSimpleState(DEFINE.CS_RUN_LUA_STATE_ESCAPE);
        if (!hasEscape)
        {
            unit.GetMovement().MoveToBornPos();
        }
        return EBTStatus.BT_SUCCESS;
    }
    //向交互目标移动
    public EBTStatus MoveToInteractTarget()
    {
        if (unit == null)
        {
            return EBTStatus.BT_FAILURE;
        }
        bool isDead = unit.LuaData.HasState(DEFINE.CS_RUN_LUA_STATE_DEAD);
        bool hasEscape = unit.LuaData.HasSimpleState(DEFINE.CS_RUN_LUA_STATE_ESCAPE);
        if (!isDead && !hasEscape)
        {
            int interactTargetID = (int)unit.AttrContainer.GetVal(DEFINE.CS_ATTR_TYPE.CS_AKEY_INTERACT_TARGET_ID);
            CSBattleUnit interacTarget = unit.mgr.GetUnitByID(interactTargetID);
            if (interacTarget == null)
            {
                return EBTStatus.BT_FAILURE;
            }
            CSPoint2D targetPos = interacTarget.GetCurPos();
            // The move is skipped when either coordinate is exactly 0, and the node still
            // succeeds, as it also does when the unit is dead or escaping; only a missing interact
            // target fails.
            if (targetPos.x != 0 && targetPos.y != 0)
            {
                unit.GetMovement().MoveToPos(targetPos);
            }
        }
        return EBTStatus.BT_SUCCESS;
    }
    //怪物向目标移动 (寻路走)
    public EBTStatus MoveToTarget()
    {
        bool hasEscape = unit.LuaData.HasSimpleState(DEFINE.CS_RUN_LUA_STATE_ESCAPE);
        if (!hasEscape)
        {
            unit.Movement.MoveWithPath();
        }
        return EBTStatus.BT_SUCCESS;
    }
    //宠物向角色移动
    public EBTStatus MoveToHero()
    {
        bool hasEscape = unit.LuaData.HasSimpleState(DEFINE.CS_RUN_LUA_STATE_ESCAPE);
        if (!hasEscape)
        {
            unit.GetMovement().MoveToHero();
        }
        return EBTStatus.BT_SUCCESS;
    }
    //选择生活技能的目标 (还没有..)
    public EBTStatus SelectLiveSkillTarget()
    {
        return EBTStatus.BT_SUCCESS;
    }
    //是否达到可交互目标范围目标: 采集,采矿等
    public EBTStatus HasReachInteractTarget(double distance)
    {
        int interactID = (int)unit.AttrContainer.GetVal(DEFINE.CS_ATTR_TYPE.CS_AKEY_INTERACT_TARGET_ID);
        CSBattleUnit target = unit.mgr.GetUnitByID(interactID);
        if (target == null )
        {
            unit.AttrContainer.SetVal(DEFINE.CS_ATTR_TYPE.CS_AKEY_INTERACT_TARGET_ID, 0);
            return EBTStatus.BT_FAILURE;
        }
        double selfR = unit.AttrContainer.GetVal(DEFINE.CS_ATTR_TYPE.CS_AKEY_RADIUS);
        double targetR = target.AttrContainer.GetVal(DEFINE.CS_ATTR_TYPE.CS_AKEY_RADIUS);
        // Reach test: squared distance against (selfR + targetR + distance)²; for example, radii
        // 0.5 and 1 with distance 1.5 allow up to 3, that is 9 when squared.
        double dist = CSPoint2D.DistanceSqr(target.GetCurPos(), unit.GetCurPos());
        if(dist > (selfR + targetR + distance)* (selfR + targetR + distance))
        {
            return EBTStatus.BT_FAILURE;
        }
        // A gatherable unit also needs an available gather skill, which is the same check
        // TriggerInteract makes when it acts.
        if (!target.isBuilding && !target.isNPC)
        {
            int skillID = unit.SkillInstPool.GetAvailableGatherSkill();
            if(skillID <= 0)
            {
                return EBTStatus.BT_FAILURE;
            }
        }
        return EBTStatus.BT_SUCCESS;
    }
    //主角是否需要以指定目标释放技能
    public EBTStatus HeroSkillNeedReachTargetToCast()
    {
        CSCSkillSDesc skillDesc = unit.SkillInstPool.GetHeroSkillSDescBySkillIdx((int)unit.AttrContainer.GetVal(DEFINE.CS_ATTR_TYPE.CS_AKEY_TRIGGER_HERO_SKILL_ID));
        // Succeeds only for a hero skill whose targeting method needs a selected target, and only
        // when such a target is already set.
        if (skillDesc != null && skillDesc.targeting_method == DEFINE.CS_ACT_INST_TARGET_TYPE_NEED_SEL_TARGET && unit.TargetLogic.curTarget != null)
        {
            return EBTStatus.BT_SUCCESS;
        }

        return EBTStatus.BT_FAILURE;
    }
    //是否有可交互目标: 采集，采矿等; 
    public EBTStatus HasInteractTarget()
    {
        int interactID = (int)unit.AttrContainer.GetVal(DEFINE.CS_ATTR_TYPE.CS_AKEY_INTERACT_TARGET_ID);
        // An ID of 0 or less means no interact target; a positive ID whose unit is gone is cleared
        // to 0 and fails.
        if (interactID > 0)
        {
            CSBattleUnit target = unit.mgr.GetUnitByID(interactID);
            if(target == null)
            {
                unit.AttrContainer.SetVal(DEFINE.CS_ATTR_TYPE.CS_AKEY_INTERACT_TARGET_ID, 0);
                return EBTStatus.BT_FAILURE;
            }
            return EBTStatus.BT_SUCCESS;
        }
        return EBTStatus.BT_FAILURE;
    }
    //本身是否有buff
    public EBTStatus HasBuff(int buffID)
    {
        if (buffID <= 0)
        {
            return EBTStatus.BT_FAILURE;
        }
        bool hasBuff = unit.BuffCtrl.HasBuff(buffID);
        if (hasBuff)
        {
            return EBTStatus.BT_SUCCESS;
        }
        return EBTStatus.BT_FAILURE;
    }

    //是否有主动技能可释放
    public EBTStatus HasHeroSkillToCast()
    {
        // A positive queued hero skill ID is enough here; the skill itself is not looked up.
        int skillID = (int)unit.AttrContainer.GetVal(DEFINE.CS_ATTR_TYPE.CS_AKEY_TRIGGER_HERO_SKILL_ID);
        if (skillID > 0)
        {
            return EBTStatus.BT_SUCCESS;
        }
        return EBTStatus.BT_FAILURE;
    }
    //是否有内功可释放
    public EBTStatus HasLiveSkillToCast()
    {
        return EBTStatus.BT_FAILURE;
    }

    //战斗测试--在副本内
    public EBTStatus InDayliInst()
    {
        if (unit.mgr.sceneDesc.scene_type == DEFINE.CS_SCENE_TYPE_DAYLI_INST)
        {
            return EBTStatus.BT_SUCCESS;
        }
        return EBTStatus.BT_FAILURE;
    }
    //角色是否在主城中
    public EBTStatus IsHeroInMainCity()
    {
        int heroID = unit.mgr.heroUnitID;
        CSBattleUnit hero = unit.mgr.GetUnitByID(heroID);
        if(hero == null)
        {
            return EBTStatus.BT_FAILURE;
        }
        // The in-city flag is read as a simple-state value on the hero, and any positive value
        // counts as inside.
        int isInCity = hero.LuaData.SimpleStateGet(DEFINE.CS_RUN_LUA_STATE_IN_CITY);
        if (isInCity > 0)
        {
            return EBTStatus.BT_SUCCESS;
        }
        return EBTStatus.BT_FAILURE;
    }
    //角色是否正在移动或者寻府路
    public EBTStatus HeroPathFinding()
    {
        int heroId = unit.mgr.heroUnitID;
        CSBattleUnit hero = unit.mgr.GetUnitByID(heroId);
        if (hero == null)
        {
            return EBTStatus.BT_FAILURE;
        }
        // Succeeds only when the hero's move mode is joystick; any other mode, or a missing hero,
        // fails.
        if(hero.LuaData.GetUnitMoveMode() == DEFINE.CS_UNIT_MOVE_MODE_JOYSTICK)
        {
            return EBTStatus.BT_SUCCESS;
        }
        return EBTStatus.BT_FAILURE;
    }
    //角色是否正在战斗
    public EBTStatus HeroIsFightting()
    {
        int heroId = unit.mgr.heroUnitID;
        CSBattleUnit hero = unit.mgr.GetUnitByID(heroId);
        if (hero == null || hero.LuaData.HasState(DEFINE.CS_RUN_LUA_STATE_DEAD))
        {
            return EBTStatus.BT_FAILURE;
        }
        // Fighting means the hero's attack-time attribute is below CS_HERO_FIGHTING_TIME; a
        // missing or dead hero fails.
        return hero.AttrContainer.GetVal(DEFINE.CS_ATTR_TYPE.CS_AKEY_ATTACK_TIME) < DEFINE.CS_HERO_FIGHTING_TIME ? EBTStatus.BT_SUCCESS : EBTStatus.BT_FAILURE;
    }
    //是否有位置目标
    public EBTStatus HasPosTarget()
    {
        if (hasPosTarget)
        {
            return EBTStatus.BT_SUCCESS;
        }
        return EBTStatus.BT_FAILURE;
    }
    //是否被动怪物
    public EBTStatus IsPassiveMonster()
    {
        if (unit != null)
        {
            // Same descriptor test as IsTargetPassiveMonster, applied to this unit's own resID.
            CSCUnitSDesc desc = CSCGameDB.GetInstance().GetUnitSDesc(unit.resID);
            if (desc != null && desc.is_passive_monster > 0)
            {
                return EBTStatus.BT_SUCCESS;
            }
            return EBTStatus.BT_FAILURE;
        }
        return EBTStatus.BT_FAILURE;        
    }
}
