/*
 * Keeps one battle object's position, facing and navigation presence for a single unit. Each frame
 * it runs skill-move timers, picks one mover from the move mode stored in the unit's Lua data, and
 * reads the navigation crowd agent's position back into pos. A unit sits in navigation either as a
 * crowd agent while moving or as a static obstacle while idle, and _SetMoveMode switches between
 * the two. Init(owner) and then Init(startPos, teamIdx) must run before Update, because the movers
 * are created there and the pos setter writes to them. Pooled message-parameter classes carry data
 * for SendMsg and OnMessage.
 */
using System;

namespace WELRODEX
{
    public class CSMovement : CSBUCBase
    {
        /// <summary>
        /// 常规移动行为，追随路径点
        /// </summary>
        private CSBUCRunMover runMover;

        /// <summary>
        /// 技能移动行为
        /// </summary>    
        private CSBUCSkillMover skillMover;

        /// <summary>
        /// 向前伙伴单位靠拢的移动
        /// </summary>
        private CSBUCFollowHeroMover followHeroMover;

        /// <summary>
        /// 向出生点靠拢的移动
        /// </summary>
        private CSBUCBornPosMover goToBornPosMover;

        /// <summary>
        /// 在玩家位置附近绕圈移动
        /// </summary>
        private CSWanderInRoundMover roundWanderMover;

        /// <summary>
        /// SetPos移动方式
        /// </summary>
        private CSBUCPosMover posMover;

        /// <summary>
        /// 英雄Move的移动方式，间接从SetPosition赋值
        /// </summary>
        private CSBUCHeroMover heroMover;

        /// <summary>
        /// Driven only in MM_MOVE_WITH_PATH; _SetMoveMode and _MoveImpl stop it whenever any other
        /// mode is entered.
        /// </summary>
        private CSBUCPathMover pathMover;

        /// <summary>
        /// 方便调用，其中的回合逻辑
        /// </summary>
        private CSBattleUnit ownerAsBattleUnit;

        /// <summary>
        /// Set by TeleportToPos and consumed by a single Update in MM_TELEPORT, so the
        /// stop-at-target runs once rather than every frame.
        /// </summary>
        private bool needTelport = false;

		/// <summary>
		/// Crowd agent handle, or -1 while the unit has no agent. Update, InitCrowdIndex and
		/// OnActive rely on -1 meaning none.
		/// </summary>
		public int crowdIndex = -1;
		/// <summary>
		/// Static obstacle handle, or -1 for none. When this and crowdIndex are both -1, the next
		/// Update snaps the unit to ground and registers a new obstacle.
		/// </summary>
		public int obticleIndex = -1;
		/// <summary>
		/// Last known navmesh height. It is the search height for GetNearestGround, and the
		/// obstacle's y is this minus 5.
		/// </summary>
		public float baseHeight = 54;

		public int[] rectangleIndex = new int[4];

		/// <summary>
		/// 只有单位行进中会更新此坐标缓存，SetPos只会指定撞击后的坐标，跳跃只会指定起跳坐标
		/// </summary>
		protected CSPoint2D _pos;

        public CSPoint2D blockPos;

        /// <summary>
        /// 阻挡的尺寸，1则为0
        /// </summary>
        public int blockSize;

        /// <summary>
        /// Value of pos before its latest assignment. The pos setter writes it, and
        /// GetFrameMoveLength measures against it.
        /// </summary>
        public CSPoint2D lastPos = new CSPoint2D();

        /// <summary>
        /// 临时存储邻居，避免每次申请，注意是线性增长的
        /// </summary>
        private int[] tmpNeighors;

        /// <summary>
        /// 临时存储攻击当前单位的对象，避免每次申请
        /// </summary>
        private int[] tmpAttackingUnits;

        /// <summary>
        /// 下次单位碰撞处理时间
        /// </summary>
        protected double updateCollideTick;

		/// <summary>
		/// originDir is the most recent meaningful displacement. lastDir and lastLastDir hold the
		/// two before it. Update sums all three and normalizes to smooth facing, e.g. displacements
		/// (1,0), (0,1), (1,0) give (2,1), about (0.894, 0.447).
		/// </summary>
		private CSPoint2D originDir = new CSPoint2D();
		private CSPoint2D lastDir = new CSPoint2D();
		private CSPoint2D lastLastDir = new CSPoint2D();

        /// <summary>
        /// Remaining skill-move duration as copied by Update after _OnUpdate has already counted
        /// down this frame.
        /// </summary>
        public double skillMoveDurationLast;

        // current move direction:
        public CSPoint2D curDir;

        private bool isDead;
        private bool mIsBuilding;
        /// <summary>
        /// Destination recorded by _MoveImpl for position-based moves.
        /// </summary>
        public CSPoint2D mPosMoveTarget;
        /// <summary>
        /// Set by SetPosForHero, even when it rejects the move, and cleared at the end of every
        /// Update that gets past the dead check.
        /// </summary>
        public bool heroMoveThisFrame;
        /// <summary>
        /// Four box-obstacle handles for a CHEST-type unit, or null when none are registered.
        /// </summary>
        private int[] mBlankRctangleObstacle;
        /// <summary>
        /// Handle of the single RECTANGLE-type box obstacle, or -1 for none.
        /// </summary>
        private int mRctangleObstacle = -1;
        /// <summary>
        /// A zero vector means no target is set. IsAtTargetMovePos therefore treats a target
        /// exactly at the origin as unset.
        /// </summary>
        public CSPoint2D TargetMovePos;

        /// <summary>
        /// Dividing a diameter by this gives the side of the square inscribed in the circle. For
        /// radius 10: 20 / 1.4142135 ≈ 14.14, so blockSize is 14 whether or not +0.5 rounding is
        /// used.
        /// </summary>
        public static readonly double SQR2 = 1.4142135;

        /// <summary>
        /// The setter keeps the previous value in lastPos and rounds to two decimals (12.3456
        /// becomes 12.35). It clamps to the CSDataUtil map bounds, pushes position and current
        /// facing to Lua, copies the result into every mover, and updates the cell partition.
        /// </summary>
        public CSPoint2D pos
        {
            get
            {
                return _pos;
            }

            protected set
            {
                lastPos.x = _pos.x;
                lastPos.y = _pos.y;
                _pos.x = Math.Round(value.x * 100) / 100;
                _pos.y = Math.Round(value.y * 100) / 100;
                _pos.x = Math.Min(_pos.x, CSDataUtil.s_mapXmax);
                _pos.x = Math.Max(_pos.x, CSDataUtil.s_mapXmin);
                _pos.y = Math.Min(_pos.y, CSDataUtil.s_mapYmax);
                _pos.y = Math.Max(_pos.y, CSDataUtil.s_mapYmin);
                owner.LuaData.SyncFromCSharp(_pos.x, _pos.y, curDir.x, curDir.y, 0);

                // Only battle units have movers and partition entries. For any other object type
                // the mover fields stay null, so this guard keeps the setter usable there.
                if (owner.objType == CSBattleObj.BattleObjType.BOT_UNIT)
                {
                    runMover.pos = _pos;
                    skillMover.pos = _pos;
                    followHeroMover.pos = _pos;
                    roundWanderMover.pos = _pos;
                    goToBornPosMover.pos = _pos;
                    pathMover.pos = _pos;
                }

                //! 位置更新
                if (owner.objType == CSBattleObj.BattleObjType.BOT_UNIT)
                {
                    owner.mgr.csLog.LogBtlDetail("CSBUCMovement cellpartition UpdateUnitPos {0} {1} {2} {3} {4}", owner.netID, _pos.x, _pos.y, lastPos.x, lastPos.y);
                    owner.mgr.cellpartition.UpdateUnitPos(owner.netID, _pos, lastPos);
                }
            }
        }

