/*
 * Adds more movers for battle units. CSBUCPathMover follows a straight navmesh path to a fixed
 * goal one waypoint at a time, and plans again when its waypoints run out. It derives from
 * CSBUCPosMover, which aims the crowd agent at the movement's position-move target.
 * CSBUCFollowHeroMover trails the battle's hero, and CSBUCBornPosMover returns to and wanders
 * around the birth point. CSBUCSkillMover slides the unit to its skill-move target over a set
 * duration, and CSWanderInRoundMover drifts inside a circle, changing heading every few seconds.
 */
using System;
using System.Collections;
using System.Linq;

namespace WELRODEX
{
    class CSBUCPathMover : CSBUCPosMover 
    {
        /// <summary>
        /// True while a path is being followed. It is cleared when planning fails, when the
        /// waypoints are used up, or by Stop.
        /// </summary>
        private bool started;
        private CSPoint2D finalTargetPos = new CSPoint2D();
        private CSPoint2D nextTargetPos = new CSPoint2D();
        /// <summary>
        /// Compared against squared distances, so it acts as a squared arrival radius.
        /// </summary>
        private double minDist;
        /// <summary>
        /// Remaining waypoints, stored as CSNavigation.Vec3Float and taken from the front.
        /// </summary>
        private ArrayList pathList = new ArrayList();
        
        public CSBUCPathMover(CSBattleUnit owner):base(owner)         {
        }
        /// <summary>
        /// Plans again only when no path is active or the goal has changed, so calling Start every
        /// frame with the same goal keeps the current path. minDist is updated on every call.
        /// </summary>
        public void Start(CSPoint2D target_pos, double min_dist)
        {
            minDist = min_dist;
            if (!started || !CSPoint2D.IsEqual(finalTargetPos, target_pos))
            {
                finalTargetPos = target_pos;
                started = CalcPath();
            }
            if (started)
            {
                MoveToNextPosInPath();
            }
        }

        /// <summary>
        /// Resets the goal and the next waypoint to the current pos.
        /// </summary>
        public void Stop()
        {
            pathList.Clear();
            minDist = 0;
            finalTargetPos = pos;
            nextTargetPos = pos;
            started = false;
        }

        /// <summary>
        /// Snaps the goal onto the navmesh from camera height; if no ground is found (result &lt;=
        /// 0), the raw goal at that height is used. It then asks for a straight path from pos at
        /// the unit's base height, and a negative result or an empty list gives false. On success
        /// the first waypoint goes into nextTargetPos. Navigation points are (x, height, z), and
        /// the mover's 2D y corresponds to z.
        /// </summary>
        public bool CalcPath()
        {
            float dstX = 0;
            float dstY = 0;
            float dstZ = 0;
            if(owner.mgr.navigation.GetNearestGround((float)finalTargetPos.x, CSCameraController.INITIAL_CAMERA_Y, (float)finalTargetPos.y, ref dstX, ref dstY, ref dstZ) <= 0)
            {
                dstX = (float)finalTargetPos.x;
                dstY = CSCameraController.INITIAL_CAMERA_Y;
                dstZ = (float)finalTargetPos.y;
            }
            if (owner.mgr.navigation.FindStraightPath((float)pos.x, movement.GetBaseHeight(), (float)pos.y, dstX, dstY, dstZ, ref pathList) < 0) {
                return false;
            }
            if (pathList.Count <= 0){
                return false;
            }
            PopNextPath();
            return true;
        }

        /// <summary>
        /// Moves the front waypoint into nextTargetPos, taking its x and z. When no waypoints
        /// remain it clears started, which ends the skip loop in MoveToNextPosInPath.
        /// </summary>
        private void PopNextPath()
        {
            if (pathList.Count <= 0)
            {
                started = false;
                return;
            }
            CSNavigation.Vec3Float nextPathPos = (CSNavigation.Vec3Float)pathList[0];
            pathList.RemoveAt(0);
            nextTargetPos.x = nextPathPos.x;
            nextTargetPos.y = nextPathPos.z;
        }

