/*
 * Builds the NormalPetBTree_chuanshanjia_01d behaviour tree and defines some of the action and
 * decorator nodes it uses. build_behavior_tree fills the BehaviorTree it is given with one root
 * Selector that holds eleven Sequence branches, and each branch is a guarded behaviour. On each
 * tick the branches are tried in the order they were added, and the first one that does not fail
 * decides the result. Leaf nodes get the agent on every tick, cast it to RootAgent and return the
 * status of a single RootAgent call, so the tree can only run on RootAgent instances. Each node's
 * id matches the number at the end of its class name.
 */
namespace behaviac
{
    /// <summary>
    /// Leaf of branch id 17. It passes the fixed integer 3 to RootAgent.IsPetFarAwayFromPlayer and
    /// reports that call's status unchanged, so only a success lets the branch go on to its
    /// MoveToHero step.
    /// </summary>
    [behaviac.GeneratedTypeMetaInfo()]
    internal class Action_bt_NormalPetBTree_chuanshanjia_01d_node18 : behaviac.Action
    {
        /// <summary>
        /// Argument for the distance call. It is set once in the constructor and never written
        /// again, so every tick makes the check with the same value.
        /// </summary>
        private int method_p0;
        

        public Action_bt_NormalPetBTree_chuanshanjia_01d_node18()
        {
            // A result option of BT_INVALID keeps the status returned by update_impl as the node's
            // own status instead of replacing it with a fixed one.
            m_resultOption = EBTStatus.BT_INVALID;
            this.method_p0 = 3;
        }
    
        protected override EBTStatus update_impl(behaviac.Agent pAgent, EBTStatus childStatus)
        {
            // pAgent must be a RootAgent. Any other agent type makes this cast throw
            // InvalidCastException before the method is reached.
            EBTStatus result = ((RootAgent)pAgent).IsPetFarAwayFromPlayer(this.method_p0);
            return result;
        }
    }

    /// <summary>
    /// Second step of branch id 17, reached only after the distance check succeeds. Its MoveToHero
    /// status becomes the branch status, so a running result keeps the root selector on this branch
    /// on the next tick.
    /// </summary>
    [behaviac.GeneratedTypeMetaInfo()]
    internal class Action_bt_NormalPetBTree_chuanshanjia_01d_node19 : behaviac.Action
    {

        public Action_bt_NormalPetBTree_chuanshanjia_01d_node19()
        {
            m_resultOption = EBTStatus.BT_INVALID;
        }
    
        protected override EBTStatus update_impl(behaviac.Agent pAgent, EBTStatus childStatus)
        {
            EBTStatus result = ((RootAgent)pAgent).MoveToHero();
            return result;
        }
    }

    /// <summary>
    /// Inverts the distance check in the last branch (id 14), so MoveStop runs only when
    /// IsPetFarAwayFromPlayer(3) reports failure.
    /// </summary>
    [behaviac.GeneratedTypeMetaInfo()]
    internal class DecoratorNot_bt_NormalPetBTree_chuanshanjia_01d_node16 : behaviac.DecoratorNot
    {

        public DecoratorNot_bt_NormalPetBTree_chuanshanjia_01d_node16()
        {
            // With this flag false, the decorator acts on every child update instead of waiting
            // for the child to finish. A Not leaves a running status as running, so only success
            // and failure are swapped.
            this.m_bDecorateWhenChildEnds = false;
        }
    }

    /// <summary>
    /// Makes the same call as the node18 class. Here the result sits under the Not decorator of
    /// branch id 14 instead of leading a sequence.
    /// </summary>
    [behaviac.GeneratedTypeMetaInfo()]
    internal class Action_bt_NormalPetBTree_chuanshanjia_01d_node15 : behaviac.Action
    {
        private int method_p0;
        

        public Action_bt_NormalPetBTree_chuanshanjia_01d_node15()
        {
            m_resultOption = EBTStatus.BT_INVALID;
            // This 3 must stay equal to the one in the node18 class. Branches 17 and 14 test the
            // same call with opposite sense, and only then does a success or failure of that call
            // always pick one of the two final branches.
            this.method_p0 = 3;
        }
    