		/// <summary>
		/// Length of the last position change. It is zero after Update sets lastPos = pos, which
		/// happens when there is no crowd agent or after a ground snap.
		/// </summary>
		internal double GetFrameMoveLength()
		{
			return (_pos - lastPos).Length();
		}
        /// <summary>
        /// Countdowns set from CSMSG_SKILL_MOVE when prepareTime &gt; 0. _OnUpdate switches to
        /// MM_SKILL_MOVE when either one reaches zero.
        /// </summary>
        private double mSkillMovePrepareTime = 0;
        private double mSkillMoveFullTime = 0;

		/// <summary>
		/// Reads the crowd agent's current height into baseHeight. With no agent or a failed query,
		/// it returns the cached value unchanged.
		/// </summary>
		public float GetBaseHeight()
		{
			float x=0, y = 0, z = 0;
			if (owner.mgr.navigation.GetCrowdAgentPos(crowdIndex, ref x, ref y, ref z))
            {
				baseHeight = y;
			}
			return baseHeight;
		}

		/// <summary>
		/// Order matters. The dead check comes first, then skill timers, then first-time obstacle
		/// registration, then the building short-circuit, the mover for the current mode, and
		/// finally reading the agent's position back into pos and updating facing history. Objects
		/// that are not battle units stop after the timers.
		/// </summary>
		internal override void Update(double delta)
		{
			if ( isDead ) return;

            _OnUpdate(delta);
            if (ownerAsBattleUnit == null) return;
			float x = 0, y=0, z = 0;
			// Both handles are -1 on first update and again after OnActive(false). The unit is
			// snapped to the nearest ground when one is found and then registered as a static
			// obstacle of PointRadius at baseHeight - 5 with height 20.
			if (crowdIndex == -1 && obticleIndex == -1)
			{
				float PointRadius = (float)owner.LuaData.GetUnitAttr(CSAttributeEnum.UNIT_POINT_RADIUS);
				if ( owner.mgr.navigation.GetNearestGround((float)pos.x, baseHeight, (float)pos.y, ref x, ref y, ref z) > 0 )
				{
					pos = new CSPoint2D(x, z);
					// Assigning lastPos after the snap keeps the snap from being reported as
					// movement by GetFrameMoveLength.
					lastPos = pos;
					baseHeight = y;
				}
				obticleIndex = owner.mgr.navigation.AddObstacle((float)pos.x, baseHeight - 5f, (float)pos.y, PointRadius, 20);
			}

			bool buildFlag = ownerAsBattleUnit.isBuilding;
            int moveMode = ownerAsBattleUnit.LuaData.GetUnitMoveMode();
            double skillMoveDuration = ownerAsBattleUnit.Movement.mSkillMoveDuration;
            skillMoveDurationLast = skillMoveDuration;
            // Buildings never move. They only refresh blockSize from their radius, and they skip
            // the mover dispatch and position read-back.
            if (buildFlag)
            {
                double radius = ownerAsBattleUnit.GetUnitAttr(CSAttributeEnum.UNIT_RADIUS);
                blockSize = (int)(radius * 2 / SQR2 + 0.5);
                return;
            }

            // Modes without a case, such as MM_NO, MM_JUMP, MM_FOLLOW_FRONT_UNIT and
            // MM_TETHEREDMOVE, reach default. There only blockSize is recomputed and no mover
            // runs.
            switch (moveMode)
            {
            case (int)CSLuaEnum.MM_SKILL_MOVE:
                skillMover.Update(delta);
                break;
            case (int)CSLuaEnum.MM_PATHFIND:
                runMover.Update(delta);
                curDir.Normalize();
                break;
            case (int)CSLuaEnum.MM_FOLLOW_HERO:
                followHeroMover.Update(delta);
                break;
            case (int)CSLuaEnum.MM_BORN:
                goToBornPosMover.Update(delta);
                break;
            case (int)CSLuaEnum.MM_RANDOM:
                roundWanderMover.Update(delta);
                break;
            case (int)CSLuaEnum.MM_POS_MOVE:
                posMover.Update(delta);
                break;
            case (int)CSLuaEnum.MM_TELEPORT:
                // The teleport target comes from the battle unit.
                // StopAtPositionNoCalcNearestGround places the unit there as an obstacle but
                // leaves the move mode as MM_TELEPORT.
                if (needTelport)
                {
                    StopAtPositionNoCalcNearestGround(ownerAsBattleUnit.teleportTargetPos);
                    needTelport = false;
                }
                //不需要逐帧调用了，StopAtPosition
                break;
            case (int)CSLuaEnum.MM_TAUNT:
                // Client没有这种移动方式,直接不动
                break;
            case (int)CSLuaEnum.MM_HERO_MOVE:
                heroMover.Update(delta);
                break;
            case (int)CSLuaEnum.MM_MOVE_WITH_PATH:
                pathMover.Update(delta);
                break;
            default:
                logger.LogBtlDetail("CSBUCMovement:Update ClearGridBlock {0} ", owner.netID);
                double radius = ownerAsBattleUnit.GetUnitAttr(CSAttributeEnum.UNIT_RADIUS);
                blockSize = (int)(radius * 2 / SQR2 + 0.5);
                break;
            }

            // While a crowd agent exists, the navigation simulation owns the position, and the
            // mover output reaches pos through it. Without an agent, lastPos is set to pos so the
            // frame reports no movement.
            if (owner.mgr.navigation.GetCrowdAgentPos( crowdIndex, ref x, ref y, ref z ))
			{
				CSPoint2D lastPos2 = pos;
				pos = new CSPoint2D(x, z);
                //客户端在跳跃时，也会有坐标，但实际上会被跳跃中弹道运动盖掉，如果朝向是利用坐标得到的话，跳跃中得到的朝向是不对的
                //这里稍微处理下，如果在跳跃状态，就不改朝向
                if (moveMode != (int)CSLuaEnum.MM_HERO_MOVE)//jump在这里已经拿不到了
                {
                    // A squared distance of 1e-5 is about 0.0032 units. Smaller steps keep the
                    // previous facing so jitter does not spin the unit. MM_HERO_MOVE is excluded
                    // because SetPosForHero already sets curDir from the requested point.
                    if (pos.DistanceSqr(lastPos2) > 1e-5)//有一定意义的移动
                    {
                        originDir = pos - lastPos2;
                        curDir = (originDir + lastDir + lastLastDir);
                        curDir.Normalize();
                    }
                }
			}
			else
			{
				lastPos = pos;
			}

			// History shifts every frame. When nothing moved, originDir keeps its old value, so
			// the smoothing window refills with the last real displacement.
			lastLastDir = lastDir;
			lastDir = originDir;

            if (CSNavigation.drawPath && crowdIndex >= 0)
			{
				owner.mgr.navigation.DrawCrowdAgentPath(crowdIndex);
			}

			heroMoveThisFrame = false;
		}

