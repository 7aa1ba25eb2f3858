/*
 * Builds the NormalYellowBTree behavior tree, a root selector that tries four sequences in turn
 * and falls back to MoveForwordBornPos when all four fail. The first two sequences each run two
 * action nodes. The last two each start with an Or node, which passes if either of its two
 * conditions passes, and then run two actions. The shown condition classes call a time comparison
 * with two fixed arguments and collapse its status to success or failure. The shown action classes
 * wrap one RootAgent method and return its status unchanged.
 */
#pragma warning disable 1591, 0169, 0414

namespace behaviac
{
    [GeneratedTypeMetaInfo]
    internal class Condition_bt_NormalYellowBTree_node12 : Condition
    {
        /// <summary>
        /// First fixed argument to TimeSinceLastBeAttackTimeCmp, set once in the constructor and
        /// passed unchanged on every tick.
        /// </summary>
        int opl_p0;
        /// <summary>
        /// Second fixed argument, stored as a double and passed alongside opl_p0.
        /// </summary>
        double opl_p1;

        public Condition_bt_NormalYellowBTree_node12()
        {
            // The constructor is the only place these values are set, so changing them here
            // changes every tree built from this class.
            this.opl_p0/*Constant1*/ = (int)(1);
            this.opl_p1/*Constant2*/ = (double)(5);
        }

        protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
        {
            // The cast to RootAgent throws InvalidCastException if the tree runs on any other
            // agent type.
            EBTStatus result = ((RootAgent)pAgent).TimeSinceLastBeAttackTimeCmp(this.opl_p0/*Constant1*/, this.opl_p1/*Constant2*/);
            // Only BT_SUCCESS counts as passing. BT_FAILURE, BT_RUNNING or any other status
            // becomes BT_FAILURE, so this condition never reports running.
            bool opr_Eq = result == EBTStatus.BT_SUCCESS;

            return opr_Eq ? EBTStatus.BT_SUCCESS : EBTStatus.BT_FAILURE;
        }
    }

    [GeneratedTypeMetaInfo]
    internal class Condition_bt_NormalYellowBTree_node18 : Condition
    {
        /// <summary>
        /// The same pair of fixed arguments as node12, here passed to TimeSinceLastAttackTimeCmp.
        /// </summary>
        int opl_p0;
        double opl_p1;

        public Condition_bt_NormalYellowBTree_node18()
        {
            this.opl_p0/*Constant1*/ = (int)(1);
            this.opl_p1/*Constant2*/ = (double)(5);
        }

        protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
        {
            EBTStatus method_result = ((RootAgent)pAgent).TimeSinceLastAttackTimeCmp(this.opl_p0/*Constant1*/, this.opl_p1/*Constant2*/);
            // As in node12, every status other than BT_SUCCESS maps to BT_FAILURE, so the
            // enclosing Or node sees only a pass or a fail.
            bool opr_Eq = method_result == EBTStatus.BT_SUCCESS;

            return opr_Eq ? EBTStatus.BT_SUCCESS : EBTStatus.BT_FAILURE;
        }
    }

    [GeneratedTypeMetaInfo]
    internal class Action_bt_NormalYellowBTree_node13 : Action
    {
        public Action_bt_NormalYellowBTree_node13()
        {
            m_resultOption = EBTStatus.BT_INVALID;
        }

        protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
        {
            // In the fourth sequence this runs only after the Or guard has passed; a failure here
            // stops the sequence before MoveToTarget.
            EBTStatus method_result = ((RootAgent)pAgent).IsNotTargetInRange();

            return method_result;
        }
    }

    [GeneratedTypeMetaInfo]
    internal class Action_bt_NormalYellowBTree_node14 : Action
    {
        public Action_bt_NormalYellowBTree_node14()
        {
            m_resultOption = EBTStatus.BT_INVALID;
        }

        protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
        {
            // This is the last step of the fourth sequence; a failure here sends the root selector
            // on to node19.
            EBTStatus method_result = ((RootAgent)pAgent).MoveToTarget();

            return method_result;
        }
    }

