/*
 * Builds the PandaFollowHero behavior tree, which on each tick either casts a skill, moves the
 * agent toward the hero or stops it. The root selector first tries a one-child sequence that wraps
 * an IfElse. If PlayerHasTask succeeds for task 13 or task 14, the IfElse runs CastSkill;
 * otherwise it runs a sequence that needs task 15, a distance check and then MoveToHero. When that
 * branch fails, the selector falls through to MoveStop. Five of the seven action classes pass one
 * fixed integer argument to their RootAgent method.
 */
#pragma warning disable 1591, 0169, 0414

namespace behaviac
{
    [GeneratedTypeMetaInfo]
    internal class Action_bt_PandaFollowHero_node7 : Action
    {
        /// <summary>
        /// Fixed task id, set in the constructor and passed to PlayerHasTask on every tick.
        /// </summary>
        int method_p0;

        public Action_bt_PandaFollowHero_node7()
        {
            m_resultOption = EBTStatus.BT_INVALID;
            this.method_p0/*TaskId*/ = (int)(13);
        }

        protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
        {
            // Success here lets the node10 selector pass without checking task 14.
            EBTStatus method_result = ((RootAgent)pAgent).PlayerHasTask(this.method_p0/*TaskId*/);

            return method_result;
        }
    }

    [GeneratedTypeMetaInfo]
    internal class Action_bt_PandaFollowHero_node11 : Action
    {
        int method_p0;

        public Action_bt_PandaFollowHero_node11()
        {
            m_resultOption = EBTStatus.BT_INVALID;
            this.method_p0/*TaskId*/ = (int)(14);
        }

        protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
        {
            // This check runs only when the task 13 check does not succeed; if it fails too,
            // node10 fails and the IfElse takes its else branch.
            EBTStatus method_result = ((RootAgent)pAgent).PlayerHasTask(this.method_p0/*TaskId*/);

            return method_result;
        }
    }

    [GeneratedTypeMetaInfo]
    internal class Action_bt_PandaFollowHero_node8 : Action
    {
        int method_p0;

        public Action_bt_PandaFollowHero_node8()
        {
            m_resultOption = EBTStatus.BT_INVALID;
            this.method_p0/*SkillTable*/ = (int)(1000502);
        }

        protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
        {
            // The skill argument, 1000502, is fixed at construction. This node is the IfElse's
            // then branch, so it runs only after node10 succeeds.
            EBTStatus method_result = ((RootAgent)pAgent).CastSkill(this.method_p0/*SkillTable*/);

            return method_result;
        }
    }

    [GeneratedTypeMetaInfo]
    internal class Action_bt_PandaFollowHero_node3 : Action
    {
        int method_p0;

        public Action_bt_PandaFollowHero_node3()
        {
            m_resultOption = EBTStatus.BT_INVALID;
            this.method_p0/*TaskId*/ = (int)(15);
        }

        protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
        {
            // This is the first gate of the else branch. A failure here ends node2, which fails
            // node9 and node4 and hands the selector over to MoveStop.
            EBTStatus method_result = ((RootAgent)pAgent).PlayerHasTask(this.method_p0/*TaskId*/);

            return method_result;
        }
    }

    [GeneratedTypeMetaInfo]
    internal class Action_bt_PandaFollowHero_node5 : Action
    {
        int method_p0;

        public Action_bt_PandaFollowHero_node5()
        {
            m_resultOption = EBTStatus.BT_INVALID;
            this.method_p0/*Distance*/ = (int)(3);
        }

        protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
        {
            // MoveToHero is reached only if this check succeeds with the fixed distance argument
            // of 3; otherwise the tree falls back to MoveStop.
            EBTStatus method_result = ((RootAgent)pAgent).IsPetFarAwayFromPlayer(this.method_p0/*Distance*/);

            return method_result;
        }
    }

    [GeneratedTypeMetaInfo]
    internal class Action_bt_PandaFollowHero_node6 : Action
    {
        public Action_bt_PandaFollowHero_node6()
        {
            m_resultOption = EBTStatus.BT_INVALID;
        }

        protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
        {
            // This is the last step of the else branch; its status travels up unchanged through
            // node2, node9 and node4 to the root selector.
            EBTStatus method_result = ((RootAgent)pAgent).MoveToHero();

            return method_result;
        }
    }

    [GeneratedTypeMetaInfo]
    internal class Action_bt_PandaFollowHero_node1 : Action
    {
        public Action_bt_PandaFollowHero_node1()
        {
            m_resultOption = EBTStatus.BT_INVALID;
        }

        protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
        {
            // This is the fallback of the root selector, run in a tick only when node4 fails.
            EBTStatus method_result = ((RootAgent)pAgent).MoveStop();

            return method_result;
        }
    }
    
    
    public static class bt_PandaFollowHero
    {
        public static bool build_behavior_tree(BehaviorTree bt)
        {
            bt.SetClassNameString("BehaviorTree");
            bt.SetId(-1);
            bt.SetName("PandaFollowHero");
            bt.IsFSM = (false);
            
            #region Selector
            {
                // Ids do not follow run order: node4 is added before node1, so the IfElse subtree
                // is tried first.
                Selector node0 = new Selector();

                node0.SetClassNameString("Selector");
                node0.SetId(0);
                #region Sequence

                {
                    // node4 is a sequence with a single child, so its result matches node9's
                    // result.
                    Sequence node4 = new Sequence();

                    node4.SetClassNameString("Sequence");
                    node4.SetId(4);
                    #region IfElse

                    {
                        // IfElse takes its children by position: the first one added is the
                        // condition, the second the then branch and the third the else branch, so
                        // the AddChild order below must not change.
                        IfElse node9 = new IfElse();

                        node9.SetClassNameString("IfElse");
                        node9.SetId(9);
                        #region Selector

                        {
                            // This selector is the condition: it passes if the player has task 13
                            // or, failing that, task 14.
                            Selector node10 = new Selector();

                            node10.SetClassNameString("Selector");
                            node10.SetId(10);
                            #region Action

                            {
                                Action_bt_PandaFollowHero_node7 node7 = new Action_bt_PandaFollowHero_node7();

                                node7.SetClassNameString("Action");
                                node7.SetId(7);
                                node10.AddChild(node7);
                                node10.SetHasEvents(node10.HasEvents() | node7.HasEvents());
                            }

                            #endregion

                            #region Action

                            {
                                Action_bt_PandaFollowHero_node11 node11 = new Action_bt_PandaFollowHero_node11();

                                node11.SetClassNameString("Action");
                                node11.SetId(11);
                                node10.AddChild(node11);
                                node10.SetHasEvents(node10.HasEvents() | node11.HasEvents());
                            }
                            #endregion

                            node9.AddChild(node10);
                            node9.SetHasEvents(node9.HasEvents() | node10.HasEvents());
                        }


                        #endregion

                        #region Action

                        {
                            // node8 is added second, so it is the then branch, run when node10
                            // succeeds.
                            Action_bt_PandaFollowHero_node8 node8 = new Action_bt_PandaFollowHero_node8();

                            node8.SetClassNameString("Action");
                            node8.SetId(8);
                            node9.AddChild(node8);
                            node9.SetHasEvents(node9.HasEvents() | node8.HasEvents());
                        }

                        #endregion

                        #region Sequence

                        {
                            // node2 is added third, so it is the else branch; its three actions
                            // must all succeed, in order, for the branch to succeed.
                            Sequence node2 = new Sequence();

                            node2.SetClassNameString("Sequence");
                            node2.SetId(2);
                            #region Action

                            {
                                Action_bt_PandaFollowHero_node3 node3 = new Action_bt_PandaFollowHero_node3();

                                node3.SetClassNameString("Action");
                                node3.SetId(3);
                                node2.AddChild(node3);
                                node2.SetHasEvents(node2.HasEvents() | node3.HasEvents());
                            }

                            #endregion

                            #region Action

                            {
                                Action_bt_PandaFollowHero_node5 node5 = new Action_bt_PandaFollowHero_node5();

                                node5.SetClassNameString("Action");
                                node5.SetId(5);
                                node2.AddChild(node5);
                                node2.SetHasEvents(node2.HasEvents() | node5.HasEvents());
                            }

                            #endregion

                            #region Action

                            {
                                Action_bt_PandaFollowHero_node6 node6 = new Action_bt_PandaFollowHero_node6();

                                node6.SetClassNameString("Action");
                                node6.SetId(6);
                                node2.AddChild(node6);
                                node2.SetHasEvents(node2.HasEvents() | node6.HasEvents());
                            }
                            #endregion

                            node9.AddChild(node2);
                            node9.SetHasEvents(node9.HasEvents() | node2.HasEvents());
                        }


                        #endregion

                        node4.AddChild(node9);
                        node4.SetHasEvents(node4.HasEvents() | node9.HasEvents());
                    }


                    #endregion

                    node0.AddChild(node4);
                    node0.SetHasEvents(node0.HasEvents() | node4.HasEvents());
                }


                #endregion

                #region Action

                {
                    // node1 is added after node4, so MoveStop runs only when the IfElse subtree
                    // fails.
                    Action_bt_PandaFollowHero_node1 node1 = new Action_bt_PandaFollowHero_node1();

                    node1.SetClassNameString("Action");
                    node1.SetId(1);
                    node0.AddChild(node1);
                    node0.SetHasEvents(node0.HasEvents() | node1.HasEvents());
                }

                #endregion

                // The tree receives the root selector last, after every descendant's HasEvents has
                // been folded into it.
                bt.AddChild(node0);
                bt.SetHasEvents(bt.HasEvents() | node0.HasEvents());
            }
            #endregion
            return true;
        }
    }
}
#pragma warning restore 1591, 0169, 0414