		/// <summary>
		/// 防止出现分段的鬼畜移动行为,在刚解除眩晕、冲锋技能中断、或移动技能开始时访问
		/// </summary>
		protected void GenerateUpdateCollideTick()
        {
            // Draws a random delay in [0.1, 0.3] from the unit's own generator.
            updateCollideTick = owner.csRamdom.GetDouble(0.1, 0.3);
        }

        /// <summary>
        /// 类比client的单位组件或C#层单位组件
        /// </summary>
        /// <param name="owner"></param>
        internal override void Init(CSBattleObj owner)
        {
            base.Init(owner);         
        }
        /// <summary>
        /// 外部调用初始化
        /// </summary>
        public void Init(CSPoint2D startPos, int teamIdx)
        {
            tmpNeighors = new int[256];
            tmpAttackingUnits = new int[256];
            mSkillMoveDuration = 0;

            if (owner.objType == CSBattleObj.BattleObjType.BOT_UNIT)
            {
                ownerAsBattleUnit = owner as CSBattleUnit;
                runMover = new CSBUCRunMover(ownerAsBattleUnit);                
                runMover.Init(startPos);

                skillMover = new CSBUCSkillMover(ownerAsBattleUnit);
                roundWanderMover = new CSWanderInRoundMover(ownerAsBattleUnit);
                followHeroMover = new CSBUCFollowHeroMover(ownerAsBattleUnit);
                goToBornPosMover = new CSBUCBornPosMover(ownerAsBattleUnit);
                posMover = new CSBUCPosMover(ownerAsBattleUnit);
        
                if (ownerAsBattleUnit.IsHeroUnit())
                {
                    heroMover = new CSBUCHeroMover(ownerAsBattleUnit);
                }

                pathMover = new CSBUCPathMover(ownerAsBattleUnit);
            }

            pos = startPos;
            lastPos = startPos;

            if (teamIdx == 1)
                curDir = new CSPoint2D(1, 0);
            else if(teamIdx == 2)
                curDir = new CSPoint2D(-1, 0);
            else
                curDir = new CSPoint2D(0, -1);

            isDead = false;
        }

        /// <summary>
        /// Only battle units react. Deactivation releases every navigation handle (agent, circle
        /// obstacle, rectangle, chest walls) and resets them to -1/null, so the next Update
        /// re-registers the unit. Activation recomputes blockSize from CS_PRO_RADIUS with
        /// truncation.
        /// </summary>
        internal override void OnActive(bool active)
        {
            if (owner.objType != CSBattleObj.BattleObjType.BOT_UNIT)
                return;

            base.OnActive(active);
            if(!active)
            {
                if (crowdIndex != -1)
                {
                    owner.mgr.navigation.RemoveCrowdAgent(crowdIndex);
                    crowdIndex = -1;
                }
				if (obticleIndex != -1)
				{
					owner.mgr.navigation.RemoveObstacle(obticleIndex);
					obticleIndex = -1;
				}
				if (mRctangleObstacle != -1)
				{
					owner.mgr.navigation.RemoveObstacle(mRctangleObstacle);
					mRctangleObstacle = -1;
				}
				if (mBlankRctangleObstacle != null)
				{
					for (int i = 0; i < mBlankRctangleObstacle.Length; i++)
						owner.mgr.navigation.RemoveObstacle(mBlankRctangleObstacle[i]);
					mBlankRctangleObstacle = null;
				}
			}
            else
            {
                //! 基于个人碰撞大小之前，从配置读取的8是个人碰撞大小，两个个人碰撞大小的圆的重合较小的矩形的对角线长
                //! 我们需要算的是矩形边长, 半径/对角线 
                CSBattleUnit controlObj = owner as CSBattleUnit;
                blockSize =  (int)(controlObj.GetDouble(CSConst.CS_PRO_RADIUS) * 2 / SQR2);
            }

        }
        /// <summary>
        /// Damage refreshes the run mover's ticks, and death sets isDead, which stops Update and
        /// all later mode changes. Gaining stun or dazzle calls MoveStop. Losing those states
        /// changes nothing here.
        /// </summary>
        internal override void OnMessage(int msg, object param)
        {
            if (msg == (int)CSLuaEnum.CSMSG_DAMAGE)
            {
                runMover.RefreshTicks();
            }
            else if (msg == (int)CSLuaEnum.CSMSG_DEATH)
            {
                isDead = true;
            }
            else if (msg == (int)CSLuaEnum.CSMSG_STATE_SIMP)
            {
                CSBUCMsgParamSimpStateOP o = param as CSBUCMsgParamSimpStateOP;
                if (o.stateID == (int)CSLuaEnum.CSSTATE_STUN || o.stateID == (int)CSLuaEnum.CSSTATE_DAZZLE)
                {
                    if (o.haveState)
                    {
                        MoveStop();
                    }
                }
            }
            else if (msg == (int)CSLuaEnum.CSMSG_SKILL_MOVE)
            {
                // The target is forwarded to the manager and the unit turns toward it at once,
                // with facing pushed to Lua immediately. With no prepare time, skill movement
                // starts now. Otherwise the unit is set to MM_NO and _OnUpdate starts the skill
                // move when the prepare or full countdown expires.
                CSBUCMsgParamSkillMove o = (CSBUCMsgParamSkillMove)param;
                CSPoint2D targetPos = o.targetPos;
                CSPoint2D curPos = owner.GetCurPos();
                mSkillMoveDuration = o.duration;
                owner.mgr.SetUnitSkillMoveTargetPos(owner.netID, targetPos.x, targetPos.y);
                CSPoint2D dir = targetPos - curPos;
                curDir = dir;
                curDir.Normalize();
                // 设置角色的朝向
                owner.LuaData.SyncFromCSharp(_pos.x, _pos.y, curDir.x, curDir.y, 0);

                if (o.prepareTime <= 0)
                {
                    _SetMoveMode((int)CSLuaEnum.MM_SKILL_MOVE);
                }
                else
                {
                    _SetMoveMode((int)CSLuaEnum.MM_NO);
                    mSkillMovePrepareTime = o.prepareTime;
                    mSkillMoveFullTime = o.fullTime;
                }
            }
        }
        /// <summary>
        /// Same side-from-diameter formula, truncated without the +0.5 rounding used in Update.
        /// </summary>
        internal void InitLuaData()
        {
            blockSize = (int)(owner.LuaData.GetUnitAttr(CSAttributeEnum.UNIT_RADIUS) * 2 / SQR2);

        }