        /// <summary>
        /// Plans again when the list is empty. It then skips waypoints already within minDist and
        /// aims targetPos and the crowd agent at the first waypoint outside it. Example: minDist
        /// 0.25 skips waypoints within 0.5 units.
        /// </summary>
        public void MoveToNextPosInPath()
        {
            if (!started)
            {//不知道为啥，有的时候CSBUStand之类后面会再调用MoveToNextPosInPath，这个时候此处需判断一下不让其进一步执行俩
                return;
            }
            if (pathList.Count <= 0) {
                started = CalcPath();
                if (!started) {
                    return;
                }
            }
            while (started && pos.DistanceSqr(nextTargetPos) <= minDist )
            {
                PopNextPath();
            }
            if (started)
            {
                targetPos = nextTargetPos;
                owner.mgr.navigation.SetCrowdAgentTarget(movement.crowdIndex, (float)nextTargetPos.x, CSCameraController.INITIAL_CAMERA_Y, (float)nextTargetPos.y);
            }
        }
        /// <summary>
        /// Replaces the run-mover update, so neither UpdateTargetPos nor UpdateBlockSize runs here.
        /// It only advances once the current waypoint is within minDist.
        /// </summary>
        override public void Update(double delta)
        {
            if (!started)
            {
                return;
            }
            if (pos.DistanceSqr(nextTargetPos) <= minDist) {
                MoveToNextPosInPath();
            }
        }
    }
   

    class CSBUCPosMover : CSBUCRunMover
    {
        
        public CSBUCPosMover(CSBattleUnit owner) : base(owner){
        }
        /// <summary>
        /// Aims at movement.mPosMoveTarget on every call instead of the unit's current target.
        /// </summary>
        override public void UpdateTargetPos() {
            targetPos = movement.mPosMoveTarget;
            owner.mgr.navigation.SetCrowdAgentTarget(movement.crowdIndex, (float)targetPos.x, movement.GetBaseHeight(), (float)targetPos.y);
        }
    }
    class CSBUCFollowHeroMover : CSBUCRunMover
    {
        public CSPoint2D wanderTarget = new CSPoint2D();
        public bool wandering;
        public CSBUCFollowHeroMover(CSBattleUnit owner) : base(owner){
        }
        /// <summary>
        /// Follows the hero's position. A pet that has a unit attribute description is offset along
        /// the hero's facing by pet_follow_distance; for example, a hero at (10,0) facing (1,0)
        /// with distance 2 gives (12,0). With no hero, or when this unit is the hero, the unit's
        /// own position is used. The result is also stored in targetPos.
        /// </summary>
        public CSPoint2D GetTargetPos(CSBattleUnit heroUnit)
        {
            if (heroUnit != null && heroUnit != owner)
            {
                CSCUnitAttrDesc attrDesc = CSCGameDB.GetInstance().GetUnitAttrDesc(owner.resID);
                targetPos = heroUnit.GetCurPos();
                if (attrDesc != null && owner.isPet)
                {
                    targetPos = targetPos + heroUnit.GetCurDir() * attrDesc.pet_follow_distance;
                }
            }
            else
            {
                targetPos = owner.GetCurPos();
            }
            return targetPos;
        }

        /// <summary>
        /// Uses the owner's own radius attribute, capped at 2, as a stop radius. Inside it, with
        /// the hero sitting, the unit stops and the crowd target is left unchanged; otherwise the
        /// agent is aimed at the follow point.
        /// </summary>
        override public void UpdateTargetPos() {
            CSBattleUnit owner = this.owner;
            int team = (int)(owner.LuaData.GetUnitAttr(CSBUFunctionDefine.CS_BUFUNC_BTL_PROP_TEAM));
            int heroID = owner.mgr.heroUnitID;
            CSBattleUnit heroUnit = owner.mgr.GetUnitByID(heroID);
            GetTargetPos(heroUnit);
            
            if (heroUnit != null) {
                double targetHeroRadius = owner.LuaData.GetUnitAttr(CSBUFunctionDefine.CS_BUFUNC_BTL_PROP_RADIUS);
                if (targetHeroRadius > 2){
                    targetHeroRadius = 2;
                }
                if (movement.pos.DistanceSqr(targetPos) < targetHeroRadius * targetHeroRadius && heroUnit.GetUnitMoveMode() == CSBattleUnitMoveMode.CS_MOVE_SIT) {
                    movement.MoveStop();
                    return;
                }
            }
            owner.mgr.navigation.SetCrowdAgentTarget(movement.crowdIndex, (float)targetPos.x, movement.GetBaseHeight(), (float)targetPos.y);
            wandering = false;
            lastTargetPos = targetPos;
        }

