/*
 * Builds the pet's decision tree as one Selector with eleven Sequence branches, tried in order on
 * each tick; the first branch that succeeds or is still running decides the outcome. Each leaf
 * class here forwards one RootAgent call with constant arguments and keeps no other state, so
 * everything the branches share lives in the agent. The later branches test the target's range,
 * whether it is a passive monster and how long it has been since attacks, then cast one of two
 * skills, move to the target, move to the hero or stop. build_behavior_tree must run on a tree
 * before that tree is ticked.
 */
namespace behaviac
{
    /// <summary>
    /// Wraps node33's CastSkill inside node24, where it is registered as DecoratorAlwaysSuccess, so
    /// the branch counts as handled even when the cast fails. The Selector then does not fall
    /// through to node48's skill branch on that tick.
    /// </summary>
    [behaviac.GeneratedTypeMetaInfo()]
    class DecoratorAlwaysSuccess_bt_NormalPetBTree_chuanshanjia_02_node62 : DecoratorAlwaysSuccess
    {
        public DecoratorAlwaysSuccess_bt_NormalPetBTree_chuanshanjia_02_node62() {
            // With false, the decorator applies its rule on every tick rather than only once the
            // child ends, so a cast that is still running is reported as success at once.
            m_bDecorateWhenChildEnds = false;
        }
    }
    /// <summary>
    /// Casts the skill whose value is held in method_p0 and returns the agent's status unchanged;
    /// in the tree it sits only under node62, which hides that status from node24.
    /// </summary>
    [behaviac.GeneratedTypeMetaInfo()]
    class Action_bt_NormalPetBTree_chuanshanjia_02_node33 : Action
    {
        /// <summary>
        /// Set once in the constructor and only read afterwards.
        /// </summary>
        int method_p0;
        public Action_bt_NormalPetBTree_chuanshanjia_02_node33() {
            m_resultOption = EBTStatus.BT_INVALID;
            // Constant for this node; node57 passes a different value, and those two values are
            // the only thing that tells the two CastSkill leaves apart.
            method_p0 = 305202;
        }

        /// <summary>
        /// Runs on each tick that the node is active; the status it returns goes to node62, not
        /// straight to node24.
        /// </summary>
        protected override EBTStatus update_impl(Agent pAgent, behaviac.EBTStatus childStatus)
        {
            EBTStatus result = (EBTStatus)((RootAgent)pAgent).CastSkill(method_p0);
            return result;
        }
    }
    /// <summary>
    /// First step of node48: whatever IsTargetInSpecialRange returns, running included, is what
    /// node48 sees, and a failure skips the rest of that branch.
    /// </summary>
    [behaviac.GeneratedTypeMetaInfo()]
    class Action_bt_NormalPetBTree_chuanshanjia_02_node54 : Action
    {
        double method_p0;
        double method_p1;
        int method_p2;
        public Action_bt_NormalPetBTree_chuanshanjia_02_node54() {
            m_resultOption = EBTStatus.BT_INVALID;
            // The three constants are passed to IsTargetInSpecialRange in order, unchanged;
            // editing them changes only node48's entry test.
            method_p0 = 5;
            method_p1 = 2;
            method_p2 = 0;
        }

        protected override EBTStatus update_impl(Agent pAgent, behaviac.EBTStatus childStatus)
        {
            EBTStatus result = (EBTStatus)((RootAgent)pAgent).IsTargetInSpecialRange(method_p0, method_p1, method_p2);
            return result;
        }
    }
    /// <summary>
    /// Second step of node48; node27 makes the identical call for node25. Here a success lets
    /// node48 go on, the opposite of node1, where node20 sits under a node registered as
    /// DecoratorNot.
    /// </summary>
    [behaviac.GeneratedTypeMetaInfo()]
    class Action_bt_NormalPetBTree_chuanshanjia_02_node55 : Action
    {
        public Action_bt_NormalPetBTree_chuanshanjia_02_node55() {
            m_resultOption = EBTStatus.BT_INVALID;
        }

        protected override EBTStatus update_impl(Agent pAgent, behaviac.EBTStatus childStatus)
        {
            EBTStatus result = (EBTStatus)((RootAgent)pAgent).IsTargetPassiveMonster();
            return result;
        }
    }

    /// <summary>
    /// First half of node48's Or: it passes opl_p0 and opl_p1 to TargetTimeSinceLastBeAttackTimeCmp
    /// and reports only success or failure.
    /// </summary>
    [behaviac.GeneratedTypeMetaInfo()]
    class Condition_bt_NormalPetBTree_chuanshanjia_02_node60 : Condition
    {
        /// <summary>
        /// node61, node36 and node37 are built with the same pair; changing one without the others
        /// makes node48 and node25 apply different time tests to the same target.
        /// </summary>
        int opl_p0;
        double opl_p1;
        public Condition_bt_NormalPetBTree_chuanshanjia_02_node60() {
            opl_p0 = 1;
            opl_p1 = (5.0);
        }