        /// <summary>
        /// Only meaningful for battle units, since roundWanderMover is created only for them.
        /// </summary>
        public void SetRoundWanderInfos(CSPoint2D center, double radius)
        {
            //设置 center以及半径的数据
            roundWanderMover.moveCenter = center;
            roundWanderMover.moveRadius = radius;

        }
		/// <summary>
		/// 创建 外网CrowdIndex
		/// </summary>
		public void InitCrowdIndex()
		{
			if (obticleIndex >= 0)
			{
				owner.mgr.navigation.RemoveObstacle(obticleIndex);
				obticleIndex = -1;
			}
			if (crowdIndex == -1)
			{
				float x = 0, y = 0, z = 0;
				if (owner.mgr.navigation.GetNearestGround((float)pos.x, baseHeight, (float)pos.y, ref x, ref baseHeight, ref z) <= 0)
				{
					return;
				}
				float PointRadius = (float)owner.LuaData.GetUnitAttr(CSAttributeEnum.UNIT_POINT_RADIUS);
				float radius = (float)owner.LuaData.GetUnitAttr(CSAttributeEnum.UNIT_RADIUS);
				float maxAcceleration = (float)owner.LuaData.GetUnitAttr(CSAttributeEnum.MOVE_ACCELERATION);
				float maxSpeed = (float)owner.LuaData.GetUnitAttr(CSAttributeEnum.MOVE_SPEED);
				// Non-positive config values are replaced. For example, acceleration 0 becomes 1
				// and speed 0 then becomes 1 * 100 = 100.
				if (maxAcceleration <= 0) maxAcceleration = 1;
				if (maxSpeed <= 0) maxSpeed = maxAcceleration * 100;
				float separationWeight = (float)owner.LuaData.GetUnitAttr(CSAttributeEnum.UNIT_SEPARATION);
				pos = new CSPoint2D(x, z);
				// Agent radius is PointRadius, and the remaining size parameters are PointRadius
				// multiplied by 2, 30 and 5. Heroes additionally get obstacle avoidance and
				// separation flags.
				crowdIndex = owner.mgr.navigation.AddCrowdAgent(x, baseHeight, z, PointRadius, PointRadius * 2, maxAcceleration, maxSpeed, PointRadius * 30, PointRadius * 5);
				if (ownerAsBattleUnit.IsHeroUnit())
				{
					owner.mgr.navigation.SetCrowdAgentUpdateFlag(crowdIndex, UpdateFlags.OBSTACLE_AVOIDANCE | UpdateFlags.SEPARATION);
				}
			}
		}

		/// <summary>
		/// Remaining skill-move time. A value above zero makes _OnUpdate run the skill-move
		/// countdowns.
		/// </summary>
		public double mSkillMoveDuration { get; protected set; }
		public CSPoint2D mSkillMoveTargetPos { get; protected set; }

		/// <summary>
		/// Converts the unit into a static obstacle at its current pos, with no horizontal snap.
		/// Only the height is re-snapped when the unit was not an agent. Afterwards, any RECTANGLE
		/// or CHEST obstacle from the unit description replaces the previous one, so repeated calls
		/// do not stack handles.
		/// </summary>
		public void RemoveCrowdAgentAndAddObticle()
		{
			bool wasCrowdAgent = false;
			if (crowdIndex >= 0)
			{
				owner.mgr.navigation.RemoveCrowdAgent(crowdIndex);
				crowdIndex = -1;
				wasCrowdAgent = true;
			}
			if (obticleIndex != -1)
			{
				owner.mgr.navigation.RemoveObstacle(obticleIndex);
				obticleIndex = -1;
			}
			float maxradius = (float)owner.LuaData.GetUnitAttr(CSAttributeEnum.UNIT_POINT_RADIUS);
			if (!wasCrowdAgent)
			{
				//! 如果以前是崔Agent，显然这里是正确的，即使在地面下也没关系
				//! 如果以前是阻挡，则位置是错的，因为阻挡不会ConstrainIntoNavmesh
				float x = 0, y = 0, z = 0;
				if (owner.mgr.navigation.GetNearestGround((float)pos.x, baseHeight, (float)pos.y, ref x, ref y, ref z) > 0)
				{
					baseHeight = y;
				}
			}
			obticleIndex = owner.mgr.navigation.AddObstacle((float)pos.x, baseHeight - 5f, (float)pos.y, maxradius, 20);

			//计算英雄是否需要添加障碍阻挡
			CSCUnitSDesc unitDesc = CSCGameDB.GetInstance().GetUnitSDesc(owner.resID);
			// For RECTANGLE, param1 is passed as the wall height and param2 as the square's side.
			// For CHEST, param1 to param4 map to wallHeight, depth, width and height of
			// SetBlankRectangleObstacle.
			if (unitDesc.obstacle_type == (int)SceneBlockType.RECTANGLE)
			{
				if (mRctangleObstacle != -1)
					owner.mgr.navigation.RemoveObstacle(mRctangleObstacle);
				mRctangleObstacle = SetRectangleObstacle((float)pos.x, (float)pos.y, (float)unitDesc.param1, (float)unitDesc.param2);
			}
			else if (unitDesc.obstacle_type == (int)SceneBlockType.CHEST)
			{
				if (mBlankRctangleObstacle != null)
				{
					for (int i = 0; i < mBlankRctangleObstacle.Length; i++)
						owner.mgr.navigation.RemoveObstacle(mBlankRctangleObstacle[i]);
				}
				mBlankRctangleObstacle = SetBlankRectangleObstacle((float)pos.x, (float)pos.y,
																	(float)unitDesc.param1,
																	(float)unitDesc.param2,
																	(float)unitDesc.param3,
																	(float)unitDesc.param4);
			}
			if (owner.resID == 2120)
			{
				GSELogBase.LogErr("CREATTE ");
			}
		}

		/// <summary>
		/// True for objects that are not battle units and while chaos, stun or dazzle is active.
		/// _SetMoveMode refuses every mode change, including to MM_NO, while this holds.
		/// </summary>
		public bool CantMove()
		{
			if (ownerAsBattleUnit == null) return true;
			return ownerAsBattleUnit.StateCtrl.HasSimpleState((int)CSLuaEnum.CSSTATE_CHAOS)
						 || ownerAsBattleUnit.StateCtrl.HasSimpleState((int)CSLuaEnum.CSSTATE_STUN)
						 || ownerAsBattleUnit.StateCtrl.HasSimpleState((int)CSLuaEnum.CSSTATE_DAZZLE);
		}

