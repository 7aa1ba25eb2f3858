/*
 * Defines the leaf actions for one boss's behavior tree, and the static builder that wires them,
 * together with the condition and action classes it instantiates, into a behaviac tree. Each
 * action casts the ticked agent to RootAgent, calls one query or command on it with fixed
 * arguments, and returns that call's status. The builder hangs seven sequences under a root
 * selector in priority order. On each tick the selector tries them top to bottom and stops at the
 * first that succeeds, while each sequence stops at its first child that does not succeed. Range,
 * buff and vision queries therefore act as guards in front of the cast or move that follows them.
 */
using System;

namespace behaviac
{
	/// <summary>
	/// Checks HasBuff(60130311) on the agent. As the second step of sequence node42 it gates the
	/// CastSkill(601302) in node45, so that skill is tried only on ticks when this returns success.
	/// </summary>
	[GeneratedTypeMetaInfoAttribute]
	internal class Action_bt_NormalBossBTree_toudanshou_01u_node44 : behaviac.Action
	{
		/// <summary>
		/// The id is fixed when the node is built, and the class adds no other field.
		/// </summary>
		private Int32 method_p0 = 60130311;

		public Action_bt_NormalBossBTree_toudanshou_01u_node44()
		{
			// A result option of BT_INVALID makes the behaviac Action report the status the called
			// method returns, instead of replacing it with a fixed success or failure.
			m_resultOption = EBTStatus.BT_INVALID;
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			// The cast throws InvalidCastException if the tree is ticked for an agent that is not
			// a RootAgent. A null agent fails on the method call instead.
			EBTStatus result = ((RootAgent)pAgent).HasBuff(method_p0);

			// A RUNNING status passes through as well, so the enclosing sequence stays on this
			// step and resumes it on the next tick.
			return result;
		}
	}

	/// <summary>
	/// Casts skill 601302. As the last step of node42, its status becomes the whole branch's
	/// status, so a failure here sends the root selector on to node38.
	/// </summary>
	[GeneratedTypeMetaInfoAttribute]
	internal class Action_bt_NormalBossBTree_toudanshou_01u_node45 : behaviac.Action
	{
		private Int32 method_p0 = 601302;

		public Action_bt_NormalBossBTree_toudanshou_01u_node45()
		{
			m_resultOption = EBTStatus.BT_INVALID;
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus result = ((RootAgent)pAgent).CastSkill(method_p0);

			return result;
		}
	}

	/// <summary>
	/// Range query with the fixed arguments 8.0, 0.0 and 0, passed unchanged. It heads sequence
	/// node38, so when it fails neither the buff check in node40 nor the cast in node41 runs that
	/// tick.
	/// </summary>
	[GeneratedTypeMetaInfoAttribute]
	internal class Action_bt_NormalBossBTree_toudanshou_01u_node39 : behaviac.Action
	{
		private Double method_p0 = 8.00000000000000000000000000000;
		private Double method_p1 = 0.0000000000000000000000000;
		private Int32 method_p2 = 0;

		public Action_bt_NormalBossBTree_toudanshou_01u_node39()
		{
			m_resultOption = EBTStatus.BT_INVALID;
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus result = ((RootAgent)pAgent).IsTargetInSpecialRange(method_p0, method_p1, method_p2);

			return result;
		}
	}

	/// <summary>
	/// Second guard of node38. HasBuff(60130203) must succeed after the range test before skill
	/// 601305 is cast.
	/// </summary>
	[GeneratedTypeMetaInfoAttribute]
	internal class Action_bt_NormalBossBTree_toudanshou_01u_node40 : behaviac.Action
	{
		private Int32 method_p0 = 60130203;

		public Action_bt_NormalBossBTree_toudanshou_01u_node40()
		{
			m_resultOption = EBTStatus.BT_INVALID;
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus result = ((RootAgent)pAgent).HasBuff(method_p0);

			return result;
		}
	}

	/// <summary>
	/// Casts skill 601305 only after both guards before it in node38 have succeeded. Because node38
	/// follows node42 in the root selector, this branch is reached only on ticks when node42 did
	/// not succeed.
	/// </summary>
	[GeneratedTypeMetaInfoAttribute]
	internal class Action_bt_NormalBossBTree_toudanshou_01u_node41 : behaviac.Action
	{
		private Int32 method_p0 = 601305;

