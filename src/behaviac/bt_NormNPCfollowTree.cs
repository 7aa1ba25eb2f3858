/*
 * Builds the NormNPCfollowTree behavior tree, a root selector with two sequences that decide each
 * tick whether the agent stops or moves toward the hero. The first sequence calls IsTargetInRange
 * and, if that succeeds, MoveStop. The selector moves on to the second sequence,
 * IsNotTargetInRange then MoveToHero, only when the first one fails. Each of the four action
 * classes wraps one RootAgent method and returns its status unchanged. build_behavior_tree creates
 * each node, adds it to its parent and folds its HasEvents flag upward.
 */
#pragma warning disable 1591, 0169, 0414

namespace behaviac
{
    [GeneratedTypeMetaInfo]
    internal class Action_bt_NormNPCfollowTree_node3 : Action
    {
        public Action_bt_NormNPCfollowTree_node3()
        {
            // With no fixed result option, the status from update_impl is what the parent sequence
            // sees.
            m_resultOption = EBTStatus.BT_INVALID;
        }

        protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
        {
            // A failure here ends the first sequence, which sends the selector on to the follow
            // branch.
            EBTStatus method_result = ((RootAgent)pAgent).IsTargetInRange();

            return method_result;
        }
    }

    [GeneratedTypeMetaInfo]
    internal class Action_bt_NormNPCfollowTree_node4 : Action
    {
        public Action_bt_NormNPCfollowTree_node4()
        {
            m_resultOption = EBTStatus.BT_INVALID;
        }

        protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
        {
            EBTStatus method_result = ((RootAgent)pAgent).MoveStop();

            return method_result;
        }
    }

    [GeneratedTypeMetaInfo]
    internal class Action_bt_NormNPCfollowTree_node5 : Action
    {
        public Action_bt_NormNPCfollowTree_node5()
        {
            m_resultOption = EBTStatus.BT_INVALID;
        }

        protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
        {
            // This is the guard for the follow branch; if it also fails, both sequences fail and
            // the whole tree fails for that tick.
            EBTStatus method_result = ((RootAgent)pAgent).IsNotTargetInRange();

            return method_result;
        }
    }

    [GeneratedTypeMetaInfo]
    internal class Action_bt_NormNPCfollowTree_node6 : Action
    {
        public Action_bt_NormNPCfollowTree_node6()
        {
            m_resultOption = EBTStatus.BT_INVALID;
        }

        protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
        {
            EBTStatus method_result = ((RootAgent)pAgent).MoveToHero();

            return method_result;
        }
    }
    
    
    public static class bt_NormNPCfollowTree
    {
        public static bool build_behavior_tree(BehaviorTree bt)
        {
            bt.SetClassNameString("BehaviorTree");
            bt.SetId(-1);
            bt.SetName("NormNPCfollowTree");
            bt.IsFSM = (false);
            
            #region Selector
            {
                // Children are tried in the order they are added, so the stop branch takes
                // precedence over the follow branch.
                Selector node0 = new Selector();

                node0.SetClassNameString("Selector");
                node0.SetId(0);
                #region Sequence

                {
                    Sequence node1 = new Sequence();

                    node1.SetClassNameString("Sequence");
                    node1.SetId(1);
                    #region Action

                    {
                        Action_bt_NormNPCfollowTree_node3 node3 = new Action_bt_NormNPCfollowTree_node3();

                        node3.SetClassNameString("Action");
                        node3.SetId(3);
                        node1.AddChild(node3);
                        // HasEvents is read after AddChild and OR-ed into the parent, so a node
                        // reports events if it or any child added so far has them. The parent must
                        // be updated after each child is complete.
                        node1.SetHasEvents(node1.HasEvents() | node3.HasEvents());
                    }

                    #endregion

                    #region Action

                    {
                        Action_bt_NormNPCfollowTree_node4 node4 = new Action_bt_NormNPCfollowTree_node4();

                        node4.SetClassNameString("Action");
                        node4.SetId(4);
                        node1.AddChild(node4);
                        node1.SetHasEvents(node1.HasEvents() | node4.HasEvents());
                    }
                    #endregion

                    // node1 is attached only after both of its actions, so its HasEvents value
                    // already covers them when node0 reads it.
                    node0.AddChild(node1);
                    node0.SetHasEvents(node0.HasEvents() | node1.HasEvents());
                }


                #endregion

                #region Sequence

                {
                    Sequence node2 = new Sequence();

                    node2.SetClassNameString("Sequence");
                    node2.SetId(2);
                    #region Action

                    {
                        Action_bt_NormNPCfollowTree_node5 node5 = new Action_bt_NormNPCfollowTree_node5();

                        node5.SetClassNameString("Action");
                        node5.SetId(5);
                        // Within node2 the guard node5 is added before node6, so MoveToHero runs
                        // only after IsNotTargetInRange succeeds.
                        node2.AddChild(node5);
                        node2.SetHasEvents(node2.HasEvents() | node5.HasEvents());
                    }

                    #endregion

                    #region Action

                    {
                        Action_bt_NormNPCfollowTree_node6 node6 = new Action_bt_NormNPCfollowTree_node6();

                        node6.SetClassNameString("Action");
                        node6.SetId(6);
                        node2.AddChild(node6);
                        node2.SetHasEvents(node2.HasEvents() | node6.HasEvents());
                    }
                    #endregion

                    // node2 is added after node1, which makes it the second and last option of the
                    // selector.
                    node0.AddChild(node2);
                    node0.SetHasEvents(node0.HasEvents() | node2.HasEvents());
                }


                #endregion

                // Attaching the selector last lets the tree's HasEvents flag take in the whole
                // finished subtree.
                bt.AddChild(node0);
                bt.SetHasEvents(bt.HasEvents() | node0.HasEvents());
            }
            #endregion
            return true;
        }
    }
}
#pragma warning restore 1591, 0169, 0414