        protected override EBTStatus update_impl(Agent pAgent, behaviac.EBTStatus childStatus)
        {
            EBTStatus result = (EBTStatus)((RootAgent)pAgent).TargetTimeSinceLastBeAttackTimeCmp(opl_p0, opl_p1);
            // Only an exact BT_SUCCESS passes. BT_FAILURE, BT_RUNNING and BT_INVALID all become
            // BT_FAILURE, so this node never reports running and the Or always gets a finished
            // answer.
            bool bexpected = result == (EBTStatus)(behaviac.EBTStatus.BT_SUCCESS);

            return (bexpected == true) ? EBTStatus.BT_SUCCESS : EBTStatus.BT_FAILURE;
        }
    }

    /// <summary>
    /// Second half of node48's Or, built the same way around TargetTimeSinceLastAttackTimeCmp. The
    /// Or tries it only when node60 has failed, and node57 can run only if this node or node60
    /// succeeds.
    /// </summary>
    [behaviac.GeneratedTypeMetaInfo()]
    class Condition_bt_NormalPetBTree_chuanshanjia_02_node61 : Condition
    {
        int opl_p0;
        double opl_p1;
        public Condition_bt_NormalPetBTree_chuanshanjia_02_node61() {
            opl_p0 = 1;
            opl_p1 = (5.0);
        }

        protected override EBTStatus update_impl(Agent pAgent, behaviac.EBTStatus childStatus)
        {
            EBTStatus result = (EBTStatus)((RootAgent)pAgent).TargetTimeSinceLastAttackTimeCmp(opl_p0, opl_p1);
            bool bexpected = result == (EBTStatus)(behaviac.EBTStatus.BT_SUCCESS);

            return (bexpected == true) ? EBTStatus.BT_SUCCESS : EBTStatus.BT_FAILURE;
        }
    }
    /// <summary>
    /// Last step of node48, reached only after the range test, IsTargetPassiveMonster and one time
    /// test have all succeeded. It has no decorator, so a failed cast fails node48 and the Selector
    /// goes on to node25 on the same tick.
    /// </summary>
    [behaviac.GeneratedTypeMetaInfo()]
    class Action_bt_NormalPetBTree_chuanshanjia_02_node57 : Action
    {
        int method_p0;
        public Action_bt_NormalPetBTree_chuanshanjia_02_node57() {
            m_resultOption = EBTStatus.BT_INVALID;
            // Swapping this value with node33's swaps which skill node24 and node48 cast.
            method_p0 = 305201;
        }

        protected override EBTStatus update_impl(Agent pAgent, behaviac.EBTStatus childStatus)
        {
            EBTStatus result = (EBTStatus)((RootAgent)pAgent).CastSkill(method_p0);
            return result;
        }
    }
    /// <summary>
    /// First step of node25: it passes the single constant 2.0 to IsTargetInVisionRange and returns
    /// the answer unchanged, so a failure here skips movement toward the target.
    /// </summary>
    [behaviac.GeneratedTypeMetaInfo()]
    class Action_bt_NormalPetBTree_chuanshanjia_02_node29 : Action
    {
        float method_p0;
        public Action_bt_NormalPetBTree_chuanshanjia_02_node29() {
            m_resultOption = EBTStatus.BT_INVALID;
            method_p0 = 2.0F;
        }

        protected override EBTStatus update_impl(Agent pAgent, behaviac.EBTStatus childStatus)
        {
            EBTStatus result = (EBTStatus)((RootAgent)pAgent).IsTargetInVisionRange(method_p0);
            return result;
        }
    }
    /// <summary>
    /// Identical call to node55; node25 uses it uninverted, just as node48 does.
    /// </summary>
    [behaviac.GeneratedTypeMetaInfo()]
    class Action_bt_NormalPetBTree_chuanshanjia_02_node27 : Action
    {
        public Action_bt_NormalPetBTree_chuanshanjia_02_node27() {
            m_resultOption = EBTStatus.BT_INVALID;
        }

        protected override EBTStatus update_impl(Agent pAgent, behaviac.EBTStatus childStatus)
        {
            EBTStatus result = (EBTStatus)((RootAgent)pAgent).IsTargetPassiveMonster();
            return result;
        }
    }

    /// <summary>
    /// Same call and values as node60, but a separate instance for node31, which is node25's Or.
    /// </summary>
    [behaviac.GeneratedTypeMetaInfo()]
    class Condition_bt_NormalPetBTree_chuanshanjia_02_node36 : Condition
    {
        int opl_p0;
        double opl_p1;
        public Condition_bt_NormalPetBTree_chuanshanjia_02_node36() {
            opl_p0 = 1;
            opl_p1 = (5.0);
        }