		public Action_bt_NormalBossBTree_toudanshou_01u_node41()
		{
			m_resultOption = EBTStatus.BT_INVALID;
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus result = ((RootAgent)pAgent).CastSkill(method_p0);

			return result;
		}
	}

	/// <summary>
	/// The argument-free range query that guards CastBestSkill in node31. The root reaches it only
	/// after every earlier, skill-specific branch has not succeeded.
	/// </summary>
	[GeneratedTypeMetaInfoAttribute]
	internal class Action_bt_NormalBossBTree_toudanshou_01u_node1 : behaviac.Action
	{
		public Action_bt_NormalBossBTree_toudanshou_01u_node1()
		{
			m_resultOption = EBTStatus.BT_INVALID;
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus result = ((RootAgent)pAgent).IsTargetInRange();

			return result;
		}
	}

	/// <summary>
	/// Leaves the choice of skill to CastBestSkill on the agent. Its status is node31's status.
	/// </summary>
	[GeneratedTypeMetaInfoAttribute]
	internal class Action_bt_NormalBossBTree_toudanshou_01u_node2 : behaviac.Action
	{
		public Action_bt_NormalBossBTree_toudanshou_01u_node2()
		{
			m_resultOption = EBTStatus.BT_INVALID;
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus result = ((RootAgent)pAgent).CastBestSkill();

			return result;
		}
	}

	/// <summary>
	/// Opens node21, the root's last branch, so the movement logic below runs only when
	/// IsNotTargetInRange succeeds.
	/// </summary>
	[GeneratedTypeMetaInfoAttribute]
	internal class Action_bt_NormalBossBTree_toudanshou_01u_node3 : behaviac.Action
	{
		public Action_bt_NormalBossBTree_toudanshou_01u_node3()
		{
			m_resultOption = EBTStatus.BT_INVALID;
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus result = ((RootAgent)pAgent).IsNotTargetInRange();

			return result;
		}
	}

	/// <summary>
	/// First guard of sub-sequence node17. When InDayliInst succeeds, the boss heads for the hero
	/// through node18. Selector node16 then stops, so the node20 and node23 options are skipped.
	/// </summary>
	[GeneratedTypeMetaInfoAttribute]
	internal class Action_bt_NormalBossBTree_toudanshou_01u_node10 : behaviac.Action
	{
		public Action_bt_NormalBossBTree_toudanshou_01u_node10()
		{
			m_resultOption = EBTStatus.BT_INVALID;
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus result = ((RootAgent)pAgent).InDayliInst();

			return result;
		}
	}

	/// <summary>
	/// Its status passes up through node17, node16 and node21 to the root. A RUNNING move keeps
	/// this branch active on the next tick.
	/// </summary>
	[GeneratedTypeMetaInfoAttribute]
	internal class Action_bt_NormalBossBTree_toudanshou_01u_node18 : behaviac.Action
	{
		public Action_bt_NormalBossBTree_toudanshou_01u_node18()
		{
			m_resultOption = EBTStatus.BT_INVALID;
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus result = ((RootAgent)pAgent).MoveToHero();

			return result;
		}
	}

	/// <summary>
	/// Vision query with argument 1. It is tried before node24's query with argument 2, so the
	/// branch with argument 1 has priority inside node16.
	/// </summary>
	[GeneratedTypeMetaInfoAttribute]
	internal class Action_bt_NormalBossBTree_toudanshou_01u_node12 : behaviac.Action
	{
		private Single method_p0 = 1f;

		public Action_bt_NormalBossBTree_toudanshou_01u_node12()
		{
			m_resultOption = EBTStatus.BT_INVALID;
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus result = ((RootAgent)pAgent).IsTargetInVisionRange(method_p0);

			return result;
		}
	}

	/// <summary>
	/// Runs once node12 succeeds. It makes the same MoveToTarget call as node11, but behind a
	/// single guard instead of three.
	/// </summary>
	[GeneratedTypeMetaInfoAttribute]
	internal class Action_bt_NormalBossBTree_toudanshou_01u_node22 : behaviac.Action
	{
		public Action_bt_NormalBossBTree_toudanshou_01u_node22()
		{
			m_resultOption = EBTStatus.BT_INVALID;
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus result = ((RootAgent)pAgent).MoveToTarget();

			return result;
		}
	}

