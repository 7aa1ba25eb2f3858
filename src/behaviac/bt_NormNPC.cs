/*
 * Builds the NormNPC behavior tree. Its only node is an action that calls MoveStop on the running
 * agent, so every tick of the tree reports the status that MoveStop returns.
 */
#pragma warning disable 1591, 0169, 0414

namespace behaviac
{
    [GeneratedTypeMetaInfo]
    internal class Action_bt_NormNPC_node0 : Action
    {
        public Action_bt_NormNPC_node0()
        {
            // BT_INVALID sets no fixed result for the action, so the status that update_impl
            // returns passes through unchanged.
            m_resultOption = EBTStatus.BT_INVALID;
        }

        protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
        {
            // The cast requires the tree to run on a RootAgent; any other agent type throws
            // InvalidCastException here.
            EBTStatus method_result = ((RootAgent)pAgent).MoveStop();

            return method_result;
        }
    }

    public static class bt_NormNPC
    {
        public static bool build_behavior_tree(BehaviorTree bt)
        {
            bt.SetClassNameString("BehaviorTree");
            bt.SetId(-1);
            bt.SetName("NormNPC");
            bt.IsFSM = (false);
            
            #region Action
            {
                Action_bt_NormNPC_node0 node0 = new Action_bt_NormNPC_node0();

                node0.SetClassNameString("Action");
                node0.SetId(0);
                bt.AddChild(node0);
                bt.SetHasEvents(bt.HasEvents() | node0.HasEvents());
            }

            #endregion
            return true;
        }
    }
}
#pragma warning restore 1591, 0169, 0414