		/// <summary>
		/// Does nothing when dead or when the mode is unchanged. The move event fires only when no
		/// full-time countdown is pending. Entering MM_NO turns the unit into an obstacle. Any
		/// other mode ensures a crowd agent exists and, except for MM_MOVE_WITH_PATH, stops the
		/// path mover.
		/// </summary>
		private void _SetMoveMode(int newMode)
		{
			if (isDead) return;
            if (owner.LuaData.GetUnitMoveMode() != newMode)
			{
                if (CantMove())
				{
					return;
				}
                if (mSkillMoveFullTime <= 0)
                    owner.EventQueue.LuaCSEID_MOVE();
                owner.LuaData.SetUnitMoveMode(newMode);
                if (newMode == (int)CSLuaEnum.MM_NO)
				{
					RemoveCrowdAgentAndAddObticle();
				}
				else
				{
                    //移动方式改变后如果之前没有addCrowd，就addcrowd
					if (crowdIndex < 0) InitCrowdIndex();
					if (newMode != (int)CSLuaEnum.MM_MOVE_WITH_PATH)
					{
						pathMover.Stop();
					}
				}
			}
        }

		private void _SendMsg(int msg)
		{
        }

	/// <summary>
	/// Prepare and full countdowns tick only while a duration remains. Example with delta 0.25,
	/// duration 1.0 and prepare 0.5: on frame 2 prepare reaches 0 and skill movement starts; on
	/// frame 4 duration reaches 0, so CSMSG_SKILL_MOVE_OVER is sent and the mode returns to MM_NO.
	/// </summary>
	private void _OnUpdate(double deltaTime)
		{
            if (mSkillMoveDuration > 0)
            {
                mSkillMoveDuration -= deltaTime;
                if (mSkillMovePrepareTime > 0)
                {
                    mSkillMovePrepareTime -= deltaTime;
                    if (mSkillMovePrepareTime <= 0)
                    {
                        _SetMoveMode((int)CSLuaEnum.MM_SKILL_MOVE);
                    }
                }

                if (mSkillMoveFullTime > 0)
                {
                    mSkillMoveFullTime -= deltaTime;
                    if (mSkillMoveFullTime <= 0)
                    {
                        _SetMoveMode((int)CSLuaEnum.MM_SKILL_MOVE);
                    }
                }

                if (mSkillMoveDuration <= 0)
                {
                    owner.SendMsg((int)CSLuaEnum.CSMSG_SKILL_MOVE_OVER, null);
                    _SetMoveMode((int)CSLuaEnum.MM_NO);
                }
            }
        }

		/// <summary>
		/// 带路径寻找的简单移动
		/// </summary>
		internal void MoveWithPath()
        {
            owner.SendMsg((int)CSLuaEnum.CSMSG_PATH_FIND, null);

            ownerAsBattleUnit.SkillInstPool.OnBreak((int)CSLuaEnum.CSSTATE_STUN);

            _SetMoveMode((int)CSLuaEnum.MM_PATHFIND);
        }

        /// <summary>
        /// 移动到队列前方单位附近
        /// </summary>
        public void MoveToFrontUnit()
        {
                       owner.SendMsg((int)CSLuaEnum.CSMSG_FOLLOW_TEAM_UNIT, null);

            //rundist副本无影响
            ownerAsBattleUnit.SkillInstPool.OnBreak((int)CSLuaEnum.CSSTATE_STUN);

            _SetMoveMode((int)CSLuaEnum.MM_FOLLOW_FRONT_UNIT);
        }

        /// <summary>
        /// 移动到英雄附近
        /// </summary>
        public void MoveToHero()
        {
            int heroID = owner.mgr.heroUnitID;
            CSBattleUnit heroUnit = owner.mgr.GetUnitByID(heroID);
            int moveMode = owner.LuaData.GetUnitMoveMode();
            if (moveMode == (int)CSLuaEnum.MM_NO && heroUnit != null)                       
            {
                //如果没有移动过但是超了一定距离，仍然要继续移动到hero附近
                //如果没超就不动了
                double refdist = heroUnit.GetUnitAttr(CSAttributeEnum.UNIT_POINT_RADIUS) + ownerAsBattleUnit.GetUnitAttr(CSAttributeEnum.UNIT_POINT_RADIUS) + 0.2;
                if (heroUnit.GetCurPos().DistanceSqr(pos) > refdist * refdist)
                {
                    if (followHeroMover.GetTargetPos(heroUnit).DistanceSqr(pos) < 20)
                    {
                        return;
                    }
                }
            }

            // Only pets announce the return to the player and break skills. Every other unit goes
            // straight to the mode change.
            if (ownerAsBattleUnit.isPet)
            {
                owner.SendMsg((int)CSLuaEnum.CSMSG_RETURN_TO_PLAYER, null);

                //rundist副本无影响
                ownerAsBattleUnit.SkillInstPool.OnBreak((int)CSLuaEnum.CSSTATE_STUN);
            }
            _SetMoveMode((int)CSLuaEnum.MM_FOLLOW_HERO);
        }


        /// <summary>
        /// 移动到出生点附近
        /// </summary>
        public void MoveToBornPos()
        {
            owner.SendMsg((int)CSLuaEnum.CSMSG_GO_TO_BORN_POS, null);

            //rundist副本无影响
            ownerAsBattleUnit.SkillInstPool.OnBreak((int)CSLuaEnum.CSSTATE_STUN);

            _SetMoveMode((int)CSLuaEnum.MM_BORN);
        }

        /// <summary>
        /// 移动到坐标
        /// </summary>
        /// <param name="posMoveTarget"></param>
        private void _MoveImpl(CSPoint2D posMoveTarget, int moveMode, bool isPosMoving, bool isPosMoving2, double posMovingTime)
        {
            owner.SendMsg((int)CSLuaEnum.CSMSG_POS_MOVE, null);

            //rundist副本无影响
            ownerAsBattleUnit.SkillInstPool.OnBreak((int)CSLuaEnum.CSSTATE_STUN);


            mPosMoveTarget = posMoveTarget;

            _SetMoveMode(moveMode);
            //确认最后要用到
            ownerAsBattleUnit.SetPosMoveTargetPos(posMoveTarget.x, posMoveTarget.y);
            if (moveMode != (int)CSLuaEnum.MM_MOVE_WITH_PATH)
            {
                pathMover.Stop();
            }
        }

        public void MoveToPos(CSPoint2D pos)
        {
            _MoveImpl(pos, (int)CSLuaEnum.MM_POS_MOVE, true, false, 0);
        }

		/// <summary>
		/// The path mover is started after the mode switch, because _MoveImpl stops it before
		/// MM_MOVE_WITH_PATH is set.
		/// </summary>
		public void MoveToUsingPath(CSPoint2D pos, double minDist)
		{
			_MoveImpl(pos, (int)CSLuaEnum.MM_MOVE_WITH_PATH, true, false, 0);
			pathMover.Start(pos, minDist);
		}