	/// <summary>
	/// Opens node23, the last option of node16. That option succeeds only if four steps succeed in
	/// order: this vision query with argument 2, HeroIsFightting, the TimeSinceLastBeAttackTimeCmp
	/// check, and then MoveToTarget.
	/// </summary>
	[GeneratedTypeMetaInfoAttribute]
	internal class Action_bt_NormalBossBTree_toudanshou_01u_node24 : behaviac.Action
	{
		private Single method_p0 = 2f;

		public Action_bt_NormalBossBTree_toudanshou_01u_node24()
		{
			m_resultOption = EBTStatus.BT_INVALID;
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus result = ((RootAgent)pAgent).IsTargetInVisionRange(method_p0);

			return result;
		}
	}

	/// <summary>
	/// Second guard of node23, with no arguments and its status passed through.
	/// </summary>
	[GeneratedTypeMetaInfoAttribute]
	internal class Action_bt_NormalBossBTree_toudanshou_01u_node4 : behaviac.Action
	{
		public Action_bt_NormalBossBTree_toudanshou_01u_node4()
		{
			m_resultOption = EBTStatus.BT_INVALID;
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus result = ((RootAgent)pAgent).HeroIsFightting();

			return result;
		}
	}

	/// <summary>
	/// Passes 1 and 5.0 unchanged to TimeSinceLastBeAttackTimeCmp. Trace: node24 and node4 succeed
	/// but this fails, so node23 fails; node16 then fails, since its other two options already
	/// failed; node21 fails next and, being last, so does the root for that tick.
	/// </summary>
	[GeneratedTypeMetaInfoAttribute]
	internal class Action_bt_NormalBossBTree_toudanshou_01u_node25 : behaviac.Action
	{
		private Int32 method_p0 = 1;
		private Double method_p1 = 5.00000000000000000000000000000;

		public Action_bt_NormalBossBTree_toudanshou_01u_node25()
		{
			m_resultOption = EBTStatus.BT_INVALID;
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus result = ((RootAgent)pAgent).TimeSinceLastBeAttackTimeCmp(method_p0, method_p1);

			return result;
		}
	}

	/// <summary>
	/// Final step of node23, reached only after the three guards before it have succeeded.
	/// </summary>
	[GeneratedTypeMetaInfoAttribute]
	internal class Action_bt_NormalBossBTree_toudanshou_01u_node11 : behaviac.Action
	{
		public Action_bt_NormalBossBTree_toudanshou_01u_node11()
		{
			m_resultOption = EBTStatus.BT_INVALID;
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus result = ((RootAgent)pAgent).MoveToTarget();

			return result;
		}
	}

