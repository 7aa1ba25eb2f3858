/*
 * Defines movers that decide, each frame, where a battle unit heads. CSBUCMoverBase binds a mover
 * to its unit and that unit's CSMovement, and supplies a random point on a circle. CSBUCRunMover
 * aims the unit's navigation crowd agent at the unit's current target, or at its own pos when
 * there is none, and sets the movement block size from a unit attribute. CSBUCHeroMover instead
 * pushes the hero along its facing when it has not already moved this frame.
 */
using System;

namespace WELRODEX
{
    class CSBUCMoverBase
    {
        public CSBattleUnit owner;
        protected CSMovement movement;
        public CSBUCMoverBase()
        {
        }
        public CSPoint2D pos {
            get; set;
        }
        public virtual void Update(double delta)
        {
        }
        public virtual void Init(CSBattleUnit owner)
        {
            this.owner = owner;
            this.movement = owner.GetMovement();
        }
        /// <summary>
        /// Draws x uniformly across the circle's width and picks the upper or lower half at random,
        /// then solves y from the circle equation so the point lies on the rim. Example: centre
        /// (0,0), radius 5, x 3 gives y = ±4. A radius of 0.01 or less returns s_enemyBasePos[team
        /// - 1] instead.
        /// </summary>
        public static CSPoint2D GetRandPtOnRound(CSPoint2D roundCenter, double roundRadius, CSRandom random, int team)
        {

            if (roundRadius <= 0.01)
            {
                return CSDataUtil.s_enemyBasePos[team - 1];
            }
            //这里的做法是 得到这个圆的内切矩形的上下两条边交点 上的随机点
            CSPoint2D party = new CSPoint2D();
            int heightUp = random.Get(0, 1);
            party.x = random.GetDouble(roundCenter.x - roundRadius, roundCenter.x + roundRadius);
            double diffToCenter = party.x - roundCenter.x;
            if (Math.Abs(diffToCenter) > roundRadius)
            {//应该都不会出现这个情况吧
                diffToCenter = roundRadius;
                party.x = roundCenter.x - roundRadius;
            }
            if (heightUp > 0)
            {
                party.y = Math.Sqrt(roundRadius * roundRadius - diffToCenter * diffToCenter) + roundCenter.y;
            }
            else
            {
                party.y = (-(Math.Sqrt(roundRadius * roundRadius - diffToCenter * diffToCenter))) + roundCenter.y;
            }
            return party;
        }
    }

    class CSBUCRunMover : CSBUCMoverBase
    {
        /// <summary>
        /// Approximately the square root of two, used when deriving blockSize.
        /// </summary>
        public readonly static double SQR2 = 1.4142135;
        public CSPoint2D lastTargetPos;
        public CSPoint2D targetPos; 
        public CSPoint2D curDir;
        /// <summary>
        /// Both timers are only decreased in UpdateTick and zeroed in RefreshTicks;
        /// GeneratePathFindTick also reseeds tickTimer.
        /// </summary>
        protected double wayNotFoundWaitTimer;
        protected double tickTimer;

        public CSBUCRunMover(CSBattleUnit owner)
        {
            Init(owner);
        }

        public void UpdateTick(double delta)
        {
            tickTimer -= delta;
            wayNotFoundWaitTimer -= delta;
        }
        /// <summary>
        /// Uses the first level in s_findPathTickLv whose maxUnit is above the current unit count,
        /// and draws tickTimer between that level's minTick and maxTick. If no level matches,
        /// tickTimer keeps its old value. Any result at or below zero becomes 2.
        /// </summary>
        protected void GeneratePathFindTick() {
            int unitCount = owner.mgr.GetUnitCount();
            for(int i=0;i< CSDataUtil.s_findPathTickLv.Count;i++) {
                if (unitCount < CSDataUtil.s_findPathTickLv[i].maxUnit) {
                    tickTimer = owner.csRamdom.GetDouble(CSDataUtil.s_findPathTickLv[i].minTick, CSDataUtil.s_findPathTickLv[i].maxTick);
                    owner.mgr.csLog.LogBtlDetail("GeneratePathFindTick {0}, {1}", owner.csRamdom.GetSeedVal(), tickTimer);
                    break;
                }
            }

            if (tickTimer <= 0) {
                tickTimer = 2;
            }
        }

