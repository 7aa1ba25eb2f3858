/*
 * Builds the NormalCageBTree behavior tree: a root Selector with one Sequence child whose two
 * actions run in order. The first, node 3, has an update_impl that returns BT_INVALID without
 * calling the agent. The second, node 4, casts the agent to RootAgent and calls CastBestSkill.
 * HasEvents flags are ORed upward once each child is attached.
 */
using System;
namespace behaviac
{
	[GeneratedTypeMetaInfo()]
	internal class Action_bt_NormalCageBTree_node3 : Action
	{
		public Action_bt_NormalCageBTree_node3()
		{
			m_resultOption = EBTStatus.BT_INVALID;
		}
		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			return EBTStatus.BT_INVALID;
		}
	}

	[GeneratedTypeMetaInfo()]
	internal class Action_bt_NormalCageBTree_node4 : Action
	{
		public Action_bt_NormalCageBTree_node4()
		{
			m_resultOption = EBTStatus.BT_INVALID;
		}
		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			// pAgent must be a RootAgent or the cast throws InvalidCastException; CastBestSkill's
			// status becomes the node's status unchanged.
			EBTStatus result = ((RootAgent)pAgent).CastBestSkill();
			return result;
		}
	}

public static class bt_NormalCageBTree
{
    public static bool build_behavior_tree(behaviac.BehaviorTree bt)
    {
        bt.SetClassNameString("BehaviorTree");
        bt.SetId(-1);
        bt.SetName("NormalCageBTree");
        bt.IsFSM = false;
        // The root Selector uses id 2 and its Sequence uses id 0, so ids here do not follow
        // nesting depth.
        behaviac.Selector node2 = new behaviac.Selector();
        node2.SetClassNameString("Selector");
        node2.SetId(2);
        bt.AddChild(node2);
        {
        behaviac.Sequence node0 = new behaviac.Sequence();
        node0.SetClassNameString("Sequence");
        node0.SetId(0);
        node2.AddChild(node0);
        {
        Action_bt_NormalCageBTree_node3 node3 = new Action_bt_NormalCageBTree_node3();
        node3.SetClassNameString("Action");
        node3.SetId(3);
        node0.AddChild(node3);
        node0.SetHasEvents(node0.HasEvents() | node3.HasEvents());
        }
        {
        Action_bt_NormalCageBTree_node4 node4 = new Action_bt_NormalCageBTree_node4();
        node4.SetClassNameString("Action");
        node4.SetId(4);
        node0.AddChild(node4);
        node0.SetHasEvents(node0.HasEvents() | node4.HasEvents());
        }
        node2.SetHasEvents(node2.HasEvents() | node0.HasEvents());
        }
        bt.SetHasEvents(bt.HasEvents() | node2.HasEvents());
        return true;
    }
}
}
