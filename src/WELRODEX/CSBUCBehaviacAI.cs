
/*
 * Runs a unit's behaviac behavior tree and holds a position target set from Lua. Init caches the
 * unit's shared Lua data and unit description. ReBuildBehaviorTreeWithAiType binds an agent to the
 * owning unit, loads the tree file, names and flags the agent by unit type, and makes the tree
 * current. ManualUpdate then runs the tree through UpdateBTTree when the countdown has run out and
 * the unit lacks Lua state 2: on every call for hero units, otherwise about every half second.
 * SetPosTarget and ResetPosTarget keep the agent's hasPosTarget flag and transfer timer in step
 * with the stored target and queue an event.
 */
namespace WELRODEX
{
	public class CSBUCBehaviacAI : CSBUCBase
	{
		CSPoint2D posTarget = new CSPoint2D(0,0);
		CSBUCLuaSharedData shareddata = null;
		private CSCUnitSDesc unitSdesc = null;
		
		private RootAgent		  behaviacAgent = null;		//这个是真实执行的behaviac agent对象
		/// <summary>
		/// Countdown in seconds to the next tree run; zero or less means the next ManualUpdate runs
		/// the tree.
		/// </summary>
		private double			  btTreeUpdateTick = 0.0;
        private bool              canTransfer = false;

        //ctor
        public CSBUCBehaviacAI() {}

        //override
        internal override void Init(CSBattleObj owner)
		{
			base.Init(owner);
			shareddata = (owner as CSBattleUnit).LuaData;
            CSCGameDB DB = CSCGameDB.GetInstance();
            unitSdesc = DB.GetUnitSDesc(owner.resID);
            btTreeUpdateTick = 0;
		}
		internal override void OnMessage(int msg, object param)
		{
			// Message 62 clears the position target; message 66 and any other message are ignored.
			if(msg == 66)
			{
				//do nothing
			}
			else if(msg == 62)
			{
				ResetPosTarget();
			}
		}

		//public
		public void ReBuildBehaviorTreeWithAiType(RootAgent agent, string btFilePath, int unitType)
		{
			BuildBehaviorTree(agent, btFilePath, unitType);
			// A zero countdown makes the new tree run on the next ManualUpdate unless state 2 is
			// set.
			btTreeUpdateTick = 0.0;
		}

		//private
		private void BuildBehaviorTree(RootAgent agent, string btFilePath, int unitType)
		{
            behaviacAgent = agent;

            // set relationship
            behaviacAgent.unit = owner as CSBattleUnit;
			behaviacAgent._set_netID(owner.netID);

			// load agent tree data
			behaviacAgent.btload(btFilePath);

			// The name is resID_netID plus a type suffix, so resID 1001, netID 7 and unitType 8
			// give "1001_7_monster"; types other than 2, 4, 8 and 16 get flag 32.
			string agentName = string.Format("{0}_{1}", owner.resID, owner.netID);
			if(unitType == 2)
			{
				agentName += "_pet";
				behaviacAgent.SetIdFlag(2u);
			}
			else if(unitType == 4)
			{
				agentName += "_building";
				behaviacAgent.SetIdFlag(4u);
			}
			else if(unitType == 8)
			{
				agentName += "_monster";
				behaviacAgent.SetIdFlag(8u);
			}
			else if(unitType == 16)
			{
				agentName += "_resources";
				behaviacAgent.SetIdFlag(16u);
			}
			else
			{
				agentName += "_unkown";
				behaviacAgent.SetIdFlag(32u);
			}
            behaviacAgent.SetName(agentName);

            ExecuteBehaviacTree(btFilePath);
		}
		private void ExecuteBehaviacTree(string btFilePath)
		{
			behaviacAgent.btsetcurrent(btFilePath);
		}

        public void UnLoadBehaviacTree(string btFilePath)
        {
            behaviacAgent.btunload(btFilePath);
        }

        // updateBTTree
        public void UpdateBTTree()
		{
			// Nothing runs until a tree has been built.
			if(behaviacAgent == null)
			{
				return;
			}

            behaviacAgent.btexec();

			// Hero units keep the countdown at zero and so run the tree on every ManualUpdate.
			if((owner as CSBattleUnit).IsHeroUnit())
			{
				btTreeUpdateTick = 0.0;
			}
			else
			{
				btTreeUpdateTick = 0.5;
			}
		}
		internal void ManualUpdate(double deltaTime)
		{
			CSBattleUnit battleUnit = owner as CSBattleUnit;
			if(!battleUnit.LuaData.HasState(2) && btTreeUpdateTick <= 0.0)
			{
				UpdateBTTree();
			}

			// The countdown keeps falling while state 2 blocks the tree, so the tree runs on the
			// first call after the state clears.
			btTreeUpdateTick -= deltaTime;

			if(behaviacAgent != null)
			{
				// The transfer timer counts down here and is zeroed whenever the target is set or
				// reset.
				behaviacAgent.transferTimer -= deltaTime;
			}
		}

		//Lua call
		public void SetPosTarget(double x, double z, bool canTransfer)
		{
			posTarget = new CSPoint2D(x, z);
            this.canTransfer = canTransfer;
            if (behaviacAgent != null)
            {
                behaviacAgent.hasPosTarget = true;
                behaviacAgent.transferTimer = 0.0;
            }
            (owner as CSBattleUnit).EventQueue.LuaCSEID_SET_TARGET_POS();
        }
		public CSPoint2D GetPosTarget()
		{
			return posTarget;
		}
		public void ResetPosTarget()
		{
			// The cleared target is the origin.
			posTarget = new CSPoint2D(0.0d, 0.0d);
            canTransfer = false;

            // Movement is stopped only when the agent still had a target, so this check must come
            // before the flag is cleared below.
            if (behaviacAgent != null && behaviacAgent.hasPosTarget)
            {
                owner.Movement.MoveStop();
            }
			if(behaviacAgent != null)
			{
				behaviacAgent.hasPosTarget = false;
                behaviacAgent.transferTimer = 0.0;
			}
            (owner as CSBattleUnit).EventQueue.LuaCSEID_RESET_TARGET_POS();
        }

        public bool CanTransfer()
        {
            return canTransfer;
        }
	}
}
