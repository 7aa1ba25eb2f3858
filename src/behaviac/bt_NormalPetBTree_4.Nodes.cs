/*
 * Defines leaf classes for NormalPetBTree_4, each casting the agent to RootAgent and calling one
 * method with constants fixed at construction. Actions return the method's status unchanged, while
 * the two Conditions report BT_SUCCESS only when their call returns BT_SUCCESS and BT_FAILURE
 * otherwise. The classes match the first six leaf classes of NormalPetBTree_2, except that
 * TransferToHero sits in node2 rather than node7 and node8 passes 4 rather than 2.
 */
namespace behaviac
{
	[behaviac.GeneratedTypeMetaInfo()]
	internal class Action_bt_NormalPetBTree_4_node3 : behaviac.Action
	{
		public Action_bt_NormalPetBTree_4_node3()
		{
			this.m_resultOption = behaviac.EBTStatus.BT_INVALID;
		}
		
		protected override behaviac.EBTStatus update_impl(behaviac.Agent pAgent, behaviac.EBTStatus childStatus)
		{
			behaviac.EBTStatus result = ((RootAgent)pAgent).HeroPathFinding();
			return result;
		}
	}
	
	[behaviac.GeneratedTypeMetaInfo()]
	internal class Action_bt_NormalPetBTree_4_node4 : behaviac.Action
	{
		public Action_bt_NormalPetBTree_4_node4()
		{
			this.m_resultOption = behaviac.EBTStatus.BT_INVALID;
		}
		
		protected override behaviac.EBTStatus update_impl(behaviac.Agent pAgent, behaviac.EBTStatus childStatus)
		{
			behaviac.EBTStatus result = ((RootAgent)pAgent).MoveToHero();
			return result;
		}
	}
	
	[behaviac.GeneratedTypeMetaInfo()]
	internal class Action_bt_NormalPetBTree_4_node6 : behaviac.Action
	{
		private int method_p0;
		public Action_bt_NormalPetBTree_4_node6()
		{
			this.m_resultOption = behaviac.EBTStatus.BT_INVALID;
			// 15 is passed to IsPetFarAwayFromPlayer in this Action, as in node6 of
			// NormalPetBTree_2.
			method_p0 = 15;
		}
		
		protected override behaviac.EBTStatus update_impl(behaviac.Agent pAgent, behaviac.EBTStatus childStatus)
		{
			behaviac.EBTStatus result = ((RootAgent)pAgent).IsPetFarAwayFromPlayer(this.method_p0);
			return result;
		}
	}
	
	[behaviac.GeneratedTypeMetaInfo()]
	internal class Action_bt_NormalPetBTree_4_node2 : behaviac.Action
	{
		public Action_bt_NormalPetBTree_4_node2()
		{
			this.m_resultOption = behaviac.EBTStatus.BT_INVALID;
		}
		
		protected override behaviac.EBTStatus update_impl(behaviac.Agent pAgent, behaviac.EBTStatus childStatus)
		{
			behaviac.EBTStatus result = ((RootAgent)pAgent).TransferToHero();
			return result;
		}
	}
	
	[behaviac.GeneratedTypeMetaInfo()]
	internal class Condition_bt_NormalPetBTree_4_node39 : Condition
	{
		private double opl_p0 = 11;
		public Condition_bt_NormalPetBTree_4_node39()
		{
		}
		
		protected override behaviac.EBTStatus update_impl(behaviac.Agent pAgent, behaviac.EBTStatus childStatus)
		{
			// Example: any status but BT_SUCCESS from IsPetTargetFarawayFromHero(11), running
			// included, becomes BT_FAILURE.
			bool result = (behaviac.EBTStatus.BT_SUCCESS == ((RootAgent)pAgent).IsPetTargetFarawayFromHero(this.opl_p0));
			return result ? behaviac.EBTStatus.BT_SUCCESS : behaviac.EBTStatus.BT_FAILURE;
		}
	}
	
	[behaviac.GeneratedTypeMetaInfo()]
	internal class Condition_bt_NormalPetBTree_4_node8 : Condition
	{
		/// <summary>
		/// This is 4, against 2 in node8 of NormalPetBTree_2. The classes share no fields, so each
		/// tree keeps its own value.
		/// </summary>
		private int opl_p0 = 4;
		public Condition_bt_NormalPetBTree_4_node8()
		{
		}
		
		protected override behaviac.EBTStatus update_impl(behaviac.Agent pAgent, behaviac.EBTStatus childStatus)
		{
			bool result = (behaviac.EBTStatus.BT_SUCCESS == ((RootAgent)pAgent).IsPetFarAwayFromPlayer(this.opl_p0));
			return result ? behaviac.EBTStatus.BT_SUCCESS : behaviac.EBTStatus.BT_FAILURE;
		}
	}
}