        override public void Update(double delta)
        {
            UpdateTargetPos();
            UpdateBlockSize();
        }
    }
    class CSBUCBornPosMover : CSBUCRunMover
    {
        /// <summary>
        /// Bounds in seconds for the random wait between wander picks.
        /// </summary>
        private const double MAX_DIR_CHG_TIME_MIN = 2;
        private const double MAX_DIR_CHG_TIME_MAX = 4;
        public double dirChgTimer;
        public CSBUCBornPosMover(CSBattleUnit owner) : base(owner){
        }
        /// <summary>
        /// Does nothing when the owner is missing or dead. Outside wander_radius of the birth point
        /// the agent is sent home. Inside it, a new wander point is picked only when wander_radius
        /// is positive and dirChgTimer has run out; otherwise the current agent target is kept.
        /// </summary>
        override public void UpdateTargetPos() {
            if (owner != null && !owner.LuaData.HasState(CSBUFunctionDefine.CS_BUFUNC_STATE_DEAD)) {
                targetPos = new CSPoint2D(owner.bornX, owner.bornY);
            } else {
                return;
            }
            CSCUnitSDesc desc = CSCGameDB.GetInstance().GetUnitSDesc(owner.resID);

            if (CSPoint2D.Distance(pos, targetPos) < desc.wander_radius) {
                if (desc.wander_radius > 0 && dirChgTimer <= 0) {
                    StartWander();
                }
            } else {
                owner.mgr.navigation.SetCrowdAgentTarget(movement.crowdIndex, (float)targetPos.x, movement.GetBaseHeight(), (float)targetPos.y);
            }
            lastTargetPos = targetPos;
            owner.mgr.csLog.LogBtlDetail("CSBUCBornPosMover UpdateTargetPos {0} {1}", targetPos.x, targetPos.y);
        }

        /// <summary>
        /// The timer is decreased before UpdateTargetPos, so the wander check sees this frame's
        /// elapsed time.
        /// </summary>
        override public void Update(double delta)
        {
            dirChgTimer -= delta;
            UpdateTargetPos();
            UpdateBlockSize();
        }

