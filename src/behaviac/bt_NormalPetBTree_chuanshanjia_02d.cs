/*
 * Builds a behaviac behavior tree in code: a root Selector with eleven Sequence branches, each
 * made of guard actions or conditions, optional Not, AlwaysSuccess or Or wrappers, and a final
 * action. On every tick the Selector tries the branches in the order they are added here and stops
 * at the first one that succeeds or is still running, so a branch added earlier always takes
 * precedence over a later one. Each node is created, given its class name string and an id, and
 * attached to its parent; the parent then ORs the child's HasEvents flag into its own so the flag
 * climbs to the tree.
 */
using System;

namespace behaviac
{
    public static class bt_NormalPetBTree_chuanshanjia_02d
    {
        /// <summary>
        /// Fills bt in place and always returns true. Children are ticked in the order of their
        /// AddChild calls, so moving a block of lines changes which branch wins, and each node must
        /// be attached after its parent has been created.
        /// </summary>
        public static bool build_behavior_tree(BehaviorTree bt)
        {
            bt.SetClassNameString(@"BehaviorTree");
            // The tree itself gets id -1, while every node below gets the number at the end of its
            // class name as its id, which does not match the local variable name: node2, of class
            // ..._node10, gets id 10, and node55 gets id 13.
            bt.SetId(-1);
            bt.SetName(@"NormalPetBTree_chuanshanjia_02d");
            // IsFSM false keeps this tree ticked as a behavior tree rather than as a finite state
            // machine.
            bt.IsFSM = false;
            // The root Selector returns success or running from the first branch that gives one,
            // and fails only when all eleven Sequence branches fail on the same tick.
            Selector node0 = new Selector();
            node0.SetClassNameString(@"Selector");
            node0.SetId(0);
            bt.AddChild(node0);
            // First and highest-priority branch, id 38: the Sequence succeeds only if action 10
            // and then action 11 succeed; if action 10 fails, action 11 is not run and the
            // Selector moves on to branch 12.
            Sequence node1 = new Sequence();
            node1.SetClassNameString(@"Sequence");
            node1.SetId(38);
            node0.AddChild(node1);
            Action_bt_NormalPetBTree_chuanshanjia_02d_node10 node2 = new Action_bt_NormalPetBTree_chuanshanjia_02d_node10();
            node2.SetClassNameString(@"Action");
            node2.SetId(10);
            node1.AddChild(node2);
            // Each SetHasEvents call ORs the child's flag into the parent, so it must follow the
            // AddChild call and any folding of the child's own children, and the flag can only
            // turn on. Traced: if node3 reports events, node1 gets the flag once node3 is
            // attached, node0 gets it when branch 38 is closed off, and bt gets it at the end.
            node1.SetHasEvents(node1.HasEvents() | node2.HasEvents());
            Action_bt_NormalPetBTree_chuanshanjia_02d_node11 node3 = new Action_bt_NormalPetBTree_chuanshanjia_02d_node11();
            node3.SetClassNameString(@"Action");
            node3.SetId(11);
            node1.AddChild(node3);
            node1.SetHasEvents(node1.HasEvents() | node3.HasEvents());
            node0.SetHasEvents(node0.HasEvents() | node1.HasEvents());
            // Branch id 12 is tried only when branch 38 fails, and it repeats the two-action shape
            // with actions 39 and 40.
            Sequence node4 = new Sequence();
            node4.SetClassNameString(@"Sequence");
            node4.SetId(12);
            node0.AddChild(node4);
            Action_bt_NormalPetBTree_chuanshanjia_02d_node39 node5 = new Action_bt_NormalPetBTree_chuanshanjia_02d_node39();
            node5.SetClassNameString(@"Action");
            node5.SetId(39);
            node4.AddChild(node5);
            node4.SetHasEvents(node4.HasEvents() | node5.HasEvents());
            Action_bt_NormalPetBTree_chuanshanjia_02d_node40 node6 = new Action_bt_NormalPetBTree_chuanshanjia_02d_node40();
            node6.SetClassNameString(@"Action");
            node6.SetId(40);
            node4.AddChild(node6);
            node4.SetHasEvents(node4.HasEvents() | node6.HasEvents());
            node0.SetHasEvents(node0.HasEvents() | node4.HasEvents());
            // Branch id 7 needs condition 65 and then condition 8 to succeed before action 9 runs;
            // condition 8 is not checked when condition 65 fails.
            Sequence node7 = new Sequence();
            node7.SetClassNameString(@"Sequence");
            node7.SetId(7);
            node0.AddChild(node7);
            Condition_bt_NormalPetBTree_chuanshanjia_02d_node65 node8 = new Condition_bt_NormalPetBTree_chuanshanjia_02d_node65();
            node8.SetClassNameString(@"Condition");
            node8.SetId(65);
            node7.AddChild(node8);
            node7.SetHasEvents(node7.HasEvents() | node8.HasEvents());
            Condition_bt_NormalPetBTree_chuanshanjia_02d_node8 node9 = new Condition_bt_NormalPetBTree_chuanshanjia_02d_node8();
            node9.SetClassNameString(@"Condition");
            node9.SetId(8);
            node7.AddChild(node9);
            node7.SetHasEvents(node7.HasEvents() | node9.HasEvents());
            Action_bt_NormalPetBTree_chuanshanjia_02d_node9 node10 = new Action_bt_NormalPetBTree_chuanshanjia_02d_node9();
            node10.SetClassNameString(@"Action");
            node10.SetId(9);
            node7.AddChild(node10);
            node7.SetHasEvents(node7.HasEvents() | node10.HasEvents());
            node0.SetHasEvents(node0.HasEvents() | node7.HasEvents());
            // Branch id 1: guard action 3, then a Not wrapping action 20, then an AlwaysSuccess
            // wrapping action 4.
            Sequence node11 = new Sequence();
            node11.SetClassNameString(@"Sequence");
            node11.SetId(1);
            node0.AddChild(node11);
            Action_bt_NormalPetBTree_chuanshanjia_02d_node3 node12 = new Action_bt_NormalPetBTree_chuanshanjia_02d_node3();
            node12.SetClassNameString(@"Action");
            node12.SetId(3);
            node11.AddChild(node12);
            node11.SetHasEvents(node11.HasEvents() | node12.HasEvents());
            // The Not turns action 20's success into failure and its failure into success, so the
            // branch goes on to action 4 only when action 20 fails; a running status passes
            // through unchanged.
            DecoratorNot_bt_NormalPetBTree_chuanshanjia_02d_node22 node13 = new DecoratorNot_bt_NormalPetBTree_chuanshanjia_02d_node22();
            node13.SetClassNameString(@"DecoratorNot");
            node13.SetId(22);
            node11.AddChild(node13);
            Action_bt_NormalPetBTree_chuanshanjia_02d_node20 node14 = new Action_bt_NormalPetBTree_chuanshanjia_02d_node20();
            node14.SetClassNameString(@"Action");
            node14.SetId(20);
            node13.AddChild(node14);
            node13.SetHasEvents(node13.HasEvents() | node14.HasEvents());
            node11.SetHasEvents(node11.HasEvents() | node13.HasEvents());
            // AlwaysSuccess makes the last step report success, so a failing action 4 still leaves
            // branch 1 successful once action 3 and the Not have passed, and the Selector then
            // does not try branches 43 onward on that tick.
            DecoratorAlwaysSuccess_bt_NormalPetBTree_chuanshanjia_02d_node63 node15 = new DecoratorAlwaysSuccess_bt_NormalPetBTree_chuanshanjia_02d_node63();
            node15.SetClassNameString(@"DecoratorAlwaysSuccess");
            node15.SetId(63);
            node11.AddChild(node15);
            Action_bt_NormalPetBTree_chuanshanjia_02d_node4 node16 = new Action_bt_NormalPetBTree_chuanshanjia_02d_node4();
            node16.SetClassNameString(@"Action");
            node16.SetId(4);
            node15.AddChild(node16);
            node15.SetHasEvents(node15.HasEvents() | node16.HasEvents());
            node11.SetHasEvents(node11.HasEvents() | node15.HasEvents());
            node0.SetHasEvents(node0.HasEvents() | node11.HasEvents());
            // Branch id 43 has the same guard-and-Not shape as branch 1, with action 44 and a Not
            // over action 47, but action 46 is not wrapped: if it fails, the branch fails and the
            // Selector falls through to branch 2.
            Sequence node17 = new Sequence();
            node17.SetClassNameString(@"Sequence");
            node17.SetId(43);
            node0.AddChild(node17);
            Action_bt_NormalPetBTree_chuanshanjia_02d_node44 node18 = new Action_bt_NormalPetBTree_chuanshanjia_02d_node44();
            node18.SetClassNameString(@"Action");
            node18.SetId(44);
            node17.AddChild(node18);
            node17.SetHasEvents(node17.HasEvents() | node18.HasEvents());
            DecoratorNot_bt_NormalPetBTree_chuanshanjia_02d_node45 node19 = new DecoratorNot_bt_NormalPetBTree_chuanshanjia_02d_node45();
            node19.SetClassNameString(@"DecoratorNot");
            node19.SetId(45);
            node17.AddChild(node19);
            Action_bt_NormalPetBTree_chuanshanjia_02d_node47 node20 = new Action_bt_NormalPetBTree_chuanshanjia_02d_node47();
            node20.SetClassNameString(@"Action");
            node20.SetId(47);
            node19.AddChild(node20);
            node19.SetHasEvents(node19.HasEvents() | node20.HasEvents());
            node17.SetHasEvents(node17.HasEvents() | node19.HasEvents());
            Action_bt_NormalPetBTree_chuanshanjia_02d_node46 node21 = new Action_bt_NormalPetBTree_chuanshanjia_02d_node46();
            node21.SetClassNameString(@"Action");
            node21.SetId(46);
            node17.AddChild(node21);
            node17.SetHasEvents(node17.HasEvents() | node21.HasEvents());
            node0.SetHasEvents(node0.HasEvents() | node17.HasEvents());
            // Branch id 2 repeats that shape with action 5, a Not over action 21, and an unwrapped
            // action 6, whose failure lets the Selector continue to branch 24.
            Sequence node22 = new Sequence();
            node22.SetClassNameString(@"Sequence");
            node22.SetId(2);
            node0.AddChild(node22);
            Action_bt_NormalPetBTree_chuanshanjia_02d_node5 node23 = new Action_bt_NormalPetBTree_chuanshanjia_02d_node5();
            node23.SetClassNameString(@"Action");
            node23.SetId(5);
            node22.AddChild(node23);
            node22.SetHasEvents(node22.HasEvents() | node23.HasEvents());
            DecoratorNot_bt_NormalPetBTree_chuanshanjia_02d_node23 node24 = new DecoratorNot_bt_NormalPetBTree_chuanshanjia_02d_node23();
            node24.SetClassNameString(@"DecoratorNot");
            node24.SetId(23);
            node22.AddChild(node24);
            Action_bt_NormalPetBTree_chuanshanjia_02d_node21 node25 = new Action_bt_NormalPetBTree_chuanshanjia_02d_node21();
            node25.SetClassNameString(@"Action");
            node25.SetId(21);
            node24.AddChild(node25);
            node24.SetHasEvents(node24.HasEvents() | node25.HasEvents());
            node22.SetHasEvents(node22.HasEvents() | node24.HasEvents());
            Action_bt_NormalPetBTree_chuanshanjia_02d_node6 node26 = new Action_bt_NormalPetBTree_chuanshanjia_02d_node6();
            node26.SetClassNameString(@"Action");
            node26.SetId(6);
            node22.AddChild(node26);
            node22.SetHasEvents(node22.HasEvents() | node26.HasEvents());
            node0.SetHasEvents(node0.HasEvents() | node22.HasEvents());
            // Branch id 24: actions 32 and 26 must succeed, then the Or node, then an
            // AlwaysSuccess over action 33, so passing the first three steps is enough for the
            // branch to succeed.
            Sequence node27 = new Sequence();
            node27.SetClassNameString(@"Sequence");
            node27.SetId(24);
            node0.AddChild(node27);
            Action_bt_NormalPetBTree_chuanshanjia_02d_node32 node28 = new Action_bt_NormalPetBTree_chuanshanjia_02d_node32();
            node28.SetClassNameString(@"Action");
            node28.SetId(32);
            node27.AddChild(node28);
            node27.SetHasEvents(node27.HasEvents() | node28.HasEvents());
            Action_bt_NormalPetBTree_chuanshanjia_02d_node26 node29 = new Action_bt_NormalPetBTree_chuanshanjia_02d_node26();
            node29.SetClassNameString(@"Action");
            node29.SetId(26);
            node27.AddChild(node29);
            node27.SetHasEvents(node27.HasEvents() | node29.HasEvents());
            // The Or node succeeds as soon as condition 34 succeeds and checks condition 35 only
            // when 34 fails; if both fail, the Sequence stops before it reaches action 33.
            Or node30 = new Or();
            node30.SetClassNameString(@"Or");
            node30.SetId(28);
            node27.AddChild(node30);
            Condition_bt_NormalPetBTree_chuanshanjia_02d_node34 node31 = new Condition_bt_NormalPetBTree_chuanshanjia_02d_node34();
            node31.SetClassNameString(@"Condition");
            node31.SetId(34);
            node30.AddChild(node31);
            node30.SetHasEvents(node30.HasEvents() | node31.HasEvents());
            Condition_bt_NormalPetBTree_chuanshanjia_02d_node35 node32 = new Condition_bt_NormalPetBTree_chuanshanjia_02d_node35();
            node32.SetClassNameString(@"Condition");
            node32.SetId(35);
            node30.AddChild(node32);
            node30.SetHasEvents(node30.HasEvents() | node32.HasEvents());
            node27.SetHasEvents(node27.HasEvents() | node30.HasEvents());
            DecoratorAlwaysSuccess_bt_NormalPetBTree_chuanshanjia_02d_node62 node33 = new DecoratorAlwaysSuccess_bt_NormalPetBTree_chuanshanjia_02d_node62();
            node33.SetClassNameString(@"DecoratorAlwaysSuccess");
            node33.SetId(62);
            node27.AddChild(node33);
            Action_bt_NormalPetBTree_chuanshanjia_02d_node33 node34 = new Action_bt_NormalPetBTree_chuanshanjia_02d_node33();
            node34.SetClassNameString(@"Action");
            node34.SetId(33);
            node33.AddChild(node34);
            node33.SetHasEvents(node33.HasEvents() | node34.HasEvents());
            node27.SetHasEvents(node27.HasEvents() | node33.HasEvents());
            node0.SetHasEvents(node0.HasEvents() | node27.HasEvents());
            // Branch id 48 opens like branch 24, with actions 54 and 55 and then an Or over
            // conditions 60 and 61, but it ends in an unwrapped action 57 whose failure fails the
            // branch.
            Sequence node35 = new Sequence();
            node35.SetClassNameString(@"Sequence");
            node35.SetId(48);
            node0.AddChild(node35);
            Action_bt_NormalPetBTree_chuanshanjia_02d_node54 node36 = new Action_bt_NormalPetBTree_chuanshanjia_02d_node54();
            node36.SetClassNameString(@"Action");
            node36.SetId(54);
            node35.AddChild(node36);
            node35.SetHasEvents(node35.HasEvents() | node36.HasEvents());
            Action_bt_NormalPetBTree_chuanshanjia_02d_node55 node37 = new Action_bt_NormalPetBTree_chuanshanjia_02d_node55();
            node37.SetClassNameString(@"Action");
            node37.SetId(55);
            node35.AddChild(node37);
            node35.SetHasEvents(node35.HasEvents() | node37.HasEvents());
            Or node38 = new Or();
            node38.SetClassNameString(@"Or");
            node38.SetId(56);
            node35.AddChild(node38);
            Condition_bt_NormalPetBTree_chuanshanjia_02d_node60 node39 = new Condition_bt_NormalPetBTree_chuanshanjia_02d_node60();
            node39.SetClassNameString(@"Condition");
            node39.SetId(60);
            node38.AddChild(node39);
            node38.SetHasEvents(node38.HasEvents() | node39.HasEvents());
            Condition_bt_NormalPetBTree_chuanshanjia_02d_node61 node40 = new Condition_bt_NormalPetBTree_chuanshanjia_02d_node61();
            node40.SetClassNameString(@"Condition");
            node40.SetId(61);
            node38.AddChild(node40);
            node38.SetHasEvents(node38.HasEvents() | node40.HasEvents());
            node35.SetHasEvents(node35.HasEvents() | node38.HasEvents());
            Action_bt_NormalPetBTree_chuanshanjia_02d_node57 node41 = new Action_bt_NormalPetBTree_chuanshanjia_02d_node57();
            node41.SetClassNameString(@"Action");
            node41.SetId(57);
            node35.AddChild(node41);
            node35.SetHasEvents(node35.HasEvents() | node41.HasEvents());
            node0.SetHasEvents(node0.HasEvents() | node35.HasEvents());
            // Branch id 25 copies branch 48's shape, with actions 29 and 27, an Or over conditions
            // 36 and 37, and a final action 30.
            Sequence node42 = new Sequence();
            node42.SetClassNameString(@"Sequence");
            node42.SetId(25);
            node0.AddChild(node42);
            Action_bt_NormalPetBTree_chuanshanjia_02d_node29 node43 = new Action_bt_NormalPetBTree_chuanshanjia_02d_node29();
            node43.SetClassNameString(@"Action");
            node43.SetId(29);
            node42.AddChild(node43);
            node42.SetHasEvents(node42.HasEvents() | node43.HasEvents());
            Action_bt_NormalPetBTree_chuanshanjia_02d_node27 node44 = new Action_bt_NormalPetBTree_chuanshanjia_02d_node27();
            node44.SetClassNameString(@"Action");
            node44.SetId(27);
            node42.AddChild(node44);
            node42.SetHasEvents(node42.HasEvents() | node44.HasEvents());
            Or node45 = new Or();
            node45.SetClassNameString(@"Or");
            node45.SetId(31);
            node42.AddChild(node45);
            Condition_bt_NormalPetBTree_chuanshanjia_02d_node36 node46 = new Condition_bt_NormalPetBTree_chuanshanjia_02d_node36();
            node46.SetClassNameString(@"Condition");
            node46.SetId(36);
            node45.AddChild(node46);
            node45.SetHasEvents(node45.HasEvents() | node46.HasEvents());
            Condition_bt_NormalPetBTree_chuanshanjia_02d_node37 node47 = new Condition_bt_NormalPetBTree_chuanshanjia_02d_node37();
            node47.SetClassNameString(@"Condition");
            node47.SetId(37);
            node45.AddChild(node47);
            node45.SetHasEvents(node45.HasEvents() | node47.HasEvents());
            node42.SetHasEvents(node42.HasEvents() | node45.HasEvents());
            Action_bt_NormalPetBTree_chuanshanjia_02d_node30 node48 = new Action_bt_NormalPetBTree_chuanshanjia_02d_node30();
            node48.SetClassNameString(@"Action");
            node48.SetId(30);
            node42.AddChild(node48);
            node42.SetHasEvents(node42.HasEvents() | node48.HasEvents());
            node0.SetHasEvents(node0.HasEvents() | node42.HasEvents());
            // Branch id 17 is reached only when every earlier branch has failed, and it needs
            // action 18 and then action 19 to succeed.
            Sequence node49 = new Sequence();
            node49.SetClassNameString(@"Sequence");
            node49.SetId(17);
            node0.AddChild(node49);
            Action_bt_NormalPetBTree_chuanshanjia_02d_node18 node50 = new Action_bt_NormalPetBTree_chuanshanjia_02d_node18();
            node50.SetClassNameString(@"Action");
            node50.SetId(18);
            node49.AddChild(node50);
            node49.SetHasEvents(node49.HasEvents() | node50.HasEvents());
            Action_bt_NormalPetBTree_chuanshanjia_02d_node19 node51 = new Action_bt_NormalPetBTree_chuanshanjia_02d_node19();
            node51.SetClassNameString(@"Action");
            node51.SetId(19);
            node49.AddChild(node51);
            node49.SetHasEvents(node49.HasEvents() | node51.HasEvents());
            node0.SetHasEvents(node0.HasEvents() | node49.HasEvents());
            // Branch id 14 is the last fallback: the Not over action 15 must pass, which means
            // action 15 fails, before action 13 runs. If this branch also fails, the Selector and
            // the whole tree fail for that tick.
            Sequence node52 = new Sequence();
            node52.SetClassNameString(@"Sequence");
            node52.SetId(14);
            node0.AddChild(node52);
            DecoratorNot_bt_NormalPetBTree_chuanshanjia_02d_node16 node53 = new DecoratorNot_bt_NormalPetBTree_chuanshanjia_02d_node16();
            node53.SetClassNameString(@"DecoratorNot");
            node53.SetId(16);
            node52.AddChild(node53);
            Action_bt_NormalPetBTree_chuanshanjia_02d_node15 node54 = new Action_bt_NormalPetBTree_chuanshanjia_02d_node15();
            node54.SetClassNameString(@"Action");
            node54.SetId(15);
            node53.AddChild(node54);
            node53.SetHasEvents(node53.HasEvents() | node54.HasEvents());
            node52.SetHasEvents(node52.HasEvents() | node53.HasEvents());
            Action_bt_NormalPetBTree_chuanshanjia_02d_node13 node55 = new Action_bt_NormalPetBTree_chuanshanjia_02d_node13();
            node55.SetClassNameString(@"Action");
            node55.SetId(13);
            node52.AddChild(node55);
            node52.SetHasEvents(node52.HasEvents() | node55.HasEvents());
            node0.SetHasEvents(node0.HasEvents() | node52.HasEvents());
            // Copies the root Selector's collected HasEvents flag onto the tree, the last step of
            // the bottom-up propagation.
            bt.SetHasEvents(bt.HasEvents() | node0.HasEvents());
            return true;
        }
    }
}