        protected override EBTStatus update_impl(Agent pAgent, behaviac.EBTStatus childStatus)
        {
            EBTStatus result = (EBTStatus)((RootAgent)pAgent).TargetTimeSinceLastBeAttackTimeCmp(opl_p0, opl_p1);
            bool bexpected = result == (EBTStatus)(behaviac.EBTStatus.BT_SUCCESS);

            return (bexpected == true) ? EBTStatus.BT_SUCCESS : EBTStatus.BT_FAILURE;
        }
    }

    /// <summary>
    /// Same call and values as node61, serving as the second half of node31.
    /// </summary>
    [behaviac.GeneratedTypeMetaInfo()]
    class Condition_bt_NormalPetBTree_chuanshanjia_02_node37 : Condition
    {
        int opl_p0;
        double opl_p1;
        public Condition_bt_NormalPetBTree_chuanshanjia_02_node37() {
            opl_p0 = 1;
            opl_p1 = (5.0);
        }

        protected override EBTStatus update_impl(Agent pAgent, behaviac.EBTStatus childStatus)
        {
            EBTStatus result = (EBTStatus)((RootAgent)pAgent).TargetTimeSinceLastAttackTimeCmp(opl_p0, opl_p1);
            bool bexpected = result == (EBTStatus)(behaviac.EBTStatus.BT_SUCCESS);

            return (bexpected == true) ? EBTStatus.BT_SUCCESS : EBTStatus.BT_FAILURE;
        }
    }
    /// <summary>
    /// Final step of node25: MoveToTarget's status becomes the branch's status, so while it reports
    /// running the Selector reports running too and the lower branches are not reached.
    /// </summary>
    [behaviac.GeneratedTypeMetaInfo()]
    class Action_bt_NormalPetBTree_chuanshanjia_02_node30 : Action
    {
        public Action_bt_NormalPetBTree_chuanshanjia_02_node30() {
            m_resultOption = EBTStatus.BT_INVALID;
        }

        protected override EBTStatus update_impl(Agent pAgent, behaviac.EBTStatus childStatus)
        {
            EBTStatus result = (EBTStatus)((RootAgent)pAgent).MoveToTarget();
            return result;
        }
    }
    /// <summary>
    /// Entry test of node17: it passes 3 to IsPetFarAwayFromPlayer, and a success sends the pet on
    /// to node19.
    /// </summary>
    [behaviac.GeneratedTypeMetaInfo()]
    class Action_bt_NormalPetBTree_chuanshanjia_02_node18 : Action
    {
        int method_p0;
        public Action_bt_NormalPetBTree_chuanshanjia_02_node18() {
            m_resultOption = EBTStatus.BT_INVALID;
            // Must give the same answer as node15's value. If node18 failed while node15
            // succeeded, both node17 and node14 would fail and the whole tree would fail.
            method_p0 = 3;
        }

        protected override EBTStatus update_impl(Agent pAgent, behaviac.EBTStatus childStatus)
        {
            EBTStatus result = (EBTStatus)((RootAgent)pAgent).IsPetFarAwayFromPlayer(method_p0);
            return result;
        }
    }
    /// <summary>
    /// Second step of node17, run only after node18 has succeeded; its status, running included,
    /// becomes the Selector's status.
    /// </summary>
    [behaviac.GeneratedTypeMetaInfo()]
    class Action_bt_NormalPetBTree_chuanshanjia_02_node19 : Action
    {
        public Action_bt_NormalPetBTree_chuanshanjia_02_node19() {
            m_resultOption = EBTStatus.BT_INVALID;
        }

        protected override EBTStatus update_impl(Agent pAgent, behaviac.EBTStatus childStatus)
        {
            EBTStatus result = (EBTStatus)((RootAgent)pAgent).MoveToHero();
            return result;
        }
    }
    /// <summary>
    /// Registered as node16, the inverter above node15, so node14 reaches MoveStop only when node15
    /// fails. Worked case: node18 fails, so node17 fails; node15 fails the same way, node16 turns
    /// that into success and node13 runs.
    /// </summary>
    [behaviac.GeneratedTypeMetaInfo()]
    class DecoratorNot_bt_NormalPetBTree_chuanshanjia_02_node16 : DecoratorNot
    {
        public DecoratorNot_bt_NormalPetBTree_chuanshanjia_02_node16() {
            // False makes the inversion apply on every tick; a running child stays running, since
            // only success and failure are swapped.
            m_bDecorateWhenChildEnds = false;
        }
    }
    /// <summary>
    /// Same call and value as node18, kept as its own class because each tree node has its own
    /// instance.
    /// </summary>
    [behaviac.GeneratedTypeMetaInfo()]
    class Action_bt_NormalPetBTree_chuanshanjia_02_node15 : Action
    {
        int method_p0;
        public Action_bt_NormalPetBTree_chuanshanjia_02_node15() {
            m_resultOption = EBTStatus.BT_INVALID;
            method_p0 = 3;
        }

