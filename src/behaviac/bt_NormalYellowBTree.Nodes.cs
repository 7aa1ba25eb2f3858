/*
 * Behaviour-tree nodes that, whenever update_impl runs, cast the agent to RootAgent and call one
 * of its query or movement methods, using constants fixed in the constructor. The Action nodes
 * return that method's EBTStatus unchanged. The two Condition nodes reduce it to BT_SUCCESS or
 * BT_FAILURE. The nodes hold no state beyond their constant arguments.
 */
namespace behaviac
{
	[GeneratedTypeMetaInfoAttribute]
	internal class Action_bt_NormalYellowBTree_node5 : Action
	{
		public Action_bt_NormalYellowBTree_node5()
		{
			m_resultOption = EBTStatus.BT_INVALID;
		}
		
		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			// The cast throws InvalidCastException if the tree runs on an agent that is not a
			// RootAgent; every node in this file depends on that type.
			EBTStatus result = ((RootAgent)pAgent).IsHeroInMainCity();
			return result;
		}
	}

	[GeneratedTypeMetaInfoAttribute]
	internal class Action_bt_NormalYellowBTree_node6 : Action
	{
		public Action_bt_NormalYellowBTree_node6()
		{
			m_resultOption = EBTStatus.BT_INVALID;
		}
		
		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus result = ((RootAgent)pAgent).MoveForwordBornPos();
			return result;
		}
	}

	[GeneratedTypeMetaInfoAttribute]
	internal class Action_bt_NormalYellowBTree_node7 : Action
	{
		/// <summary>
		/// Constant argument, set once to 15 by the constructor and passed unchanged to
		/// IsTargetFarAwayFromBornPos on every update.
		/// </summary>
		private int method_p0;
		public Action_bt_NormalYellowBTree_node7()
		{
			m_resultOption = EBTStatus.BT_INVALID;
			method_p0 = 15;
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus result = ((RootAgent)pAgent).IsTargetFarAwayFromBornPos((int)method_p0);
			return result;
		}
	}

	[GeneratedTypeMetaInfoAttribute]
	internal class Action_bt_NormalYellowBTree_node8 : Action
	{
		public Action_bt_NormalYellowBTree_node8()
		{
			m_resultOption = EBTStatus.BT_INVALID;
		}
		
		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			// Same call and same result handling as node6.
			EBTStatus result = ((RootAgent)pAgent).MoveForwordBornPos();
			return result;
		}
	}

	[GeneratedTypeMetaInfoAttribute]
	internal class Condition_bt_NormalYellowBTree_node16 : Condition
	{
		/// <summary>
		/// Operands for the comparison call: the int 1 and the double 5 set below, passed unchanged
		/// on every update.
		/// </summary>
		private int opl_p0;
		private double opl_p1;
		public Condition_bt_NormalYellowBTree_node16()
		{
			opl_p0 = 1;
			opl_p1 = 5;
		}
		
		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus result = ((RootAgent)pAgent).TimeSinceLastBeAttackTimeCmp((int)opl_p0, (double)opl_p1);
			EBTStatus expected = EBTStatus.BT_SUCCESS;
		    {
		        // Only an exact BT_SUCCESS counts. BT_RUNNING or BT_INVALID from the agent become
		        // BT_FAILURE, so this condition never reports running.
		        bool bIsValid = result == expected;
		        return (bIsValid ? EBTStatus.BT_SUCCESS : EBTStatus.BT_FAILURE);
		    }
		}
	}
	
	[GeneratedTypeMetaInfoAttribute]
	internal class Condition_bt_NormalYellowBTree_node17 : Condition
	{
		private int opl_p0;
		private double opl_p1;
		public Condition_bt_NormalYellowBTree_node17()
		{
			opl_p0 = 1;
			opl_p1 = 5;
		}
		
		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			// Same success mapping and the same (1, 5) operands as node16, but it checks
			// TimeSinceLastAttackTimeCmp instead.
			EBTStatus result = ((RootAgent)pAgent).TimeSinceLastAttackTimeCmp((int)opl_p0, (double)opl_p1);
			EBTStatus expected = EBTStatus.BT_SUCCESS;
		    {
		        bool bIsValid = result == expected;
		        return (bIsValid ? EBTStatus.BT_SUCCESS : EBTStatus.BT_FAILURE);
		    }
		}
	}

	[GeneratedTypeMetaInfoAttribute]
	internal class Action_bt_NormalYellowBTree_node10 : Action
	{
		public Action_bt_NormalYellowBTree_node10()
		{
			m_resultOption = EBTStatus.BT_INVALID;
		}
		
		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus result = ((RootAgent)pAgent).IsTargetInRange();
			return result;
		}
	}

	[GeneratedTypeMetaInfoAttribute]
	internal class Action_bt_NormalYellowBTree_node11 : Action
	{
		public Action_bt_NormalYellowBTree_node11()
		{
			m_resultOption = EBTStatus.BT_INVALID;
		}
		
		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus result = ((RootAgent)pAgent).CastBestSkill();
			return result;
		}
	}
}