    [GeneratedTypeMetaInfo]
    internal class Action_bt_NormalYellowBTree_node19 : Action
    {
        public Action_bt_NormalYellowBTree_node19()
        {
            m_resultOption = EBTStatus.BT_INVALID;
        }

        protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
        {
            // This is the fallback at the end of the root selector. It is reached in a tick only
            // when all four sequences before it have failed, and its status becomes the tree's
            // status.
            EBTStatus method_result = ((RootAgent)pAgent).MoveForwordBornPos();

            return method_result;
        }
    }

    public static class bt_NormalYellowBTree
    {
        public static bool build_behavior_tree(BehaviorTree bt)
        {
            bt.SetClassNameString("BehaviorTree");
            bt.SetId(-1);
            bt.SetName("NormalYellowBTree");
            bt.IsFSM = (false);
            
            #region Selector
            {
                // The root selector's children run in the order they are added (node1, node2,
                // node3, node4, node19), and the first one that does not fail decides the tick.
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
                        // node1 runs node5 and then node6 and fails as soon as either fails, which
                        // hands control to node2.
                        Action_bt_NormalYellowBTree_node5 node5 = new Action_bt_NormalYellowBTree_node5();

                        node5.SetClassNameString("Action");
                        node5.SetId(5);
                        node1.AddChild(node5);
                        // Each child's HasEvents is OR-ed into its parent right after AddChild, so
                        // the flag climbs one level at a time as the tree is assembled from the
                        // bottom up.
                        node1.SetHasEvents(node1.HasEvents() | node5.HasEvents());
                    }

                    #endregion

                    #region Action

                    {
                        Action_bt_NormalYellowBTree_node6 node6 = new Action_bt_NormalYellowBTree_node6();

                        node6.SetClassNameString("Action");
                        node6.SetId(6);
                        node1.AddChild(node6);
                        node1.SetHasEvents(node1.HasEvents() | node6.HasEvents());
                    }
                    #endregion

                    // node1 joins node0 only when it is complete, so node0 receives its final
                    // HasEvents value.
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
                        Action_bt_NormalYellowBTree_node7 node7 = new Action_bt_NormalYellowBTree_node7();

                        node7.SetClassNameString("Action");
                        node7.SetId(7);
                        node2.AddChild(node7);
                        node2.SetHasEvents(node2.HasEvents() | node7.HasEvents());
                    }

                    #endregion

                    #region Action

                    {
                        Action_bt_NormalYellowBTree_node8 node8 = new Action_bt_NormalYellowBTree_node8();

                        node8.SetClassNameString("Action");
                        node8.SetId(8);
                        node2.AddChild(node8);
                        node2.SetHasEvents(node2.HasEvents() | node8.HasEvents());
                    }
                    #endregion

                    // node2 is added second, so it is tried only when node1 fails in that tick.
                    node0.AddChild(node2);
                    node0.SetHasEvents(node0.HasEvents() | node2.HasEvents());
                }


                #endregion

                #region Sequence

                {
                    Sequence node3 = new Sequence();

                    node3.SetClassNameString("Sequence");
                    node3.SetId(3);
                    #region Or

                    {
                        // The Or node passes if node16 or node17 passes, and only then do node10
                        // and node11 run.
                        Or node15 = new Or();

                        node15.SetClassNameString("Or");
                        node15.SetId(15);
                        #region Condition

                        {
                            Condition_bt_NormalYellowBTree_node16 node16 = new Condition_bt_NormalYellowBTree_node16();

                            node16.SetClassNameString("Condition");
                            node16.SetId(16);
                            node15.AddChild(node16);
                            node15.SetHasEvents(node15.HasEvents() | node16.HasEvents());
                        }

                        #endregion

                        #region Condition

                        {
                            Condition_bt_NormalYellowBTree_node17 node17 = new Condition_bt_NormalYellowBTree_node17();

                            node17.SetClassNameString("Condition");
                            node17.SetId(17);
                            node15.AddChild(node17);
                            node15.SetHasEvents(node15.HasEvents() | node17.HasEvents());
                        }
                        #endregion

                        // The Or node is added to node3 before either action, so it acts as the
                        // gate for both of them.
                        node3.AddChild(node15);
                        node3.SetHasEvents(node3.HasEvents() | node15.HasEvents());
                    }


                    #endregion

                    #region Action

                    {
                        Action_bt_NormalYellowBTree_node10 node10 = new Action_bt_NormalYellowBTree_node10();

                        node10.SetClassNameString("Action");
                        node10.SetId(10);
                        node3.AddChild(node10);
                        node3.SetHasEvents(node3.HasEvents() | node10.HasEvents());
                    }

                    #endregion

                    #region Action

                    {
                        Action_bt_NormalYellowBTree_node11 node11 = new Action_bt_NormalYellowBTree_node11();

                        node11.SetClassNameString("Action");
                        node11.SetId(11);
                        node3.AddChild(node11);
                        node3.SetHasEvents(node3.HasEvents() | node11.HasEvents());
                    }
                    #endregion

                    node0.AddChild(node3);
                    node0.SetHasEvents(node0.HasEvents() | node3.HasEvents());
                }