        protected override EBTStatus update_impl(Agent pAgent, behaviac.EBTStatus childStatus)
        {
            EBTStatus result = (EBTStatus)((RootAgent)pAgent).IsPetFarAwayFromPlayer(method_p0);
            return result;
        }
    }
    /// <summary>
    /// Last fallback of the Selector, reached only when every earlier branch has failed on this
    /// tick; its status becomes the tree's status.
    /// </summary>
    [behaviac.GeneratedTypeMetaInfo()]
    class Action_bt_NormalPetBTree_chuanshanjia_02_node13 : Action
    {
        public Action_bt_NormalPetBTree_chuanshanjia_02_node13() {
            m_resultOption = EBTStatus.BT_INVALID;
        }

        protected override EBTStatus update_impl(Agent pAgent, behaviac.EBTStatus childStatus)
        {
            EBTStatus result = (EBTStatus)((RootAgent)pAgent).MoveStop();
            return result;
        }
    }
    /// <summary>
    /// Holds the one entry point that assembles the tree; it keeps no state between calls.
    /// </summary>
    public static class bt_NormalPetBTree_chuanshanjia_02
    {
        /// <summary>
        /// Fills bt in place and always returns true. Each child is created, named, given its id
        /// and added to its parent before the parent's HasEvents flag is ORed with the child's, so
        /// a true flag rises from any leaf up to bt. Children are added in the order the Selector
        /// and each Sequence will try them, so moving a block changes priority.
        /// </summary>
        public static bool build_behavior_tree(BehaviorTree bt) {
            bt.SetClassNameString("BehaviorTree");
            // The tree itself takes id -1, separate from the node ids set below.
            bt.SetId(-1);
            bt.SetName("NormalPetBTree_chuanshanjia_02");
            // False makes this run as a behavior tree rather than as a state machine.
            bt.IsFSM = (false);

            // Root Selector: on each tick it tries the Sequences below in order, stops at the
            // first that succeeds or is running, and fails only when all eleven fail.
            Selector node0 = new Selector();
            node0.SetClassNameString("Selector");
            node0.SetId(0);
            bt.AddChild(node0);
            {
                // First branch: node10 then node11, both registered as Actions. node11 runs only
                // once node10 succeeds, and a failure at either step passes control to node12.
                Sequence node38 = new Sequence();
                node38.SetClassNameString("Sequence");
                node38.SetId(38);
                node0.AddChild(node38);
                {
                    Action_bt_NormalPetBTree_chuanshanjia_02_node10 node10 = new Action_bt_NormalPetBTree_chuanshanjia_02_node10();
                    node10.SetClassNameString("Action");
                    node10.SetId(10);
                    node38.AddChild(node10);
                    // The OR keeps a true flag that an earlier child already set; without these
                    // lines a parent would report no events even when a child has them.
                    node38.SetHasEvents(node38.HasEvents() | node10.HasEvents());
                }
                {
                    Action_bt_NormalPetBTree_chuanshanjia_02_node11 node11 = new Action_bt_NormalPetBTree_chuanshanjia_02_node11();
                    node11.SetClassNameString("Action");
                    node11.SetId(11);
                    node38.AddChild(node11);
                    node38.SetHasEvents(node38.HasEvents() | node11.HasEvents());
                }
                node0.SetHasEvents(node0.HasEvents() | node38.HasEvents());
            }
            {
                // Second branch: node39 then node40. As with every Sequence here, the first
                // failure ends the branch and the Selector moves on to node7.
                Sequence node12 = new Sequence();
                node12.SetClassNameString("Sequence");
                node12.SetId(12);
                node0.AddChild(node12);
                {
                    Action_bt_NormalPetBTree_chuanshanjia_02_node39 node39 = new Action_bt_NormalPetBTree_chuanshanjia_02_node39();
                    node39.SetClassNameString("Action");
                    node39.SetId(39);
                    node12.AddChild(node39);
                    node12.SetHasEvents(node12.HasEvents() | node39.HasEvents());
                }
                {
                    Action_bt_NormalPetBTree_chuanshanjia_02_node40 node40 = new Action_bt_NormalPetBTree_chuanshanjia_02_node40();
                    node40.SetClassNameString("Action");
                    node40.SetId(40);
                    node12.AddChild(node40);
                    node12.SetHasEvents(node12.HasEvents() | node40.HasEvents());
                }
                node0.SetHasEvents(node0.HasEvents() | node12.HasEvents());
            }
            { 
                // node65 and node8, both registered as Conditions, must succeed before node9 runs;
                // node8 is skipped whenever node65 fails.
                Sequence node7 = new Sequence(); 
                node7.SetClassNameString("Sequence"); 
                node7.SetId(7); 
                node0.AddChild(node7); 
                { 
                    Condition_bt_NormalPetBTree_chuanshanjia_02_node65 node65 = new Condition_bt_NormalPetBTree_chuanshanjia_02_node65();
                    node65.SetClassNameString("Condition");
                    node65.SetId(65);
                    node7.AddChild(node65);
                    node7.SetHasEvents(node7.HasEvents() | node65.HasEvents());
                }
                {
                    Condition_bt_NormalPetBTree_chuanshanjia_02_node8 node8 = new Condition_bt_NormalPetBTree_chuanshanjia_02_node8(); 
                    node8.SetClassNameString("Condition"); 
                    node8.SetId(8); 
                    node7.AddChild(node8); 
                    node7.SetHasEvents(node7.HasEvents() | node8.HasEvents()); 
                } 
                {
                    Action_bt_NormalPetBTree_chuanshanjia_02_node9 node9 = new Action_bt_NormalPetBTree_chuanshanjia_02_node9();
                    node9.SetClassNameString("Action");
                    node9.SetId(9);
                    node7.AddChild(node9);
                    node7.SetHasEvents(node7.HasEvents() | node9.HasEvents());
                } 
                node0.SetHasEvents(node0.HasEvents() | node7.HasEvents()); 
            } 
            { 
                // Runs node3 first, then node20 under node22 (registered as DecoratorNot), then
                // node4 under node63 (registered as DecoratorAlwaysSuccess). So node4's outcome is
                // not what fails this branch.
                Sequence node1 = new Sequence(); 
                node1.SetClassNameString("Sequence"); 
                node1.SetId(1); 
                node0.AddChild(node1); 
                { 
                    Action_bt_NormalPetBTree_chuanshanjia_02_node3 node3 = new Action_bt_NormalPetBTree_chuanshanjia_02_node3();
                    node3.SetClassNameString("Action");
                    node3.SetId(3);
                    node1.AddChild(node3);
                    node1.SetHasEvents(node1.HasEvents() | node3.HasEvents());
                } 
                {
                    // Because node22 is registered as DecoratorNot, this step passes when node20
                    // fails. That is the reverse of the uninverted passive-monster checks in
                    // node48 and node25.
                    DecoratorNot_bt_NormalPetBTree_chuanshanjia_02_node22 node22 = new DecoratorNot_bt_NormalPetBTree_chuanshanjia_02_node22();
                    node22.SetClassNameString("DecoratorNot");
                    node22.SetId(22);
                    node1.AddChild(node22);
                    {
                        Action_bt_NormalPetBTree_chuanshanjia_02_node20 node20 = new Action_bt_NormalPetBTree_chuanshanjia_02_node20();
                        node20.SetClassNameString("Action");
                        node20.SetId(20);
                        node22.AddChild(node20);
                        node22.SetHasEvents(node22.HasEvents() | node20.HasEvents());
                    }
                    node1.SetHasEvents(node1.HasEvents() | node22.HasEvents());
                } 
                {
                    // node63 carries the same DecoratorAlwaysSuccess label as node62 under node24,
                    // so once the first two steps pass, the Selector stops at node1.
                    DecoratorAlwaysSuccess_bt_NormalPetBTree_chuanshanjia_02_node63 node63 = new DecoratorAlwaysSuccess_bt_NormalPetBTree_chuanshanjia_02_node63(); 
                    node63.SetClassNameString("DecoratorAlwaysSuccess"); 
                    node63.SetId(63); 
                    node1.AddChild(node63); 
                    {
                        Action_bt_NormalPetBTree_chuanshanjia_02_node4 node4 = new Action_bt_NormalPetBTree_chuanshanjia_02_node4();
                        node4.SetClassNameString("Action");
                        node4.SetId(4);
                        node63.AddChild(node4);
                        node63.SetHasEvents(node63.HasEvents() | node4.HasEvents());
                    }

                    node1.SetHasEvents(node1.HasEvents() | node63.HasEvents());
                }
                node0.SetHasEvents(node0.HasEvents() | node1.HasEvents());
            }
            {
                // Same shape as node1: a check, an inverted check under node45, then node46. All
                // three must succeed for the Selector to stop here.
                Sequence node43 = new Sequence();
                node43.SetClassNameString("Sequence");
                node43.SetId(43);
                node0.AddChild(node43);
                {
                    Action_bt_NormalPetBTree_chuanshanjia_02_node44 node44 = new Action_bt_NormalPetBTree_chuanshanjia_02_node44();
                    node44.SetClassNameString("Action");
                    node44.SetId(44);
                    node43.AddChild(node44);
                    node43.SetHasEvents(node43.HasEvents() | node44.HasEvents());
                }
                {
                    // node45, registered as DecoratorNot, lets node43 continue only when node47
                    // fails.
                    DecoratorNot_bt_NormalPetBTree_chuanshanjia_02_node45 node45 = new DecoratorNot_bt_NormalPetBTree_chuanshanjia_02_node45();
                    node45.SetClassNameString("DecoratorNot");
                    node45.SetId(45);
                    node43.AddChild(node45);
                    {
                        Action_bt_NormalPetBTree_chuanshanjia_02_node47 node47 = new Action_bt_NormalPetBTree_chuanshanjia_02_node47();
                        node47.SetClassNameString("Action");
                        node47.SetId(47);
                        node45.AddChild(node47);
                        node45.SetHasEvents(node45.HasEvents() | node47.HasEvents());
                    }
                    node43.SetHasEvents(node43.HasEvents() | node45.HasEvents());
                }
                {
                    Action_bt_NormalPetBTree_chuanshanjia_02_node46 node46 = new Action_bt_NormalPetBTree_chuanshanjia_02_node46();
                    node46.SetClassNameString("Action");
                    node46.SetId(46);
                    node43.AddChild(node46);
                    node43.SetHasEvents(node43.HasEvents() | node46.HasEvents());
                }
                node0.SetHasEvents(node0.HasEvents() | node43.HasEvents());
            }
            { 
                // Again a check, an inverted check under node23, then node6. Unlike node4, node6
                // has no wrapper, so its failure passes control on to node24.
                Sequence node2 = new Sequence(); 
                node2.SetClassNameString("Sequence"); 
                node2.SetId(2); 
                node0.AddChild(node2); 
                { 
                    Action_bt_NormalPetBTree_chuanshanjia_02_node5 node5 = new Action_bt_NormalPetBTree_chuanshanjia_02_node5();
                    node5.SetClassNameString("Action");
                    node5.SetId(5);
                    node2.AddChild(node5);
                    node2.SetHasEvents(node2.HasEvents() | node5.HasEvents());
                } 
                {
                    DecoratorNot_bt_NormalPetBTree_chuanshanjia_02_node23 node23 = new DecoratorNot_bt_NormalPetBTree_chuanshanjia_02_node23();
                    node23.SetClassNameString("DecoratorNot");
                    node23.SetId(23);
                    node2.AddChild(node23);
                    {
                        Action_bt_NormalPetBTree_chuanshanjia_02_node21 node21 = new Action_bt_NormalPetBTree_chuanshanjia_02_node21();
                        node21.SetClassNameString("Action");
                        node21.SetId(21);
                        node23.AddChild(node21);
                        node23.SetHasEvents(node23.HasEvents() | node21.HasEvents());
                    } 
                    node2.SetHasEvents(node2.HasEvents() | node23.HasEvents()); 
                } 
                { 
                    Action_bt_NormalPetBTree_chuanshanjia_02_node6 node6 = new Action_bt_NormalPetBTree_chuanshanjia_02_node6();
                    node6.SetClassNameString("Action");
                    node6.SetId(6);
                    node2.AddChild(node6);
                    node2.SetHasEvents(node2.HasEvents() | node6.HasEvents());
                } 
                node0.SetHasEvents(node0.HasEvents() | node2.HasEvents()); 
            }
            {
                // Two checks, an Or of node34 and node35, then node33's CastSkill under node62.
                // Because node62 reports success whatever the cast returns, this branch wins the
                // Selector whenever the first three steps pass.
                Sequence node24 = new Sequence(); 
                node24.SetClassNameString("Sequence"); 
                node24.SetId(24); 
                node0.AddChild(node24); 
                {
                    Action_bt_NormalPetBTree_chuanshanjia_02_node32 node32 = new Action_bt_NormalPetBTree_chuanshanjia_02_node32();
                    node32.SetClassNameString("Action");
                    node32.SetId(32);
                    node24.AddChild(node32);
                    node24.SetHasEvents(node24.HasEvents() | node32.HasEvents());
                }
                {
                    Action_bt_NormalPetBTree_chuanshanjia_02_node26 node26 = new Action_bt_NormalPetBTree_chuanshanjia_02_node26();
                    node26.SetClassNameString("Action");
                    node26.SetId(26);
                    node24.AddChild(node26);
                    node24.SetHasEvents(node24.HasEvents() | node26.HasEvents());
                }
                {
                    // The Or succeeds as soon as one child succeeds and fails only when both fail.
                    Or node28 = new Or();
                    node28.SetClassNameString("Or");
                    node28.SetId(28);
                    node24.AddChild(node28);
                    {
                        Condition_bt_NormalPetBTree_chuanshanjia_02_node34 node34 = new Condition_bt_NormalPetBTree_chuanshanjia_02_node34();
                        node34.SetClassNameString("Condition");
                        node34.SetId(34);
                        node28.AddChild(node34);
                        node28.SetHasEvents(node28.HasEvents() | node34.HasEvents());
                    }
                    {
                        Condition_bt_NormalPetBTree_chuanshanjia_02_node35 node35 = new Condition_bt_NormalPetBTree_chuanshanjia_02_node35();
                    node35.SetClassNameString("Condition");
                        node35.SetId(35);
                        node28.AddChild(node35);
                        node28.SetHasEvents(node28.HasEvents() | node35.HasEvents());
                    }
                    node24.SetHasEvents(node24.HasEvents() | node28.HasEvents());
                }
                {
                    DecoratorAlwaysSuccess_bt_NormalPetBTree_chuanshanjia_02_node62 node62 = new DecoratorAlwaysSuccess_bt_NormalPetBTree_chuanshanjia_02_node62(); 
                    node62.SetClassNameString("DecoratorAlwaysSuccess"); 
                    node62.SetId(62); 
                    node24.AddChild(node62); 
                    {
                        Action_bt_NormalPetBTree_chuanshanjia_02_node33 node33 = new Action_bt_NormalPetBTree_chuanshanjia_02_node33();
                        node33.SetClassNameString("Action");
                        node33.SetId(33);
                        node62.AddChild(node33);
                        node62.SetHasEvents(node62.HasEvents() | node33.HasEvents());
                    }
                    node24.SetHasEvents(node24.HasEvents() | node62.HasEvents());
                }
                node0.SetHasEvents(node0.HasEvents() | node24.HasEvents());
            }
            {
                // Range test with 5, 2 and 0, then IsTargetPassiveMonster, then either time test,
                // then CastSkill with node57's value. It is tried only after node24 has failed on
                // the same tick, so node24's cast always has first claim.
                Sequence node48 = new Sequence();
                node48.SetClassNameString("Sequence");
                node48.SetId(48);
                node0.AddChild(node48);
                {
                    Action_bt_NormalPetBTree_chuanshanjia_02_node54 node54 = new Action_bt_NormalPetBTree_chuanshanjia_02_node54();
                    node54.SetClassNameString("Action");
                    node54.SetId(54);
                    node48.AddChild(node54);
                    node48.SetHasEvents(node48.HasEvents() | node54.HasEvents());
                }
                {
                    Action_bt_NormalPetBTree_chuanshanjia_02_node55 node55 = new Action_bt_NormalPetBTree_chuanshanjia_02_node55();
                    node55.SetClassNameString("Action");
                    node55.SetId(55);
                    node48.AddChild(node55);
                    node48.SetHasEvents(node48.HasEvents() | node55.HasEvents());
                }
                {
                    // node60 is tried first, and node61 only if node60 fails.
                    Or node56 = new Or();
                    node56.SetClassNameString("Or");
                    node56.SetId(56);
                    node48.AddChild(node56);
                    {
                        Condition_bt_NormalPetBTree_chuanshanjia_02_node60 node60 = new Condition_bt_NormalPetBTree_chuanshanjia_02_node60();
                        node60.SetClassNameString("Condition");
                        node60.SetId(60);
                        node56.AddChild(node60);
                        node56.SetHasEvents(node56.HasEvents() | node60.HasEvents());
                    }
                    {
                        Condition_bt_NormalPetBTree_chuanshanjia_02_node61 node61 = new Condition_bt_NormalPetBTree_chuanshanjia_02_node61();
                        node61.SetClassNameString("Condition");
                        node61.SetId(61);
                        node56.AddChild(node61);
                        node56.SetHasEvents(node56.HasEvents() | node61.HasEvents());
                    }
                    node48.SetHasEvents(node48.HasEvents() | node56.HasEvents());
                }
                {
                    Action_bt_NormalPetBTree_chuanshanjia_02_node57 node57 = new Action_bt_NormalPetBTree_chuanshanjia_02_node57();
                    node57.SetClassNameString("Action");
                    node57.SetId(57);
                    node48.AddChild(node57);
                    node48.SetHasEvents(node48.HasEvents() | node57.HasEvents());
                }
                node0.SetHasEvents(node0.HasEvents() | node48.HasEvents());
            }
            { 
                // Movement toward the target: IsTargetInVisionRange(2.0), IsTargetPassiveMonster,
                // one of the two time tests under node31, then MoveToTarget. It repeats node48's
                // target and time tests, so it is reached when node48's range test or cast fails
                // while the target still qualifies.
                Sequence node25 = new Sequence(); 
                node25.SetClassNameString("Sequence"); 
                node25.SetId(25); 
                node0.AddChild(node25); 
                {
                    Action_bt_NormalPetBTree_chuanshanjia_02_node29 node29 = new Action_bt_NormalPetBTree_chuanshanjia_02_node29();
                    node29.SetClassNameString("Action");
                    node29.SetId(29);
                    node25.AddChild(node29);
                    node25.SetHasEvents(node25.HasEvents() | node29.HasEvents());
                } 
                { 
                    Action_bt_NormalPetBTree_chuanshanjia_02_node27 node27 = new Action_bt_NormalPetBTree_chuanshanjia_02_node27();
                    node27.SetClassNameString("Action");
                    node27.SetId(27);
                    node25.AddChild(node27);
                    node25.SetHasEvents(node25.HasEvents() | node27.HasEvents());
                } 
                { 
                    Or node31 = new Or();
                    node31.SetClassNameString("Or");
                    node31.SetId(31);
                    node25.AddChild(node31);
                    {
                        Condition_bt_NormalPetBTree_chuanshanjia_02_node36 node36 = new Condition_bt_NormalPetBTree_chuanshanjia_02_node36();
                    node36.SetClassNameString("Condition");
                        node36.SetId(36);
                        node31.AddChild(node36);
                        node31.SetHasEvents(node31.HasEvents() | node36.HasEvents());
                    }
                    { 
                        Condition_bt_NormalPetBTree_chuanshanjia_02_node37 node37 = new Condition_bt_NormalPetBTree_chuanshanjia_02_node37();
                    node37.SetClassNameString("Condition");
                        node37.SetId(37);
                        node31.AddChild(node37);
                        node31.SetHasEvents(node31.HasEvents() | node37.HasEvents());
                    } 
                    node25.SetHasEvents(node25.HasEvents() | node31.HasEvents());
                } 
                { 
                    Action_bt_NormalPetBTree_chuanshanjia_02_node30 node30 = new Action_bt_NormalPetBTree_chuanshanjia_02_node30();
                    node30.SetClassNameString("Action");
                    node30.SetId(30);
                    node25.AddChild(node30);
                    node25.SetHasEvents(node25.HasEvents() | node30.HasEvents());
                } 
                node0.SetHasEvents(node0.HasEvents() | node25.HasEvents()); 
            }
            {
                // If IsPetFarAwayFromPlayer(3) succeeds, the pet moves to the hero; if it fails,
                // node17 fails and node14 is tried.
                Sequence node17 = new Sequence();
                node17.SetClassNameString("Sequence");
                node17.SetId(17);
                node0.AddChild(node17);
                {
                    Action_bt_NormalPetBTree_chuanshanjia_02_node18 node18 = new Action_bt_NormalPetBTree_chuanshanjia_02_node18();
                    node18.SetClassNameString("Action");
                    node18.SetId(18);
                    node17.AddChild(node18);
                    node17.SetHasEvents(node17.HasEvents() | node18.HasEvents());
                }
                {
                    Action_bt_NormalPetBTree_chuanshanjia_02_node19 node19 = new Action_bt_NormalPetBTree_chuanshanjia_02_node19();
                    node19.SetClassNameString("Action");
                    node19.SetId(19);
                    node17.AddChild(node19);
                    node17.SetHasEvents(node17.HasEvents() | node19.HasEvents());
                }
                node0.SetHasEvents(node0.HasEvents() | node17.HasEvents());
            }
            {
                // Last branch: MoveStop runs only when node15 fails, so together with node17 one
                // far-away check chooses between moving and stopping. If node17 instead failed at
                // node19, node15 succeeds, node16 turns that into failure and the tree fails.
                Sequence node14 = new Sequence();
                node14.SetClassNameString("Sequence");
                node14.SetId(14);
                node0.AddChild(node14);
                {
                    DecoratorNot_bt_NormalPetBTree_chuanshanjia_02_node16 node16 = new DecoratorNot_bt_NormalPetBTree_chuanshanjia_02_node16();
                    node16.SetClassNameString("DecoratorNot");
                    node16.SetId(16);
                    node14.AddChild(node16);
                    {
                        Action_bt_NormalPetBTree_chuanshanjia_02_node15 node15 = new Action_bt_NormalPetBTree_chuanshanjia_02_node15();
                        node15.SetClassNameString("Action");
                        node15.SetId(15);
                        node16.AddChild(node15);
                        node16.SetHasEvents(node16.HasEvents() | node15.HasEvents());
                    }
                    node14.SetHasEvents(node14.HasEvents() | node16.HasEvents());
                }
                {
                    Action_bt_NormalPetBTree_chuanshanjia_02_node13 node13 = new Action_bt_NormalPetBTree_chuanshanjia_02_node13();
                    node13.SetClassNameString("Action");
                    node13.SetId(13);
                    node14.AddChild(node13);
                    node14.SetHasEvents(node14.HasEvents() | node13.HasEvents());
                }
                node0.SetHasEvents(node0.HasEvents() | node14.HasEvents());
            }
            // After this, bt.HasEvents is true if any node in the tree had events.
            bt.SetHasEvents(bt.HasEvents() | node0.HasEvents());

            return true;
        }
    }
}