        /// <summary>
        /// Reseeds the path-find tick, then aims the crowd agent at targetPos at the unit's own
        /// base height and returns what SetCrowdAgentTarget returns.
        /// </summary>
        public bool FindPath()
        {
            CSBattleUnit owner = this.owner;
            double r = owner.LuaData.GetUnitAttr(37);
            double d = owner.LuaData.GetUnitAttr(CSBUFunctionDefine.CS_BUFUNC_BTL_PROP_RADIUS);
            GeneratePathFindTick();
            return owner.mgr.navigation.SetCrowdAgentTarget(movement.crowdIndex, (float)targetPos.x, movement.GetBaseHeight(), (float)targetPos.y);
        }

        public void RefreshTicks() {
            wayNotFoundWaitTimer = 0;
            tickTimer = 0;
        }

        /// <summary>
        /// Aims at the current target's position and base height, or at this mover's pos and the
        /// unit's own height when there is no target, then records the aim in lastTargetPos.
        /// </summary>
        public virtual void UpdateTargetPos() {
            CSBattleUnit owner = this.owner;
            CSBattleUnit targetUnit = owner.GetCurTarget();
            float targetHeight = 0;
            if (targetUnit != null) {
                targetPos = targetUnit.GetCurPos();
                targetHeight = targetUnit.GetMovement().GetBaseHeight();
                owner.mgr.csLog.LogBtlDetail("CSBUCRunMover UpdateTargetPos {0} {1}", targetPos.x, targetPos.y);
            } else {
                targetPos = pos;
                targetHeight = movement.GetBaseHeight();
            }
            owner.mgr.navigation.SetCrowdAgentTarget(movement.crowdIndex, (float)targetPos.x, targetHeight , (float)targetPos.y);
            lastTargetPos = targetPos;
        }

        override public void Update(double delta)
        {
            CSBattleUnit owner = this.owner;
            double r = owner.LuaData.GetUnitAttr(CSBUFunctionDefine.CS_BUFUNC_BTL_PROP_RADIUS) / 2;

            CSCUnitAttrDesc attrDesc = CSCGameDB.GetInstance().GetUnitAttrDesc(owner.resID);
            UpdateTargetPos();
            UpdateBlockSize();
        }

        /// <summary>
        /// Buildings use ceil(a*2/√2) and other units use the truncated value of a*4/(3√2), where a
        /// is unit attribute 37. Example: a = 3 gives 5 for a building and 2 otherwise.
        /// </summary>
        public void UpdateBlockSize()
        {
            CSBattleUnit owner = this.owner;
            double r = owner.LuaData.GetUnitAttr(CSBUFunctionDefine.CS_BUFUNC_BTL_PROP_RADIUS) / 2;
            CSMovement movement = owner.GetMovement();
            if (owner.isBuilding) {
                movement.blockSize = (int)Math.Ceiling(owner.LuaData.GetUnitAttr(37) * 2 / SQR2);
            } else {
                movement.blockSize = (int)(owner.LuaData.GetUnitAttr(37) * 2 * 2 / (3 * SQR2));
            }
        }

        override public void Init(CSBattleUnit owner)
        {
            base.Init(owner);
        }

        /// <summary>
        /// Copies the movement's current direction and resets blockSize to 0.
        /// </summary>
        public void Init(CSPoint2D startPos)
        {
            curDir = movement.curDir;
            movement.blockSize = 0;
        }

        public void OnActive(bool active)
        {
        }
    }
    class CSBUCHeroMover : CSBUCRunMover
    {

        public CSBUCHeroMover(CSBattleUnit owner) : base(owner){
        }
        /// <summary>
        /// Moves only if the movement has not moved the hero this frame. The step is speed times
        /// the fixed frame interval along the current direction, so delta is not used.
        /// </summary>
        override public void Update(double delta)
        {
            if (!movement.heroMoveThisFrame) {
                CSPoint2D dir = movement.curDir;
                double moveDis = owner.AttrContainer.GetVal(CSBUFunctionDefine.CS_BUFUNC_BTL_PROP_SPEED) * CSDefine.BATTLE_CONFIG_FRAME_INTERVAL;
                movement.SetPosForHero(movement.pos + dir * moveDis);
            }
        }
    }
}