                #endregion

                #region Sequence

                {
                    Sequence node4 = new Sequence();

                    node4.SetClassNameString("Sequence");
                    node4.SetId(4);
                    #region Or

                    {
                        // node12 is checked before node18. The Or node stops at the first
                        // condition that passes, so TimeSinceLastAttackTimeCmp is called only when
                        // TimeSinceLastBeAttackTimeCmp does not succeed.
                        Or node9 = new Or();

                        node9.SetClassNameString("Or");
                        node9.SetId(9);
                        #region Condition

                        {
                            Condition_bt_NormalYellowBTree_node12 node12 = new Condition_bt_NormalYellowBTree_node12();

                            node12.SetClassNameString("Condition");
                            node12.SetId(12);
                            node9.AddChild(node12);
                            node9.SetHasEvents(node9.HasEvents() | node12.HasEvents());
                        }

                        #endregion

                        #region Condition

                        {
                            Condition_bt_NormalYellowBTree_node18 node18 = new Condition_bt_NormalYellowBTree_node18();

                            node18.SetClassNameString("Condition");
                            node18.SetId(18);
                            node9.AddChild(node18);
                            node9.SetHasEvents(node9.HasEvents() | node18.HasEvents());
                        }
                        #endregion

                        // The Or node is added to node4 before node13 and node14, which makes it
                        // the gate for both.
                        node4.AddChild(node9);
                        node4.SetHasEvents(node4.HasEvents() | node9.HasEvents());
                    }


                    #endregion

                    #region Action

                    {
                        Action_bt_NormalYellowBTree_node13 node13 = new Action_bt_NormalYellowBTree_node13();

                        node13.SetClassNameString("Action");
                        node13.SetId(13);
                        node4.AddChild(node13);
                        node4.SetHasEvents(node4.HasEvents() | node13.HasEvents());
                    }

                    #endregion

                    #region Action

                    {
                        Action_bt_NormalYellowBTree_node14 node14 = new Action_bt_NormalYellowBTree_node14();

                        node14.SetClassNameString("Action");
                        node14.SetId(14);
                        node4.AddChild(node14);
                        node4.SetHasEvents(node4.HasEvents() | node14.HasEvents());
                    }
                    #endregion

                    // node4 is the last sequence in the selector, so its failure is what brings
                    // node19 into play.
                    node0.AddChild(node4);
                    node0.SetHasEvents(node0.HasEvents() | node4.HasEvents());
                }


                #endregion

                #region Action

                {
                    // node19 is added last so that it sits after every sequence in the selector's
                    // order. Moving it earlier would make the sequences after it unreachable
                    // whenever it succeeds or is running.
                    Action_bt_NormalYellowBTree_node19 node19 = new Action_bt_NormalYellowBTree_node19();

                    node19.SetClassNameString("Action");
                    node19.SetId(19);
                    node0.AddChild(node19);
                    node0.SetHasEvents(node0.HasEvents() | node19.HasEvents());
                }

                #endregion

                // bt gets the selector only after the whole subtree is built, so its HasEvents
                // flag covers all twenty nodes, ids 0 through 19.
                bt.AddChild(node0);
                bt.SetHasEvents(bt.HasEvents() | node0.HasEvents());
            }
            #endregion
            return true;
        }
    }
}
#pragma warning restore 1591, 0169, 0414