		/// <summary>
		/// Entering MM_TELEPORT creates a crowd agent. The next Update sees needTelport and places
		/// the unit at the stored target as an obstacle. The second _SetMoveMode call has no effect
		/// when the first one succeeded.
		/// </summary>
		public void TeleportToPos(CSPoint2D pos)
        {
            _MoveImpl(pos, (int)CSLuaEnum.MM_TELEPORT, false, false, 0);
            _SetMoveMode((int)CSLuaEnum.MM_TELEPORT);
            ownerAsBattleUnit.SetTeleportPos(pos.x, pos.y);
            needTelport = true;
        }
        public void TeleportToPos(double x, double y)
        {
            TeleportToPos(new CSPoint2D(x, y));
        }


        /// <summary>
        /// 在玩家位置附近绕圈移动
        /// </summary>
        public void MoveInRound(CSPoint2D center, double radius)
        {
            owner.SendMsg((int)CSLuaEnum.CSMSG_PATH_FIND, null);

            //rundist副本无影响
            ownerAsBattleUnit.SkillInstPool.OnBreak((int)CSLuaEnum.CSSTATE_STUN);


            SetRoundWanderInfos(center, radius);
            _SetMoveMode((int)CSLuaEnum.MM_RANDOM);
        }

        /// <summary>
        /// StopAtPosition(pos) skips ground checks because the point equals pos. With a crowd agent
        /// it already switches to MM_NO and sends CSMSG_STOP. The final call covers units that have
        /// no agent.
        /// </summary>
        public void MoveStop()
        {
            pathMover.Stop();
            StopAtPosition(pos);                       
            _SetMoveMode((int)CSLuaEnum.MM_NO);
        }

        /// <summary>
        /// 移动到队伍前方巡逻
        /// </summary>
        public void MoveToTeamFrontPatrol()
        {
            owner.SendMsg((int)CSLuaEnum.CSMSG_TETERED_MOVE, null);

            _SetMoveMode((int)CSLuaEnum.MM_TETHEREDMOVE);
        }

        /// <summary>
        /// StopAtPosition first drops the unit to MM_NO, which makes it an obstacle. MM_TAUNT then
        /// recreates a crowd agent, but Update runs no mover for this mode.
        /// </summary>
        public void StabbedAtCurPos()
        {
            //rundist副本无影响
            ownerAsBattleUnit.SkillInstPool.OnBreak((int)CSLuaEnum.CSSTATE_STUN);

            StopAtPosition(pos);       
            _SetMoveMode((int)CSLuaEnum.MM_TAUNT);
        }

        /// <summary>
        /// MM_JUMP has no case in Update, so no mover runs while it is active.
        /// </summary>
        public void JumpUpAtCurPos()
        {
            //rundist副本无影响
            ownerAsBattleUnit.SkillInstPool.OnBreak((int)CSLuaEnum.CSSTATE_STUN);

            StopAtPosition(pos);
            _SetMoveMode((int)CSLuaEnum.MM_JUMP);
        }

        /// <summary>
        /// Only acts in MM_SKILL_MOVE. The requested point is snapped to ground when it differs
        /// from pos by more than √0.001 ≈ 0.032, the unit turns toward it, and the agent is moved
        /// there. pos picks up the change in the next Update read-back.
        /// </summary>
        public void SetAgentPosForSkillMove(CSPoint2D point)
        {
            if (ownerAsBattleUnit.LuaData.GetUnitMoveMode() != (int)CSLuaEnum.MM_SKILL_MOVE)
                return;

            float curBaseHeight = GetBaseHeight();
            if (pos.DistanceSqr(point) > 0.001)
            {
				//客户端增加位置修正
				float x = 0, y = 0, z = 0;
				if ( owner.mgr.navigation.GetNearestGround((float)point.x, curBaseHeight, (float)point.y, ref x, ref y, ref z) > 0 )
				{
					point.x = x;
					point.y = z;
				}

				curDir = point - pos;
                curDir.Normalize();
            }

            owner.mgr.navigation.SetCrowdAgentPos(crowdIndex, (float)point.x, curBaseHeight, (float)point.y);
        }

        // 设置为英雄的位置
        public void SetPosForHero(CSPoint2D point)
        {
            heroMoveThisFrame = true;
            if ( ownerAsBattleUnit.StateCtrl.HasState( (int)CSLuaEnum.CSSTATE_JUMP ) ||
                ownerAsBattleUnit.StateCtrl.HasSimpleState((int)CSLuaEnum.CSSTATE_CHAOS) ||
                ownerAsBattleUnit.StateCtrl.HasSimpleState((int)CSLuaEnum.CSSTATE_STUN) ||
                ownerAsBattleUnit.StateCtrl.HasSimpleState((int)CSLuaEnum.CSSTATE_DAZZLE))
            {
                return;
            }

            float curBaseHeight = GetBaseHeight();
            if (pos.DistanceSqr(point) > 0.001)
            {
                //这里是相等时不设定，说明走路和站着边框抖，添加大于距离
                if (ownerAsBattleUnit.IsHeroUnit())
                {
                    float x = 0, y = 0, z = 0;
                    if (owner.mgr.navigation.GetNearestGround((float)point.x, curBaseHeight, (float)point.y, ref x, ref y, ref z) > 0)
                    {
                        point.x = x;
                        point.y = z;
                    }
                }
                curDir = point - pos;
                curDir.Normalize();
            }
            _SetMoveMode((int)CSLuaEnum.MM_HERO_MOVE);
            owner.mgr.navigation.SetCrowdAgentPos(crowdIndex, (float)point.x, curBaseHeight, (float)point.y);
        }

		/// <summary>
		/// Tiles just take the position. Units take the exact point with no ground query, become a
		/// static obstacle, announce the stop, and reselect their target.
		/// </summary>
		public void StopAtPositionNoCalcNearestGround(CSPoint2D point)
		{
			if (owner.objType == CSBattleObj.BattleObjType.BOT_TILE)
			{
				pos = point;
				return;
			}
			pos = point;
			RemoveCrowdAgentAndAddObticle();
			owner.SendMsg((int)CSLuaEnum.CSMSG_STOP, null);

			ownerAsBattleUnit.ReselectTarget();
		}
		
