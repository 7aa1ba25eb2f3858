using System;
namespace behaviac
{
public static class bt_NormalBossBTree_XinBa
{
    public static bool build_behavior_tree(behaviac.BehaviorTree bt)
    {
        bt.SetClassNameString("BehaviorTree");
        bt.SetId(-1);
        bt.SetName("NormalBossBTree_XinBa");
        bt.IsFSM = false;
        behaviac.Selector node0 = new behaviac.Selector();
        node0.SetClassNameString("Selector");
        node0.SetId(0);
        bt.AddChild(node0);
        {
        behaviac.Sequence node1 = new behaviac.Sequence();
        node1.SetClassNameString("Sequence");
        node1.SetId(1);
        node0.AddChild(node1);
        {
        behaviac.And node2 = new behaviac.And();
        node2.SetClassNameString("And");
        node2.SetId(2);
        node1.AddChild(node2);
        {
        Condition_bt_NormalBossBTree_XinBa_node26 node26 = new Condition_bt_NormalBossBTree_XinBa_node26();
        node26.SetClassNameString("Condition");
        node26.SetId(26);
        node2.AddChild(node26);
        node2.SetHasEvents(node2.HasEvents() | node26.HasEvents());
        }
        {
        behaviac.Or node27 = new behaviac.Or();
        node27.SetClassNameString("Or");
        node27.SetId(27);
        node2.AddChild(node27);
        {
        Condition_bt_NormalBossBTree_XinBa_node28 node28 = new Condition_bt_NormalBossBTree_XinBa_node28();
        node28.SetClassNameString("Condition");
        node28.SetId(28);
        node27.AddChild(node28);
        node27.SetHasEvents(node27.HasEvents() | node28.HasEvents());
        }
        {
        Condition_bt_NormalBossBTree_XinBa_node29 node29 = new Condition_bt_NormalBossBTree_XinBa_node29();
        node29.SetClassNameString("Condition");
        node29.SetId(29);
        node27.AddChild(node29);
        node27.SetHasEvents(node27.HasEvents() | node29.HasEvents());
        }
        node2.SetHasEvents(node2.HasEvents() | node27.HasEvents());
        }
        node1.SetHasEvents(node1.HasEvents() | node2.HasEvents());
        }
        {
        Action_bt_NormalBossBTree_XinBa_node5 node5 = new Action_bt_NormalBossBTree_XinBa_node5();
        node5.SetClassNameString("Action");
        node5.SetId(5);
        node1.AddChild(node5);
        node1.SetHasEvents(node1.HasEvents() | node5.HasEvents());
        }
        node0.SetHasEvents(node0.HasEvents() | node1.HasEvents());
        }
        {
        behaviac.Sequence node31 = new behaviac.Sequence();
        node31.SetClassNameString("Sequence");
        node31.SetId(31);
        node0.AddChild(node31);
        {
        Action_bt_NormalBossBTree_XinBa_node32 node32 = new Action_bt_NormalBossBTree_XinBa_node32();
        node32.SetClassNameString("Action");
        node32.SetId(32);
        node31.AddChild(node32);
        node31.SetHasEvents(node31.HasEvents() | node32.HasEvents());
        }
        {
        Action_bt_NormalBossBTree_XinBa_node33 node33 = new Action_bt_NormalBossBTree_XinBa_node33();
        node33.SetClassNameString("Action");
        node33.SetId(33);
        node31.AddChild(node33);
        node31.SetHasEvents(node31.HasEvents() | node33.HasEvents());
        }
        node0.SetHasEvents(node0.HasEvents() | node31.HasEvents());
        }
        {
        behaviac.Sequence node7 = new behaviac.Sequence();
        node7.SetClassNameString("Sequence");
        node7.SetId(7);
        node0.AddChild(node7);
        {
        Action_bt_NormalBossBTree_XinBa_node14 node14 = new Action_bt_NormalBossBTree_XinBa_node14();
        node14.SetClassNameString("Action");
        node14.SetId(14);
        node7.AddChild(node14);
        node7.SetHasEvents(node7.HasEvents() | node14.HasEvents());
        }
        {
        Action_bt_NormalBossBTree_XinBa_node8 node8 = new Action_bt_NormalBossBTree_XinBa_node8();
        node8.SetClassNameString("Action");
        node8.SetId(8);
        node7.AddChild(node8);
        node7.SetHasEvents(node7.HasEvents() | node8.HasEvents());
        }
        {
        Action_bt_NormalBossBTree_XinBa_node9 node9 = new Action_bt_NormalBossBTree_XinBa_node9();
        node9.SetClassNameString("Action");
        node9.SetId(9);
        node7.AddChild(node9);
        node7.SetHasEvents(node7.HasEvents() | node9.HasEvents());
        }
        node0.SetHasEvents(node0.HasEvents() | node7.HasEvents());
        }
        {
        behaviac.Sequence node12 = new behaviac.Sequence();
        node12.SetClassNameString("Sequence");
        node12.SetId(12);
        node0.AddChild(node12);
        {
        Action_bt_NormalBossBTree_XinBa_node17 node17 = new Action_bt_NormalBossBTree_XinBa_node17();
        node17.SetClassNameString("Action");
        node17.SetId(17);
        node12.AddChild(node17);
        node12.SetHasEvents(node12.HasEvents() | node17.HasEvents());
        }
        {
        DecoratorAlwaysSuccess_bt_NormalBossBTree_XinBa_node19 node19 = new DecoratorAlwaysSuccess_bt_NormalBossBTree_XinBa_node19();
        node19.SetClassNameString("DecoratorAlwaysSuccess");
        node19.SetId(19);
        node12.AddChild(node19);
        {
        Action_bt_NormalBossBTree_XinBa_node18 node18 = new Action_bt_NormalBossBTree_XinBa_node18();
        node18.SetClassNameString("Action");
        node18.SetId(18);
        node19.AddChild(node18);
        node19.SetHasEvents(node19.HasEvents() | node18.HasEvents());
        }
        node12.SetHasEvents(node12.HasEvents() | node19.HasEvents());
        }
        node0.SetHasEvents(node0.HasEvents() | node12.HasEvents());
        }
        {
        behaviac.Sequence node15 = new behaviac.Sequence();
        node15.SetClassNameString("Sequence");
        node15.SetId(15);
        node0.AddChild(node15);
        {
        Action_bt_NormalBossBTree_XinBa_node3 node3 = new Action_bt_NormalBossBTree_XinBa_node3();
        node3.SetClassNameString("Action");
        node3.SetId(3);
        node15.AddChild(node3);
        node15.SetHasEvents(node15.HasEvents() | node3.HasEvents());
        }
        {
        behaviac.Selector node16 = new behaviac.Selector();
        node16.SetClassNameString("Selector");
        node16.SetId(16);
        node15.AddChild(node16);
        {
        behaviac.Sequence node20 = new behaviac.Sequence();
        node20.SetClassNameString("Sequence");
        node20.SetId(20);
        node16.AddChild(node20);
        {
        Action_bt_NormalBossBTree_XinBa_node10 node10 = new Action_bt_NormalBossBTree_XinBa_node10();
        node10.SetClassNameString("Action");
        node10.SetId(10);
        node20.AddChild(node10);
        node20.SetHasEvents(node20.HasEvents() | node10.HasEvents());
        }
        {
        Action_bt_NormalBossBTree_XinBa_node6 node6 = new Action_bt_NormalBossBTree_XinBa_node6();
        node6.SetClassNameString("Action");
        node6.SetId(6);
        node20.AddChild(node6);
        node20.SetHasEvents(node20.HasEvents() | node6.HasEvents());
        }
        node16.SetHasEvents(node16.HasEvents() | node20.HasEvents());
        }
        {
        behaviac.Sequence node21 = new behaviac.Sequence();
        node21.SetClassNameString("Sequence");
        node21.SetId(21);
        node16.AddChild(node21);
        {
        Action_bt_NormalBossBTree_XinBa_node22 node22 = new Action_bt_NormalBossBTree_XinBa_node22();
        node22.SetClassNameString("Action");
        node22.SetId(22);
        node21.AddChild(node22);
        node21.SetHasEvents(node21.HasEvents() | node22.HasEvents());
        }
        {
        Action_bt_NormalBossBTree_XinBa_node13 node13 = new Action_bt_NormalBossBTree_XinBa_node13();
        node13.SetClassNameString("Action");
        node13.SetId(13);
        node21.AddChild(node13);
        node21.SetHasEvents(node21.HasEvents() | node13.HasEvents());
        }
        node16.SetHasEvents(node16.HasEvents() | node21.HasEvents());
        }
        {
        behaviac.Sequence node23 = new behaviac.Sequence();
        node23.SetClassNameString("Sequence");
        node23.SetId(23);
        node16.AddChild(node23);
        {
        Action_bt_NormalBossBTree_XinBa_node24 node24 = new Action_bt_NormalBossBTree_XinBa_node24();
        node24.SetClassNameString("Action");
        node24.SetId(24);
        node23.AddChild(node24);
        node23.SetHasEvents(node23.HasEvents() | node24.HasEvents());
        }
        {
        Action_bt_NormalBossBTree_XinBa_node4 node4 = new Action_bt_NormalBossBTree_XinBa_node4();
        node4.SetClassNameString("Action");
        node4.SetId(4);
        node23.AddChild(node4);
        node23.SetHasEvents(node23.HasEvents() | node4.HasEvents());
        }
        {
        Action_bt_NormalBossBTree_XinBa_node25 node25 = new Action_bt_NormalBossBTree_XinBa_node25();
        node25.SetClassNameString("Action");
        node25.SetId(25);
        node23.AddChild(node25);
        node23.SetHasEvents(node23.HasEvents() | node25.HasEvents());
        }
        {
        Action_bt_NormalBossBTree_XinBa_node11 node11 = new Action_bt_NormalBossBTree_XinBa_node11();
        node11.SetClassNameString("Action");
        node11.SetId(11);
        node23.AddChild(node11);
        node23.SetHasEvents(node23.HasEvents() | node11.HasEvents());
        }
        node16.SetHasEvents(node16.HasEvents() | node23.HasEvents());
        }
        node15.SetHasEvents(node15.HasEvents() | node16.HasEvents());
        }
        node0.SetHasEvents(node0.HasEvents() | node15.HasEvents());
        }
        bt.SetHasEvents(bt.HasEvents() | node0.HasEvents());
        return true;
    }
}
}