        /// <summary>
        /// Picks a random navmesh point within wander_radius of the birth point and targets it if
        /// the query succeeds (&gt; 0). The timer is reset to 2 to 4 seconds even when the query
        /// fails, so the next try waits.
        /// </summary>
        public void StartWander() {
            float dstX = 0;
            float dstY = 0;
            float dstZ = 0;
            CSCUnitSDesc desc = CSCGameDB.GetInstance().GetUnitSDesc(owner.resID);
            if (owner.mgr.navigation.FindRandomPointAroundCircle((float)targetPos.x, movement.GetBaseHeight(), (float)targetPos.y, desc.wander_radius, ref dstX, ref dstY, ref dstZ) > 0) {
                owner.mgr.navigation.SetCrowdAgentTarget(movement.crowdIndex, dstX, dstY, dstZ);
            }
            dirChgTimer = owner.csRamdom.GetDouble(MAX_DIR_CHG_TIME_MIN, MAX_DIR_CHG_TIME_MAX);
        }

    }
    class CSBUCSkillMover : CSBUCMoverBase
    {
        public CSPoint2D targetPos;
        public CSPoint2D curDir;
        /// <summary>
        /// -1 means the speed has not been computed yet; the first Update with a positive duration
        /// sets it.
        /// </summary>
        public double moveSpeed = -1;
        protected double tickTimer;
        public CSBUCSkillMover(CSBattleUnit owner)         {
            Init(owner);
            moveSpeed = -1;
        }
        /// <summary>
        /// With no positive duration, the unit jumps straight to skillMoveTargetPos. Otherwise the
        /// speed is fixed on the first call as start-to-target distance divided by duration. Each
        /// call then moves speed times delta along the current direction toward the target, with
        /// delta capped at the duration. Example: 6 units over 2 s gives speed 3, so a 0.1 s frame
        /// moves 0.3.
        /// </summary>
        override public void Update(double delta)
        {
            double totalTime = owner.Movement.mSkillMoveDuration;
            if (totalTime <= 0)
            {
                pos = owner.skillMoveTargetPos;
                owner.Movement.SetAgentPosForSkillMove(pos);
            }
            else
            {
                targetPos = owner.skillMoveTargetPos;
                curDir = targetPos - pos;
                if (moveSpeed < 0) {
                    moveSpeed = curDir.Length() / totalTime;
                }
                curDir.Normalize();
                CSPoint2D originalPos = pos; 
                if(delta > totalTime)  {
                    delta = totalTime;
                }
                double moveDist = moveSpeed * delta;
                CSPoint2D moveDir = curDir * moveDist;
                pos = moveDir + originalPos;
                owner.mgr.csLog.LogBtlDetail("CSBUCSkillMover2 update {0} {1} {2} {3} {4} {5}", curDir.x, curDir.y, originalPos.x, originalPos.y, pos.x, pos.y);
                owner.mgr.csLog.LogBtlDetail("CSBUCSkillMover3 update {0} {1} {2} {3}", moveDist, delta, moveDir.x, moveDir.y);
                owner.Movement.SetAgentPosForSkillMove(pos);
            }
            owner.mgr.csLog.LogBtlDetail("CSBUCSkillMover update {0} {1} {2} {3}", totalTime, targetPos.x, targetPos.y, moveSpeed);
        }

        /// <summary>
        /// Running Init again resets the cached speed, so the next Update computes it afresh.
        /// </summary>
        override public void Init(CSBattleUnit owner)
        {
            base.Init(owner);
            moveSpeed = -1;
        }

        public void OnActive(bool active)
        {
            if (!active)
            {
                
            }
        }


    }

    class CSWanderInRoundMover : CSBUCMoverBase
    {
        public CSPoint2D moveCenter;
        public double moveRadius;
        public double dirChgTimer;
        public CSPoint2D curDir;
        public CSWanderInRoundMover(CSBattleUnit owner) : base()
        {
            Init(owner);
        }

        private const double MAX_DIR_CHG_TIME = 3;
        /// <summary>
        /// Heads for a random point on the circle's rim and restarts the 3-second timer. The team
        /// attribute is passed for GetRandPtOnRound's tiny-radius case.
        /// </summary>
        private void CalcNewDir()
        {
            CSPoint2D nextMovePt = CSBUCMoverBase.GetRandPtOnRound(moveCenter, moveRadius, owner.csRamdom, (int)owner.LuaData.GetUnitAttr(CSBUFunctionDefine.CS_BUFUNC_BTL_PROP_TEAM));
            curDir = nextMovePt - pos;
            curDir.Normalize();
            dirChgTimer = MAX_DIR_CHG_TIME;
        }
        /// <summary>
        /// Outside the circle the unit heads straight back to the centre. Inside, it keeps curDir
        /// until the timer runs out; if the next step would leave the circle, that step goes toward
        /// the centre instead and the timer is not reset. Only this mover's pos changes, by
        /// owner.speed times delta.
        /// </summary>
        override public void Update(double delta)
        {   
            if (CSPoint2D.DistanceSqr(pos, moveCenter) > moveRadius * moveRadius)
            {
                curDir = moveCenter - pos;
                curDir.Normalize();
                pos += curDir * owner.speed * delta;
                return;
            }
            dirChgTimer -= delta;
            if (dirChgTimer <= 0)
            {
                CalcNewDir();
            }
            
            CSPoint2D nextPos = pos + curDir * owner.speed * delta;
            if (CSPoint2D.DistanceSqr(nextPos, moveCenter) > moveRadius * moveRadius)
            {
                curDir = moveCenter - pos;
                curDir.Normalize();
                nextPos = pos + curDir * owner.speed * delta;
                pos = nextPos;
            }
            else
            {
                pos = nextPos;
            }
        }
    }
}
