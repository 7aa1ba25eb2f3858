/*
 * Builds one fixed boss decision tree by creating each behaviac node, tagging it with its class
 * name and designer id, and attaching it to its parent in depth-first order. The root selector
 * tries five sequences in priority order on every update. The first is gated by an And of node19
 * with an Or of node8 and node30, three are two-step check-then-act pairs, and the last runs node2
 * and then an inner selector of three fallback sequences. After each child is attached, the
 * parent's event flag is ORed with the child's, so the tree ends up flagged if any node reports
 * events. The leaf classes hold the actual checks and calls; this code only decides their order
 * and nesting.
 */
using System;
using behaviac;

namespace behaviac{
	public static class bt_NormalBossBTree_langren_03d {
		/// <summary>
		/// Fills the given tree in place and returns true unconditionally; nothing here checks bt
		/// for null or for children it may already hold.
		/// </summary>
		public static bool build_behavior_tree(BehaviorTree bt) {
			bt.SetClassNameString("BehaviorTree");
			// The tree itself takes id -1, while every node takes the designer id that also ends
			// its class name (Condition_..._node19 gets id 19); the local names node0, node1 and
			// so on only count build order and do not match those ids.
			bt.SetId(-1);
			bt.SetName("NormalBossBTree_langren_03d");
			bt.IsFSM = (false);
			// A selector tries its children in the order they are added and stops at the first
			// that does not fail, so the order of the five blocks below is the boss's priority
			// order.
			behaviac.Selector node = new behaviac.Selector();
			node.SetClassNameString("Selector");
			node.SetId(0);
			bt.AddChild(node);
			{
				// Highest-priority branch: the And gate must succeed before action node5 runs; if
				// the gate fails, the whole sequence fails and the root moves on to sequence 20.
				behaviac.Sequence node0 = new behaviac.Sequence();
				node0.SetClassNameString("Sequence");
				node0.SetId(1);
				node.AddChild(node0);
				{
					// Both children must succeed. The Or below succeeds if either node8 or node30
					// does. Example: node19 success, node8 failure, node30 success gives Or
					// success, then And success, so node5 runs.
					behaviac.And node1 = new behaviac.And();
					node1.SetClassNameString("And");
					node1.SetId(18);
					node0.AddChild(node1);
					{
						Condition_bt_NormalBossBTree_langren_03d_node19 node2 = new Condition_bt_NormalBossBTree_langren_03d_node19();
						node2.SetClassNameString("Condition");
						node2.SetId(19);
						node1.AddChild(node2);
						// This must come after AddChild. ORing means that once a flag is true it
						// stays true, so the order in which siblings are added does not change the
						// final flag.
						node1.SetHasEvents(node1.HasEvents() || node2.HasEvents());

						behaviac.Or node3 = new behaviac.Or();
						node3.SetClassNameString("Or");
						node3.SetId(29);
						node1.AddChild(node3);
						{
							Condition_bt_NormalBossBTree_langren_03d_node8 node4 = new Condition_bt_NormalBossBTree_langren_03d_node8();
							node4.SetClassNameString("Condition");
							node4.SetId(8);
							node3.AddChild(node4);
							node3.SetHasEvents(node3.HasEvents() || node4.HasEvents());

							Condition_bt_NormalBossBTree_langren_03d_node30 node5 = new Condition_bt_NormalBossBTree_langren_03d_node30();
							node5.SetClassNameString("Condition");
							node5.SetId(30);
							node3.AddChild(node5);
							node3.SetHasEvents(node3.HasEvents() || node5.HasEvents());

						}
						node1.SetHasEvents(node1.HasEvents() || node3.HasEvents());

					}
					node0.SetHasEvents(node0.HasEvents() || node1.HasEvents());

					// Added after the And, so it is the sequence's second step and runs only when
					// the gate has succeeded.
					Action_bt_NormalBossBTree_langren_03d_node5 node6 = new Action_bt_NormalBossBTree_langren_03d_node5();
					node6.SetClassNameString("Action");
					node6.SetId(5);
					node0.AddChild(node6);
					node0.SetHasEvents(node0.HasEvents() || node6.HasEvents());

				}
				node.SetHasEvents(node.HasEvents() || node0.HasEvents());

			}
			{
				// Second branch: node21 must succeed before node23 is updated; a failure of node21
				// hands control to sequence 11.
				behaviac.Sequence node7 = new behaviac.Sequence();
				node7.SetClassNameString("Sequence");
				node7.SetId(20);
				node.AddChild(node7);
				{
					Action_bt_NormalBossBTree_langren_03d_node21 node8 = new Action_bt_NormalBossBTree_langren_03d_node21();
					node8.SetClassNameString("Action");
					node8.SetId(21);
					node7.AddChild(node8);
					node7.SetHasEvents(node7.HasEvents() || node8.HasEvents());

					Action_bt_NormalBossBTree_langren_03d_node23 node9 = new Action_bt_NormalBossBTree_langren_03d_node23();
					node9.SetClassNameString("Action");
					node9.SetId(23);
					node7.AddChild(node9);
					node7.SetHasEvents(node7.HasEvents() || node9.HasEvents());

				}
				node.SetHasEvents(node.HasEvents() || node7.HasEvents());

			}
			{
				// Third branch, with the same check-then-act shape: node16 runs only if node15
				// succeeds.
				behaviac.Sequence node10 = new behaviac.Sequence();
				node10.SetClassNameString("Sequence");
				node10.SetId(11);
				node.AddChild(node10);
				{
					Action_bt_NormalBossBTree_langren_03d_node15 node11 = new Action_bt_NormalBossBTree_langren_03d_node15();
					node11.SetClassNameString("Action");
					node11.SetId(15);
					node10.AddChild(node11);
					node10.SetHasEvents(node10.HasEvents() || node11.HasEvents());

					Action_bt_NormalBossBTree_langren_03d_node16 node12 = new Action_bt_NormalBossBTree_langren_03d_node16();
					node12.SetClassNameString("Action");
					node12.SetId(16);
					node10.AddChild(node12);
					node10.SetHasEvents(node10.HasEvents() || node12.HasEvents());

				}
				node.SetHasEvents(node.HasEvents() || node10.HasEvents());

			}
			{
				// Fourth branch: node10 runs only if node9 succeeds; a failure of either falls
				// through to the last branch, sequence 14.
				behaviac.Sequence node13 = new behaviac.Sequence();
				node13.SetClassNameString("Sequence");
				node13.SetId(7);
				node.AddChild(node13);
				{
					Action_bt_NormalBossBTree_langren_03d_node9 node14 = new Action_bt_NormalBossBTree_langren_03d_node9();
					node14.SetClassNameString("Action");
					node14.SetId(9);
					node13.AddChild(node14);
					node13.SetHasEvents(node13.HasEvents() || node14.HasEvents());

					Action_bt_NormalBossBTree_langren_03d_node10 node15 = new Action_bt_NormalBossBTree_langren_03d_node10();
					node15.SetClassNameString("Action");
					node15.SetId(10);
					node13.AddChild(node15);
					node13.SetHasEvents(node13.HasEvents() || node15.HasEvents());

				}
				node.SetHasEvents(node.HasEvents() || node13.HasEvents());

			}
			{
				// Last branch: node2 must succeed before the inner selector 17 is tried, so none
				// of the three fallbacks run when node2 fails.
				behaviac.Sequence node16 = new behaviac.Sequence();
				node16.SetClassNameString("Sequence");
				node16.SetId(14);
				node.AddChild(node16);
				{
					Action_bt_NormalBossBTree_langren_03d_node2 node17 = new Action_bt_NormalBossBTree_langren_03d_node2();
					node17.SetClassNameString("Action");
					node17.SetId(2);
					node16.AddChild(node17);
					node16.SetHasEvents(node16.HasEvents() || node17.HasEvents());

					// Inner fallbacks, tried in order: sequence 22 (node24, node6), sequence 25
					// (node12, node13), and sequence 26, whose four steps node3, node4, node27 and
					// node28 must each succeed in turn.
					behaviac.Selector node18 = new behaviac.Selector();
					node18.SetClassNameString("Selector");
					node18.SetId(17);
					node16.AddChild(node18);
					{
						behaviac.Sequence node19 = new behaviac.Sequence();
						node19.SetClassNameString("Sequence");
						node19.SetId(22);
						node18.AddChild(node19);
						{
							Action_bt_NormalBossBTree_langren_03d_node24 node20 = new Action_bt_NormalBossBTree_langren_03d_node24();
							node20.SetClassNameString("Action");
							node20.SetId(24);
							node19.AddChild(node20);
							node19.SetHasEvents(node19.HasEvents() || node20.HasEvents());

							Action_bt_NormalBossBTree_langren_03d_node6 node21 = new Action_bt_NormalBossBTree_langren_03d_node6();
							node21.SetClassNameString("Action");
							node21.SetId(6);
							node19.AddChild(node21);
							node19.SetHasEvents(node19.HasEvents() || node21.HasEvents());

						}
						node18.SetHasEvents(node18.HasEvents() || node19.HasEvents());

						behaviac.Sequence node22 = new behaviac.Sequence();
						node22.SetClassNameString("Sequence");
						node22.SetId(25);
						node18.AddChild(node22);
						{
							Action_bt_NormalBossBTree_langren_03d_node12 node23 = new Action_bt_NormalBossBTree_langren_03d_node12();
							node23.SetClassNameString("Action");
							node23.SetId(12);
							node22.AddChild(node23);
							node22.SetHasEvents(node22.HasEvents() || node23.HasEvents());

							Action_bt_NormalBossBTree_langren_03d_node13 node24 = new Action_bt_NormalBossBTree_langren_03d_node13();
							node24.SetClassNameString("Action");
							node24.SetId(13);
							node22.AddChild(node24);
							node22.SetHasEvents(node22.HasEvents() || node24.HasEvents());

						}
						node18.SetHasEvents(node18.HasEvents() || node22.HasEvents());

						behaviac.Sequence node25 = new behaviac.Sequence();
						node25.SetClassNameString("Sequence");
						node25.SetId(26);
						node18.AddChild(node25);
						{
							Action_bt_NormalBossBTree_langren_03d_node3 node26 = new Action_bt_NormalBossBTree_langren_03d_node3();
							node26.SetClassNameString("Action");
							node26.SetId(3);
							node25.AddChild(node26);
							node25.SetHasEvents(node25.HasEvents() || node26.HasEvents());

							Action_bt_NormalBossBTree_langren_03d_node4 node27 = new Action_bt_NormalBossBTree_langren_03d_node4();
							node27.SetClassNameString("Action");
							node27.SetId(4);
							node25.AddChild(node27);
							node25.SetHasEvents(node25.HasEvents() || node27.HasEvents());

							Action_bt_NormalBossBTree_langren_03d_node27 node28 = new Action_bt_NormalBossBTree_langren_03d_node27();
							node28.SetClassNameString("Action");
							node28.SetId(27);
							node25.AddChild(node28);
							node25.SetHasEvents(node25.HasEvents() || node28.HasEvents());

							Action_bt_NormalBossBTree_langren_03d_node28 node29 = new Action_bt_NormalBossBTree_langren_03d_node28();
							node29.SetClassNameString("Action");
							node29.SetId(28);
							node25.AddChild(node29);
							node25.SetHasEvents(node25.HasEvents() || node29.HasEvents());

						}
						node18.SetHasEvents(node18.HasEvents() || node25.HasEvents());

					}
					node16.SetHasEvents(node16.HasEvents() || node18.HasEvents());

				}
				node.SetHasEvents(node.HasEvents() || node16.HasEvents());

			}
			// The tree's flag is set only from the root, which by now already carries the OR of
			// every descendant's flag.
			bt.SetHasEvents(bt.HasEvents() || node.HasEvents());


			// There is no failure path; a bad node would surface as an exception from a
			// constructor or AddChild, not as a false return.
			return true;
		}
	}
}
