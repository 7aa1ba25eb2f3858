/*
 * Action node that casts the agent to RootAgent, calls HeroPathFinding and reports that method's
 * status unchanged.
 */
using System;
namespace behaviac
{
	[GeneratedTypeMetaInfo()]
	internal class Action_bt_NormalPetBTree_node3 : Action
	{
		public Action_bt_NormalPetBTree_node3()
		{
			m_resultOption = EBTStatus.BT_INVALID;
		}
		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus result = ((RootAgent)pAgent).HeroPathFinding();
			return result;
		}
	}
}