		/// <summary>
		/// A differing point is first snapped to ground. Then a raycast runs from the current pos
		/// to the point at baseHeight, and its output replaces both the point and x, y, z. If
		/// either query returns a non-positive result, nothing changes. Only a unit with a crowd
		/// agent is repositioned and switched to MM_NO.
		/// </summary>
		public void StopAtPosition(CSPoint2D point)
        {
            if (owner.objType == CSBattleObj.BattleObjType.BOT_TILE)
            {
                pos = point;
                return;
            }

			float x = (float)point.x;
			float y = GetBaseHeight();
			float z = (float)point.y;
			if (pos.DistanceSqr(point) > 0.001)
			{
				//这里是相等时不设定，说明走路和站着边框抖，添加大于距离
				if (owner.mgr.navigation.GetNearestGround(x, y, z, ref x, ref y, ref z) > 0)
				{
					if (owner.mgr.navigation.Raycast((float)pos.x, baseHeight, (float)pos.y, (float)point.x, baseHeight, (float)point.y, ref x, ref y, ref z) > 0)
					{
						point.x = x;
						point.y = z;
					}
					else { return; }
				}
				else
				{
					return;
				}
			}


			if (crowdIndex >= 0)
            {
                owner.mgr.navigation.SetCrowdAgentPos(crowdIndex, x, y, z);
				_SetMoveMode((int)CSLuaEnum.MM_NO);
				owner.SendMsg((int)CSLuaEnum.CSMSG_STOP, null);
			}
        }

        /// <summary>
        /// 客户端同步
        /// </summary>
        private void _UpdatePositionFromCSharp()
        {
        }

        /// <summary>
        /// 转向目标位置
        /// </summary>
        /// <param name="targetPos"></param>
        public void LookAt(CSPoint2D targetPos)
        {
            // Pushes the new facing to Lua immediately instead of waiting for the next position
            // change.
            curDir = targetPos - pos;
            curDir.Normalize();
            owner.LuaData.SyncFromCSharp(_pos.x, _pos.y, curDir.x, curDir.y, 0);
        }


        public void ClearTargetMovePos()
        {
            TargetMovePos.x = 0;
            TargetMovePos.y = 0;
        }

        /// <summary>
        /// Within √0.1 ≈ 0.316 units of the target counts as arrived.
        /// </summary>
        public bool IsAtTargetMovePos()
        {
            if (TargetMovePos.IsZero()) return false;

            return CSPoint2D.DistanceSqr(pos, TargetMovePos) < 0.1;
        }

        public void SetTargetMovePos(CSPoint2D pos)
        {
            this.TargetMovePos = pos;
        }

        public CSPoint2D SetTargetMovePos()
        {
            return TargetMovePos;
        }

		/// <summary>
		/// 添加矩形中空障碍
		/// </summary>
		/// <param name="selfX"></param>
		/// <param name="selfY"></param>
		public int[] SetBlankRectangleObstacle(float selfX, float selfY, float wallHeight, float depth, float width ,float height)
        {

            //返回障碍物array
            int[] returnindex = new int[4];
            //生成4个AABB
            //障碍物宽的一半，障碍物高的一半
            float _xlong = width / 2f;
            float _ycolong = height / 2f;
            float minxlower = selfX - _xlong - depth / 2f;
            float minxupper = selfX - _xlong + depth / 2f;
            float minylower = selfY - _ycolong - depth / 2f;
            float minyupper = selfY + _ycolong + depth / 2f;

            float maxxlower = selfX + _xlong - depth / 2f;
            float maxxupper = selfX + _xlong + depth / 2f;
            float maxylower = selfY - _ycolong - depth / 2f;
            float maxyupper = selfY + _ycolong + depth / 2f;

            float paraxlower = selfX - _xlong - depth / 2;
            float paraxupper = selfX + _xlong + depth / 2;
            float paraylower = selfY + _ycolong - depth / 2;
            float parayupper = selfY + _ycolong + depth / 2;

            float perpxlower = selfX - _xlong - depth / 2;
            float perpxupper = selfX + _xlong + depth / 2;
            float perpylower = selfY - _ycolong - depth / 2;
            float perpyupper = selfY - _ycolong + depth / 2;


            returnindex[0] = owner.mgr.navigation.AddBoxObstacleAABB(minxlower, 49f, minylower, minxupper, 64f, minyupper);
            returnindex[1] = owner.mgr.navigation.AddBoxObstacleAABB(maxxlower, 49f, maxylower, maxxupper, 64f, maxyupper);
            returnindex[2] = owner.mgr.navigation.AddBoxObstacleAABB(paraxlower, 49f, paraylower, paraxupper, 64f, parayupper);
            returnindex[3] = owner.mgr.navigation.AddBoxObstacleAABB(perpxlower, 49f, perpylower, perpxupper, 64f, perpyupper);

            return returnindex;
        }

        /// <summary>
        /// 添加矩形挡路障碍
        /// </summary>
        /// <param name="selfX"></param>
        /// <param name="selfY"></param>
        /// <param name="depth"></param>
		public int SetRectangleObstacle(float selfX,float selfY,float wallHeight ,float depth )
        {
            return owner.mgr.navigation.AddBoxObstacleAABB(selfX - depth / 2, 0, selfY - depth / 2, selfX + depth / 2, wallHeight, selfY + depth / 2);
        }

		/// <summary>
		/// Returns the active transfer element of the current scene whose path to the target is
		/// shortest, provided that path is shorter than the unit's own path to the target. Elements
		/// closer to the unit than navMinTransferDist are skipped. Example: direct path 100,
		/// transfer A 40 away, transfer B 30 away gives B. The result is -1 when walking directly
		/// is best.
		/// </summary>
		public int GetNearestTransferID( double targetx, double targetz )
		{
			int id = -1;
			float x = 0, y = 0, z = 0;
			// If no ground is found near the target, the raw target at height 54 is used instead.
			if ( owner.mgr.navigation.GetNearestGround( (float)targetx, 54, (float)targetz, ref x, ref y, ref z ) <= 0 )
			{
				x = (float)targetx;
				y = 54;
				z = (float)targetz;
			}
			var movConf = CSCGameDB.GetInstance().GetTestConf();

			var targetPos = new CSPoint2D();
			double dist1 = 0;
			double minDist = owner.mgr.navigation.GetPathDistance( (float)pos.x, GetBaseHeight(), (float)pos.y, x, y, z );
			var eles = CSCGameDB.GetInstance().GetSceneElementDescEnumerator();
			while ( eles.MoveNext() )
			{
				var item = eles.Current;
				if ( item.Value.ele_type != (int)SceneElementType.TRANSFOR ) continue;
				if ( item.Value.scene_id != owner.mgr.sceneDesc.id ) continue;
				if ( owner.mgr.battleLuaData.IsSceneEleActive( item.Value.id ) == false ) continue;

				targetPos.x = item.Value.x;
				targetPos.y = item.Value.z;
				dist1 = pos.Distance( targetPos );
				if ( dist1 < movConf.navMinTransferDist )
				{
					continue;
				}

				dist1 = owner.mgr.navigation.GetPathDistance( item.Value.x, item.Value.y, item.Value.z, x, y, z );
				if ( dist1 > 0 )
				{
					// A negative minDist means no bound yet, so the first positive candidate path
					// distance is taken.
					if ( minDist < 0 || dist1 < minDist )
					{
						id = item.Key;
						minDist = dist1;
					}
				}
			}

			return id;
		}
	}