        protected override EBTStatus update_impl(behaviac.Agent pAgent, EBTStatus childStatus)
        {
            EBTStatus result = ((RootAgent)pAgent).IsPetFarAwayFromPlayer(this.method_p0);
            return result;
        }
    }

    /// <summary>
    /// Final step of the last branch, reached only after the inverted check succeeds. MoveStop's
    /// status is what the whole tree returns on a tick where all earlier branches failed.
    /// </summary>
    [behaviac.GeneratedTypeMetaInfo()]
    internal class Action_bt_NormalPetBTree_chuanshanjia_01d_node13 : behaviac.Action
    {

        public Action_bt_NormalPetBTree_chuanshanjia_01d_node13()
        {
            m_resultOption = EBTStatus.BT_INVALID;
        }
    
        protected override EBTStatus update_impl(behaviac.Agent pAgent, EBTStatus childStatus)
        {
            EBTStatus result = ((RootAgent)pAgent).MoveStop();
            return result;
        }
    }

    /// <summary>
    /// Holds only the builder and keeps no state, so the same method can fill any number of
    /// BehaviorTree objects.
    /// </summary>
    public static class bt_NormalPetBTree_chuanshanjia_01d
    {

        /// <summary>
        /// Builds the graph top-down. Each node is created, given its class name string and id, and
        /// attached to its parent, and then its event flag is merged into that parent.
        /// </summary>
        public static bool build_behavior_tree(behaviac.BehaviorTree bt)
        {
            bt.SetClassNameString("BehaviorTree");
            // The tree itself gets id -1. Every node below gets a non-negative id equal to the
            // number in its class name, not the number in its local variable name; for example,
            // node2 gets id 10.
            bt.SetId(-1);
            bt.SetName(@"NormalPetBTree_chuanshanjia_01d");
            // False makes the root run as a behaviour tree rather than as a finite state machine.
            bt.IsFSM = (false);
            // The root Selector tries its children in the order they are added. The first success
            // ends the tick with success, a running child is resumed on the next tick, and the
            // tree fails only if all eleven branches fail. Reordering the AddChild calls below
            // therefore changes which behaviour takes priority.
            behaviac.Selector node0 = new behaviac.Selector();
            node0.SetClassNameString("Selector");
            node0.SetId(0);
            bt.AddChild(node0);
            // Highest-priority branch (id 38): two actions in sequence, where the second runs only
            // if the first succeeds and either failure hands control to the next branch.
            behaviac.Sequence node1 = new behaviac.Sequence();
            node1.SetClassNameString("Sequence");
            node1.SetId(38);
            node0.AddChild(node1);
            behaviac.Action node2 = new Action_bt_NormalPetBTree_chuanshanjia_01d_node10();
            node2.SetClassNameString("Action");
            node2.SetId(10);
            node1.AddChild(node2);
            // Each parent ORs in its child's event flag right after that child is added. A subtree
            // must therefore be complete before its flag is merged upward, which is why the
            // decorated branches below merge their leaf into the decorator first.
            node1.SetHasEvents(node1.HasEvents() | node2.HasEvents());
            behaviac.Action node3 = new Action_bt_NormalPetBTree_chuanshanjia_01d_node11();
            node3.SetClassNameString("Action");
            node3.SetId(11);
            node1.AddChild(node3);
            node1.SetHasEvents(node1.HasEvents() | node3.HasEvents());
            node0.SetHasEvents(node0.HasEvents() | node1.HasEvents());
            // Branch id 12 has the same two-action shape. It is tried only when branch 38 fails.
            behaviac.Sequence node4 = new behaviac.Sequence();
            node4.SetClassNameString("Sequence");
            node4.SetId(12);
            node0.AddChild(node4);
            behaviac.Action node5 = new Action_bt_NormalPetBTree_chuanshanjia_01d_node39();
            node5.SetClassNameString("Action");
            node5.SetId(39);
            node4.AddChild(node5);
            node4.SetHasEvents(node4.HasEvents() | node5.HasEvents());
            behaviac.Action node6 = new Action_bt_NormalPetBTree_chuanshanjia_01d_node40();
            node6.SetClassNameString("Action");
            node6.SetId(40);
            node4.AddChild(node6);
            node4.SetHasEvents(node4.HasEvents() | node6.HasEvents());
            node0.SetHasEvents(node0.HasEvents() | node4.HasEvents());
            // Branch id 7: two conditions must both succeed before action id 9 runs. A Condition
            // returns only success or failure, so this branch never waits on its guards.
            behaviac.Sequence node7 = new behaviac.Sequence();
            node7.SetClassNameString("Sequence");
            node7.SetId(7);
            node0.AddChild(node7);
            behaviac.Condition node8 = new Condition_bt_NormalPetBTree_chuanshanjia_01d_node65();
            node8.SetClassNameString("Condition");
            node8.SetId(65);
            node7.AddChild(node8);
            node7.SetHasEvents(node7.HasEvents() | node8.HasEvents());
            behaviac.Condition node10 = new Condition_bt_NormalPetBTree_chuanshanjia_01d_node8();
            node10.SetClassNameString("Condition");
            node10.SetId(8);
            node7.AddChild(node10);
            node7.SetHasEvents(node7.HasEvents() | node10.HasEvents());
            behaviac.Action node11 = new Action_bt_NormalPetBTree_chuanshanjia_01d_node9();
            node11.SetClassNameString("Action");
            node11.SetId(9);
            node7.AddChild(node11);
            node7.SetHasEvents(node7.HasEvents() | node11.HasEvents());
            node0.SetHasEvents(node0.HasEvents() | node7.HasEvents());
            // Branch id 1: a guard action, then a check under Not that must fail, then an action
            // wrapped in DecoratorAlwaysSuccess. Once the first two steps pass, a failure of the
            // wrapped action cannot fail the branch, so the selector stops here.
            behaviac.Sequence node12 = new behaviac.Sequence();
            node12.SetClassNameString("Sequence");
            node12.SetId(1);
            node0.AddChild(node12);
            behaviac.Action node13 = new Action_bt_NormalPetBTree_chuanshanjia_01d_node3();
            node13.SetClassNameString("Action");
            node13.SetId(3);
            node12.AddChild(node13);
            node12.SetHasEvents(node12.HasEvents() | node13.HasEvents());
            behaviac.DecoratorNot node14 = new DecoratorNot_bt_NormalPetBTree_chuanshanjia_01d_node22();
            node14.SetClassNameString("DecoratorNot");
            node14.SetId(22);
            node12.AddChild(node14);
            behaviac.Action node15 = new Action_bt_NormalPetBTree_chuanshanjia_01d_node20();
            node15.SetClassNameString("Action");
            node15.SetId(20);
            node14.AddChild(node15);
            node14.SetHasEvents(node14.HasEvents() | node15.HasEvents());
            node12.SetHasEvents(node12.HasEvents() | node14.HasEvents());
            // The AlwaysSuccess wrapper is what separates this branch from id 2 further down,
            // whose last action can fail the branch and pass control onward.
            behaviac.DecoratorAlwaysSuccess node16 = new DecoratorAlwaysSuccess_bt_NormalPetBTree_chuanshanjia_01d_node63();
            node16.SetClassNameString("DecoratorAlwaysSuccess");
            node16.SetId(63);
            node12.AddChild(node16);
            behaviac.Action node17 = new Action_bt_NormalPetBTree_chuanshanjia_01d_node4();
            node17.SetClassNameString("Action");
            node17.SetId(4);
            node16.AddChild(node17);
            node16.SetHasEvents(node16.HasEvents() | node17.HasEvents());
            node12.SetHasEvents(node12.HasEvents() | node16.HasEvents());
            node0.SetHasEvents(node0.HasEvents() | node12.HasEvents());
            // Branch id 43: a guard action, a Not-wrapped check and an unwrapped action, so a
            // failure at any step moves the selector on to branch id 2.
            behaviac.Sequence node18 = new behaviac.Sequence();
            node18.SetClassNameString("Sequence");
            node18.SetId(43);
            node0.AddChild(node18);
            behaviac.Action node19 = new Action_bt_NormalPetBTree_chuanshanjia_01d_node44();
            node19.SetClassNameString("Action");
            node19.SetId(44);
            node18.AddChild(node19);
            node18.SetHasEvents(node18.HasEvents() | node19.HasEvents());
            behaviac.DecoratorNot node20 = new DecoratorNot_bt_NormalPetBTree_chuanshanjia_01d_node45();
            node20.SetClassNameString("DecoratorNot");
            node20.SetId(45);
            node18.AddChild(node20);
            behaviac.Action node21 = new Action_bt_NormalPetBTree_chuanshanjia_01d_node47();
            node21.SetClassNameString("Action");
            node21.SetId(47);
            node20.AddChild(node21);
            node20.SetHasEvents(node20.HasEvents() | node21.HasEvents());
            node18.SetHasEvents(node18.HasEvents() | node20.HasEvents());
            behaviac.Action node22 = new Action_bt_NormalPetBTree_chuanshanjia_01d_node46();
            node22.SetClassNameString("Action");
            node22.SetId(46);
            node18.AddChild(node22);
            node18.SetHasEvents(node18.HasEvents() | node22.HasEvents());
            node0.SetHasEvents(node0.HasEvents() | node18.HasEvents());
            // Branch id 2 has the same three-step shape as branch 43. Its final action is not
            // wrapped, so if it fails the selector goes on to branch id 24.
            behaviac.Sequence node23 = new behaviac.Sequence();
            node23.SetClassNameString("Sequence");
            node23.SetId(2);
            node0.AddChild(node23);
            behaviac.Action node24 = new Action_bt_NormalPetBTree_chuanshanjia_01d_node5();
            node24.SetClassNameString("Action");
            node24.SetId(5);
            node23.AddChild(node24);
            node23.SetHasEvents(node23.HasEvents() | node24.HasEvents());
            behaviac.DecoratorNot node25 = new DecoratorNot_bt_NormalPetBTree_chuanshanjia_01d_node23();
            node25.SetClassNameString("DecoratorNot");
            node25.SetId(23);
            node23.AddChild(node25);
            behaviac.Action node26 = new Action_bt_NormalPetBTree_chuanshanjia_01d_node21();
            node26.SetClassNameString("Action");
            node26.SetId(21);
            node25.AddChild(node26);
            node25.SetHasEvents(node25.HasEvents() | node26.HasEvents());
            node23.SetHasEvents(node23.HasEvents() | node25.HasEvents());
            behaviac.Action node27 = new Action_bt_NormalPetBTree_chuanshanjia_01d_node6();
            node27.SetClassNameString("Action");
            node27.SetId(6);
            node23.AddChild(node27);
            node23.SetHasEvents(node23.HasEvents() | node27.HasEvents());
            node0.SetHasEvents(node0.HasEvents() | node23.HasEvents());
            // Branch id 24: two guard actions, then an Or of two conditions, then an action
            // wrapped in DecoratorAlwaysSuccess. Passing the first three steps is enough for the
            // branch to succeed.
            behaviac.Sequence node28 = new behaviac.Sequence();
            node28.SetClassNameString("Sequence");
            node28.SetId(24);
            node0.AddChild(node28);
            behaviac.Action node29 = new Action_bt_NormalPetBTree_chuanshanjia_01d_node32();
            node29.SetClassNameString("Action");
            node29.SetId(32);
            node28.AddChild(node29);
            node28.SetHasEvents(node28.HasEvents() | node29.HasEvents());
            behaviac.Action node30 = new Action_bt_NormalPetBTree_chuanshanjia_01d_node26();
            node30.SetClassNameString("Action");
            node30.SetId(26);
            node28.AddChild(node30);
            node28.SetHasEvents(node28.HasEvents() | node30.HasEvents());
            // The Or tries its conditions in order and succeeds on the first success. It fails
            // only when both conditions fail, which ends the sequence at this step.
            behaviac.Or node31 = new behaviac.Or();
            node31.SetClassNameString("Or");
            node31.SetId(28);
            node28.AddChild(node31);
            behaviac.Condition node32 = new Condition_bt_NormalPetBTree_chuanshanjia_01d_node34();
            node32.SetClassNameString("Condition");
            node32.SetId(34);
            node31.AddChild(node32);
            node31.SetHasEvents(node31.HasEvents() | node32.HasEvents());
            behaviac.Condition node33 = new Condition_bt_NormalPetBTree_chuanshanjia_01d_node35();
            node33.SetClassNameString("Condition");
            node33.SetId(35);
            node31.AddChild(node33);
            node31.SetHasEvents(node31.HasEvents() | node33.HasEvents());
            node28.SetHasEvents(node28.HasEvents() | node31.HasEvents());
            behaviac.DecoratorAlwaysSuccess node34 = new DecoratorAlwaysSuccess_bt_NormalPetBTree_chuanshanjia_01d_node62();
            node34.SetClassNameString("DecoratorAlwaysSuccess");
            node34.SetId(62);
            node28.AddChild(node34);
            behaviac.Action node35 = new Action_bt_NormalPetBTree_chuanshanjia_01d_node33();
            node35.SetClassNameString("Action");
            node35.SetId(33);
            node34.AddChild(node35);
            node34.SetHasEvents(node34.HasEvents() | node35.HasEvents());
            node28.SetHasEvents(node28.HasEvents() | node34.HasEvents());
            node0.SetHasEvents(node0.HasEvents() | node28.HasEvents());
            // Branch id 48 has the same guard, guard, Or shape as id 24. Its final action is
            // unwrapped, so a failure of that action fails the branch.
            behaviac.Sequence node36 = new behaviac.Sequence();
            node36.SetClassNameString("Sequence");
            node36.SetId(48);
            node0.AddChild(node36);
            behaviac.Action node37 = new Action_bt_NormalPetBTree_chuanshanjia_01d_node54();
            node37.SetClassNameString("Action");
            node37.SetId(54);
            node36.AddChild(node37);
            node36.SetHasEvents(node36.HasEvents() | node37.HasEvents());
            behaviac.Action node38 = new Action_bt_NormalPetBTree_chuanshanjia_01d_node55();
            node38.SetClassNameString("Action");
            node38.SetId(55);
            node36.AddChild(node38);
            node36.SetHasEvents(node36.HasEvents() | node38.HasEvents());
            behaviac.Or node39 = new behaviac.Or();
            node39.SetClassNameString("Or");
            node39.SetId(56);
            node36.AddChild(node39);
            behaviac.Condition node40 = new Condition_bt_NormalPetBTree_chuanshanjia_01d_node60();
            node40.SetClassNameString("Condition");
            node40.SetId(60);
            node39.AddChild(node40);
            node39.SetHasEvents(node39.HasEvents() | node40.HasEvents());
            behaviac.Condition node41 = new Condition_bt_NormalPetBTree_chuanshanjia_01d_node61();
            node41.SetClassNameString("Condition");
            node41.SetId(61);
            node39.AddChild(node41);
            node39.SetHasEvents(node39.HasEvents() | node41.HasEvents());
            node36.SetHasEvents(node36.HasEvents() | node39.HasEvents());
            behaviac.Action node42 = new Action_bt_NormalPetBTree_chuanshanjia_01d_node57();
            node42.SetClassNameString("Action");
            node42.SetId(57);
            node36.AddChild(node42);
            node36.SetHasEvents(node36.HasEvents() | node42.HasEvents());
            node0.SetHasEvents(node0.HasEvents() | node36.HasEvents());
            // Branch id 25 repeats the shape of branch 48 with its own nodes. It is the last
            // branch that can act on a target before the two movement fallbacks.
            behaviac.Sequence node43 = new behaviac.Sequence();
            node43.SetClassNameString("Sequence");
            node43.SetId(25);
            node0.AddChild(node43);
            behaviac.Action node44 = new Action_bt_NormalPetBTree_chuanshanjia_01d_node29();
            node44.SetClassNameString("Action");
            node44.SetId(29);
            node43.AddChild(node44);
            node43.SetHasEvents(node43.HasEvents() | node44.HasEvents());
            behaviac.Action node45 = new Action_bt_NormalPetBTree_chuanshanjia_01d_node27();
            node45.SetClassNameString("Action");
            node45.SetId(27);
            node43.AddChild(node45);
            node43.SetHasEvents(node43.HasEvents() | node45.HasEvents());
            behaviac.Or node46 = new behaviac.Or();
            node46.SetClassNameString("Or");
            node46.SetId(31);
            node43.AddChild(node46);
            behaviac.Condition node47 = new Condition_bt_NormalPetBTree_chuanshanjia_01d_node36();
            node47.SetClassNameString("Condition");
            node47.SetId(36);
            node46.AddChild(node47);
            node46.SetHasEvents(node46.HasEvents() | node47.HasEvents());
            behaviac.Condition node48 = new Condition_bt_NormalPetBTree_chuanshanjia_01d_node37();
            node48.SetClassNameString("Condition");
            node48.SetId(37);
            node46.AddChild(node48);
            node46.SetHasEvents(node46.HasEvents() | node48.HasEvents());
            node43.SetHasEvents(node43.HasEvents() | node46.HasEvents());
            behaviac.Action node49 = new Action_bt_NormalPetBTree_chuanshanjia_01d_node30();
            node49.SetClassNameString("Action");
            node49.SetId(30);
            node43.AddChild(node49);
            node43.SetHasEvents(node43.HasEvents() | node49.HasEvents());
            node0.SetHasEvents(node0.HasEvents() | node43.HasEvents());
            // Branch id 17: the distance check with 3, followed by MoveToHero.
            behaviac.Sequence node50 = new behaviac.Sequence();
            node50.SetClassNameString("Sequence");
            node50.SetId(17);
            node0.AddChild(node50);
            behaviac.Action node51 = new Action_bt_NormalPetBTree_chuanshanjia_01d_node18();
            node51.SetClassNameString("Action");
            node51.SetId(18);
            node50.AddChild(node51);
            node50.SetHasEvents(node50.HasEvents() | node51.HasEvents());
            behaviac.Action node52 = new Action_bt_NormalPetBTree_chuanshanjia_01d_node19();
            node52.SetClassNameString("Action");
            node52.SetId(19);
            node50.AddChild(node52);
            node50.SetHasEvents(node50.HasEvents() | node52.HasEvents());
            node0.SetHasEvents(node0.HasEvents() | node50.HasEvents());
            // Last fallback (id 14): the same distance check, inverted, followed by MoveStop.
            // Together with branch 17 it covers both outcomes of that check.
            behaviac.Sequence node53 = new behaviac.Sequence();
            node53.SetClassNameString("Sequence");
            node53.SetId(14);
            node0.AddChild(node53);
            behaviac.DecoratorNot node54 = new DecoratorNot_bt_NormalPetBTree_chuanshanjia_01d_node16();
            node54.SetClassNameString("DecoratorNot");
            node54.SetId(16);
            node53.AddChild(node54);
            behaviac.Action node55 = new Action_bt_NormalPetBTree_chuanshanjia_01d_node15();
            node55.SetClassNameString("Action");
            node55.SetId(15);
            node54.AddChild(node55);
            node54.SetHasEvents(node54.HasEvents() | node55.HasEvents());
            node53.SetHasEvents(node53.HasEvents() | node54.HasEvents());
            behaviac.Action node56 = new Action_bt_NormalPetBTree_chuanshanjia_01d_node13();
            node56.SetClassNameString("Action");
            node56.SetId(13);
            node53.AddChild(node56);
            node53.SetHasEvents(node53.HasEvents() | node56.HasEvents());
            node0.SetHasEvents(node0.HasEvents() | node53.HasEvents());
            // The tree's flag is taken from the root only after every branch has merged into it,
            // so this line has to stay after all the branches are built.
            bt.SetHasEvents(bt.HasEvents() | node0.HasEvents());
            // Always returns true. Nothing in the method reports a failed build.
            return true;
        }
    }
}