	/// <summary>
	/// Holds the single build entry point. It keeps no state, so each call builds a fresh set of
	/// node objects.
	/// </summary>
	public static class bt_NormalBossBTree_toudanshou_01u
	{
		/// <summary>
		/// Fills bt with the node graph in depth-first order, creating each node, naming it, giving
		/// it an id and attaching it to its parent. The method always returns true, because success
		/// is never changed.
		/// </summary>
		public static bool build_behavior_tree(behaviac.BehaviorTree bt)
		{
			bool success = true;

			// The tree is marked as a plain behavior tree, not an FSM. Its id of -1 sets it apart
			// from its nodes, whose ids match the numbers in their variable and class names.
			bt.SetClassNameString("BehaviorTree");
			bt.SetId(-1);
			bt.SetName("NormalBossBTree_toudanshou_01u");
			bt.IsFSM = (false);

			// Root selector. Its children are tried in the order they are added below, so the
			// sequence of AddChild calls sets the boss's priorities, and reordering them changes
			// the behaviour.
			behaviac.Selector node0 = new behaviac.Selector();
			node0.SetClassNameString("Selector");
			node0.SetId(0);
			bt.AddChild(node0);


			// Highest-priority branch. An And guard must hold before node15 runs.
			behaviac.Sequence node13 = new behaviac.Sequence();
			node13.SetClassNameString("Sequence");
			node13.SetId(13);
			node0.AddChild(node13);

			// The And succeeds only if node27 and the Or both succeed, and the Or succeeds if
			// node8 or node9 does. Example: node27 succeeds, node8 fails and node9 succeeds, so
			// the And succeeds and node15 runs.
			behaviac.And node26 = new behaviac.And();
			node26.SetClassNameString("And");
			node26.SetId(26);
			node13.AddChild(node26);

			Condition_bt_NormalBossBTree_toudanshou_01u_node27 node27 = new Condition_bt_NormalBossBTree_toudanshou_01u_node27();
			node27.SetClassNameString("Condition");
			node27.SetId(27);
			node26.AddChild(node27);
			// Each parent's HasEvents flag is ORed with its child's right after the child is
			// attached. node26 is ORed again once node7 has both its children, so events found
			// below node8 or node9 still reach it.
			node26.SetHasEvents(node26.HasEvents() | node27.HasEvents());

			behaviac.Or node7 = new behaviac.Or();
			node7.SetClassNameString("Or");
			node7.SetId(7);
			node26.AddChild(node7);

			Condition_bt_NormalBossBTree_toudanshou_01u_node8 node8 = new Condition_bt_NormalBossBTree_toudanshou_01u_node8();
			node8.SetClassNameString("Condition");
			node8.SetId(8);
			node7.AddChild(node8);
			node7.SetHasEvents(node7.HasEvents() | node8.HasEvents());

			Condition_bt_NormalBossBTree_toudanshou_01u_node9 node9 = new Condition_bt_NormalBossBTree_toudanshou_01u_node9();
			node9.SetClassNameString("Condition");
			node9.SetId(9);
			node7.AddChild(node9);
			node7.SetHasEvents(node7.HasEvents() | node9.HasEvents());
			node26.SetHasEvents(node26.HasEvents() | node7.HasEvents());
			node13.SetHasEvents(node13.HasEvents() | node26.HasEvents());


			Action_bt_NormalBossBTree_toudanshou_01u_node15 node15 = new Action_bt_NormalBossBTree_toudanshou_01u_node15();
			node15.SetClassNameString("Action");
			node15.SetId(15);
			node13.AddChild(node15);
			node13.SetHasEvents(node13.HasEvents() | node15.HasEvents());
			node0.SetHasEvents(node0.HasEvents() | node13.HasEvents());


			// Second branch: three actions in a row, ended by the first one that does not succeed.
			behaviac.Sequence node46 = new behaviac.Sequence();
			node46.SetClassNameString("Sequence");
			node46.SetId(46);
			node0.AddChild(node46);

			Action_bt_NormalBossBTree_toudanshou_01u_node47 node47 = new Action_bt_NormalBossBTree_toudanshou_01u_node47();
			node47.SetClassNameString("Action");
			node47.SetId(47);
			node46.AddChild(node47);
			node46.SetHasEvents(node46.HasEvents() | node47.HasEvents());

			Action_bt_NormalBossBTree_toudanshou_01u_node48 node48 = new Action_bt_NormalBossBTree_toudanshou_01u_node48();
			node48.SetClassNameString("Action");
			node48.SetId(48);
			node46.AddChild(node48);
			node46.SetHasEvents(node46.HasEvents() | node48.HasEvents());

			Action_bt_NormalBossBTree_toudanshou_01u_node49 node49 = new Action_bt_NormalBossBTree_toudanshou_01u_node49();
			node49.SetClassNameString("Action");
			node49.SetId(49);
			node46.AddChild(node49);
			node46.SetHasEvents(node46.HasEvents() | node49.HasEvents());
			node0.SetHasEvents(node0.HasEvents() | node46.HasEvents());


			// Third branch, with the same three-step, stop-at-first-failure pattern.
			behaviac.Sequence node5 = new behaviac.Sequence();
			node5.SetClassNameString("Sequence");
			node5.SetId(5);
			node0.AddChild(node5);

			Action_bt_NormalBossBTree_toudanshou_01u_node19 node19 = new Action_bt_NormalBossBTree_toudanshou_01u_node19();
			node19.SetClassNameString("Action");
			node19.SetId(19);
			node5.AddChild(node19);
			node5.SetHasEvents(node5.HasEvents() | node19.HasEvents());

			Action_bt_NormalBossBTree_toudanshou_01u_node6 node6 = new Action_bt_NormalBossBTree_toudanshou_01u_node6();
			node6.SetClassNameString("Action");
			node6.SetId(6);
			node5.AddChild(node6);
			node5.SetHasEvents(node5.HasEvents() | node6.HasEvents());

			Action_bt_NormalBossBTree_toudanshou_01u_node14 node14 = new Action_bt_NormalBossBTree_toudanshou_01u_node14();
			node14.SetClassNameString("Action");
			node14.SetId(14);
			node5.AddChild(node14);
			node5.SetHasEvents(node5.HasEvents() | node14.HasEvents());
			node0.SetHasEvents(node0.HasEvents() | node5.HasEvents());


			// Buff-guarded skill branch: node43 runs first, then the HasBuff check in node44, then
			// the cast in node45.
			behaviac.Sequence node42 = new behaviac.Sequence();
			node42.SetClassNameString("Sequence");
			node42.SetId(42);
			node0.AddChild(node42);

			Action_bt_NormalBossBTree_toudanshou_01u_node43 node43 = new Action_bt_NormalBossBTree_toudanshou_01u_node43();
			node43.SetClassNameString("Action");
			node43.SetId(43);
			node42.AddChild(node43);
			node42.SetHasEvents(node42.HasEvents() | node43.HasEvents());

			Action_bt_NormalBossBTree_toudanshou_01u_node44 node44 = new Action_bt_NormalBossBTree_toudanshou_01u_node44();
			node44.SetClassNameString("Action");
			node44.SetId(44);
			node42.AddChild(node44);
			node42.SetHasEvents(node42.HasEvents() | node44.HasEvents());

			Action_bt_NormalBossBTree_toudanshou_01u_node45 node45 = new Action_bt_NormalBossBTree_toudanshou_01u_node45();
			node45.SetClassNameString("Action");
			node45.SetId(45);
			node42.AddChild(node45);
			node42.SetHasEvents(node42.HasEvents() | node45.HasEvents());
			node0.SetHasEvents(node0.HasEvents() | node42.HasEvents());


			// Range- and buff-guarded cast of skill 601305, tried only after node42 has not
			// succeeded.
			behaviac.Sequence node38 = new behaviac.Sequence();
			node38.SetClassNameString("Sequence");
			node38.SetId(38);
			node0.AddChild(node38);

			Action_bt_NormalBossBTree_toudanshou_01u_node39 node39 = new Action_bt_NormalBossBTree_toudanshou_01u_node39();
			node39.SetClassNameString("Action");
			node39.SetId(39);
			node38.AddChild(node39);
			node38.SetHasEvents(node38.HasEvents() | node39.HasEvents());

			Action_bt_NormalBossBTree_toudanshou_01u_node40 node40 = new Action_bt_NormalBossBTree_toudanshou_01u_node40();
			node40.SetClassNameString("Action");
			node40.SetId(40);
			node38.AddChild(node40);
			node38.SetHasEvents(node38.HasEvents() | node40.HasEvents());

			Action_bt_NormalBossBTree_toudanshou_01u_node41 node41 = new Action_bt_NormalBossBTree_toudanshou_01u_node41();
			node41.SetClassNameString("Action");
			node41.SetId(41);
			node38.AddChild(node41);
			node38.SetHasEvents(node38.HasEvents() | node41.HasEvents());
			node0.SetHasEvents(node0.HasEvents() | node38.HasEvents());


			// Fallback attack, tried after the five earlier branches have not succeeded this tick.
			behaviac.Sequence node31 = new behaviac.Sequence();
			node31.SetClassNameString("Sequence");
			node31.SetId(31);
			node0.AddChild(node31);

			Action_bt_NormalBossBTree_toudanshou_01u_node1 node1 = new Action_bt_NormalBossBTree_toudanshou_01u_node1();
			node1.SetClassNameString("Action");
			node1.SetId(1);
			node31.AddChild(node1);
			node31.SetHasEvents(node31.HasEvents() | node1.HasEvents());

			Action_bt_NormalBossBTree_toudanshou_01u_node2 node2 = new Action_bt_NormalBossBTree_toudanshou_01u_node2();
			node2.SetClassNameString("Action");
			node2.SetId(2);
			node31.AddChild(node2);
			node31.SetHasEvents(node31.HasEvents() | node2.HasEvents());
			node0.SetHasEvents(node0.HasEvents() | node31.HasEvents());


			// Movement branch, entered only when the target is not in range.
			behaviac.Sequence node21 = new behaviac.Sequence();
			node21.SetClassNameString("Sequence");
			node21.SetId(21);
			node0.AddChild(node21);

			Action_bt_NormalBossBTree_toudanshou_01u_node3 node3 = new Action_bt_NormalBossBTree_toudanshou_01u_node3();
			node3.SetClassNameString("Action");
			node3.SetId(3);
			node21.AddChild(node3);
			node21.SetHasEvents(node21.HasEvents() | node3.HasEvents());


			// Chooses how to move. It heads toward the hero when InDayliInst holds. Otherwise it
			// heads toward the target when the first vision query passes, and failing that, under
			// the four-step condition in node23.
			behaviac.Selector node16 = new behaviac.Selector();
			node16.SetClassNameString("Selector");
			node16.SetId(16);
			node21.AddChild(node16);


			behaviac.Sequence node17 = new behaviac.Sequence();
			node17.SetClassNameString("Sequence");
			node17.SetId(17);
			node16.AddChild(node17);

			Action_bt_NormalBossBTree_toudanshou_01u_node10 node10 = new Action_bt_NormalBossBTree_toudanshou_01u_node10();
			node10.SetClassNameString("Action");
			node10.SetId(10);
			node17.AddChild(node10);
			node17.SetHasEvents(node17.HasEvents() | node10.HasEvents());

			Action_bt_NormalBossBTree_toudanshou_01u_node18 node18 = new Action_bt_NormalBossBTree_toudanshou_01u_node18();
			node18.SetClassNameString("Action");
			node18.SetId(18);
			node17.AddChild(node18);
			node17.SetHasEvents(node17.HasEvents() | node18.HasEvents());
			node16.SetHasEvents(node16.HasEvents() | node17.HasEvents());


			behaviac.Sequence node20 = new behaviac.Sequence();
			node20.SetClassNameString("Sequence");
			node20.SetId(20);
			node16.AddChild(node20);

			Action_bt_NormalBossBTree_toudanshou_01u_node12 node12 = new Action_bt_NormalBossBTree_toudanshou_01u_node12();
			node12.SetClassNameString("Action");
			node12.SetId(12);
			node20.AddChild(node12);
			node20.SetHasEvents(node20.HasEvents() | node12.HasEvents());

			Action_bt_NormalBossBTree_toudanshou_01u_node22 node22 = new Action_bt_NormalBossBTree_toudanshou_01u_node22();
			node22.SetClassNameString("Action");
			node22.SetId(22);
			node20.AddChild(node22);
			node20.SetHasEvents(node20.HasEvents() | node22.HasEvents());
			node16.SetHasEvents(node16.HasEvents() | node20.HasEvents());


			behaviac.Sequence node23 = new behaviac.Sequence();
			node23.SetClassNameString("Sequence");
			node23.SetId(23);
			node16.AddChild(node23);

			Action_bt_NormalBossBTree_toudanshou_01u_node24 node24 = new Action_bt_NormalBossBTree_toudanshou_01u_node24();
			node24.SetClassNameString("Action");
			node24.SetId(24);
			node23.AddChild(node24);
			node23.SetHasEvents(node23.HasEvents() | node24.HasEvents());

			Action_bt_NormalBossBTree_toudanshou_01u_node4 node4 = new Action_bt_NormalBossBTree_toudanshou_01u_node4();
			node4.SetClassNameString("Action");
			node4.SetId(4);
			node23.AddChild(node4);
			node23.SetHasEvents(node23.HasEvents() | node4.HasEvents());

			Action_bt_NormalBossBTree_toudanshou_01u_node25 node25 = new Action_bt_NormalBossBTree_toudanshou_01u_node25();
			node25.SetClassNameString("Action");
			node25.SetId(25);
			node23.AddChild(node25);
			node23.SetHasEvents(node23.HasEvents() | node25.HasEvents());

			Action_bt_NormalBossBTree_toudanshou_01u_node11 node11 = new Action_bt_NormalBossBTree_toudanshou_01u_node11();
			node11.SetClassNameString("Action");
			node11.SetId(11);
			node23.AddChild(node11);
			node23.SetHasEvents(node23.HasEvents() | node11.HasEvents());
			node16.SetHasEvents(node16.HasEvents() | node23.HasEvents());
			node21.SetHasEvents(node21.HasEvents() | node16.HasEvents());
			node0.SetHasEvents(node0.HasEvents() | node21.HasEvents());
			// Lifts the root's event flag onto the tree. This must come after every child's flag
			// has been folded into node0.
			bt.SetHasEvents(bt.HasEvents() | node0.HasEvents());

			return success;
		}
	}
}