    /// <summary>
    /// Fixed ring of 32 preallocated instances. Alloc advances before returning, so the first call
    /// yields slot 1 and the 32nd yields slot 0. An object is handed out again after 32 more
    /// allocations of the same type, so a parameter must be consumed before then.
    /// </summary>
    class CSBUCAllocPool<TValue> where TValue:new()
    {
        private int mAllocIdx = 0;
        private const int MaxAlloc = 32;
        private TValue[] mArr = new TValue[MaxAlloc];

        public CSBUCAllocPool()
        {
            for (int i = 0; i < MaxAlloc; ++i)
            {
                mArr[i] = new TValue();
            }
        }

        public TValue Alloc()
        {
            mAllocIdx = (mAllocIdx+1) % MaxAlloc;
            return mArr[mAllocIdx];
        }
    }

    /// <summary>
    /// Pooled message payload. Like every class below, its Alloc overwrites every field of a
    /// recycled instance, so no earlier value survives.
    /// </summary>
    class CSBUCMsgParamSkillBreak
    {
        public int skillID;

        static CSBUCAllocPool<CSBUCMsgParamSkillBreak> sPool = new CSBUCAllocPool<CSBUCMsgParamSkillBreak>();
        public static CSBUCMsgParamSkillBreak Alloc(int skillID)
        {
            CSBUCMsgParamSkillBreak obj = sPool.Alloc();
            obj.skillID = skillID;
            return obj;
        }
    }

    class CSBUCMsgParamAttrAdd
    {
        public int attrID;
        public double absVal;
        public double percentVal;

        static CSBUCAllocPool<CSBUCMsgParamAttrAdd> sPool = new CSBUCAllocPool<CSBUCMsgParamAttrAdd>();
        /// <summary>
        /// percentVal defaults to 0 and is still written, so a recycled instance cannot keep an
        /// earlier percentage.
        /// </summary>
        public static CSBUCMsgParamAttrAdd Alloc(int attrID, double absVal, double percentVal = 0)
        {
            CSBUCMsgParamAttrAdd obj = sPool.Alloc();
            obj.attrID = attrID;
            obj.absVal = absVal;
            obj.percentVal = percentVal;
            return obj;
        }
    }

    class CSBUCMsgAttackBegin
    {
        public int skillID;
        static CSBUCAllocPool<CSBUCMsgAttackBegin> sPool = new CSBUCAllocPool<CSBUCMsgAttackBegin>();
        public static CSBUCMsgAttackBegin Alloc(int skillID)
        {
            CSBUCMsgAttackBegin obj = sPool.Alloc();
            obj.skillID = skillID;
            return obj;
        }
    }

    class CSBUCMsgParamAttrChgTmp
    {
        public int attrID;
        public double absVal;
        public int buffIdx;
        public int layer;
        public bool isRemove;
        public double perVal;
        static CSBUCAllocPool<CSBUCMsgParamAttrChgTmp> sPool = new CSBUCAllocPool<CSBUCMsgParamAttrChgTmp>();
        public static CSBUCMsgParamAttrChgTmp Alloc(int attrID, double absVal, int buffIdx, int layer, bool isRemove, double perVal = 0)
        {
            var obj = sPool.Alloc();
            obj.attrID = attrID;
            obj.absVal = absVal;
            obj.buffIdx = buffIdx;
            obj.layer = layer;
            obj.isRemove = isRemove;
            obj.perVal = perVal;
            return obj;
        }
    }

    class CSBUCMsgParamShieldAdd
    {
        public int buffIdx;
        public double val;
        public double phyDef;
        public double magicDef;
        static CSBUCAllocPool<CSBUCMsgParamShieldAdd> sPool = new CSBUCAllocPool<CSBUCMsgParamShieldAdd>();
        public static CSBUCMsgParamShieldAdd Alloc(int buffIdx, double val, double phyDef, double magicDef)
        {
            var obj = sPool.Alloc();
            obj.buffIdx = buffIdx;
            obj.val = val;
            obj.phyDef = phyDef;
            obj.magicDef = magicDef;
            return obj;
        }
    }

    /// <summary>
    /// Payload read by OnMessage for CSMSG_SKILL_MOVE. prepareTime &lt;= 0 starts skill movement at
    /// once, otherwise prepareTime and fullTime become countdowns.
    /// </summary>
    class CSBUCMsgParamSkillMove
    {
        public double duration;
        public CSPoint2D targetPos;
        public double prepareTime;
        public double fullTime;

        static CSBUCAllocPool<CSBUCMsgParamSkillMove> sPool = new CSBUCAllocPool<CSBUCMsgParamSkillMove>();
        public static CSBUCMsgParamSkillMove Alloc(double duration, CSPoint2D targetPos, double prepareTime, double fullTime)
        {
            var obj = sPool.Alloc();
            obj.duration = duration;
            obj.targetPos = targetPos;
            obj.prepareTime = prepareTime;
            obj.fullTime = fullTime;
            return obj;
        }
    }

    class CSBUCMsgParamTargetChg
    {
        public bool notRealtarget;

        static CSBUCAllocPool<CSBUCMsgParamTargetChg> sPool = new CSBUCAllocPool<CSBUCMsgParamTargetChg>();
        public static CSBUCMsgParamTargetChg Alloc(bool notRealtarget)
        {
            var obj = sPool.Alloc();
            obj.notRealtarget = notRealtarget;
            return obj;
        }
    }

    /// <summary>
    /// Payload read by OnMessage for CSMSG_STATE_SIMP. Only stun or dazzle with haveState true
    /// stops movement.
    /// </summary>
    class CSBUCMsgParamSimpStateOP
    {
        public int stateID;
        public bool haveState;

        static CSBUCAllocPool<CSBUCMsgParamSimpStateOP> sPool = new CSBUCAllocPool<CSBUCMsgParamSimpStateOP>();
        public static CSBUCMsgParamSimpStateOP Alloc(int stateID, bool haveState)
        {
            var obj = sPool.Alloc();
            obj.stateID = stateID;
            obj.haveState = haveState;
            return obj;
        }
    }

    class CSBUCMsgParamWeaponChged
    {
        public int weaponID;
        public CSCWeaponTypeDesc weaponTypeDesc;
        public double skillCD;

        static CSBUCAllocPool<CSBUCMsgParamWeaponChged> sPool = new CSBUCAllocPool<CSBUCMsgParamWeaponChged>();
        /// <summary>
        /// skillCD defaults to 0 and is written on every allocation.
        /// </summary>
        public static CSBUCMsgParamWeaponChged Alloc(int weaponID, CSCWeaponTypeDesc weaponTypeDesc, double skillCD = 0)
        {
            var obj = sPool.Alloc();
            obj.weaponID = weaponID;
            obj.weaponTypeDesc = weaponTypeDesc;
            obj.skillCD = skillCD;
            return obj;
        }
    }
}
