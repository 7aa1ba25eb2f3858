/*
 * Builds the behavior tree named NormalRedBTree and defines its leaf nodes, each wrapping one call
 * on the agent cast to RootAgent. A root Selector tries three Sequences in order: a return toward
 * the birth position, an in-range skill cast, and, when the target is not in range, an inner
 * Selector that picks between moving to the hero and two ways of moving to the target. Conditions
 * reduce a call's status to success or failure; Actions pass it through unchanged, so running
 * statuses reach the composites.
 */
namespace behaviac
{
	/// <summary>
	/// Negated check: succeeds only when InDayliInst does not return BT_SUCCESS, so it is the
	/// opposite of Action node10 in the third branch.
	/// </summary>
	[GeneratedTypeMetaInfoAttribute]
	internal class Condition_bt_NormalRedBTree_node19 : Condition
	{
		public Condition_bt_NormalRedBTree_node19()
		{
		}
		
		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus result = ((RootAgent)pAgent).InDayliInst();
			EBTStatus expected = EBTStatus.BT_SUCCESS;
		    {
		        // Because any status other than BT_SUCCESS counts here, a BT_FAILURE or a
		        // BT_RUNNING from InDayliInst both make this node succeed.
		        bool bIsValid = !(result == expected);
		        return (bIsValid ? EBTStatus.BT_SUCCESS : EBTStatus.BT_FAILURE);
		    }
		}
	}
	
	/// <summary>
	/// Succeeds only when IsHeroInMainCity returns exactly BT_SUCCESS; first alternative under Or
	/// node14.
	/// </summary>
	[GeneratedTypeMetaInfoAttribute]
	internal class Condition_bt_NormalRedBTree_node8 : Condition
	{
		public Condition_bt_NormalRedBTree_node8()
		{
		}
		
		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus result = ((RootAgent)pAgent).IsHeroInMainCity();
			EBTStatus expected = EBTStatus.BT_SUCCESS;
		    {
		        bool bIsValid = result == expected;
		        return (bIsValid ? EBTStatus.BT_SUCCESS : EBTStatus.BT_FAILURE);
		    }
		}
	}
	
	/// <summary>
	/// Calls IsTargetFarAwayFromBornPos with the fixed argument 15 and succeeds only on an exact
	/// BT_SUCCESS; second alternative under Or node14.
	/// </summary>
	[GeneratedTypeMetaInfoAttribute]
	internal class Condition_bt_NormalRedBTree_node9 : Condition
	{
		private int opl_p0;
		public Condition_bt_NormalRedBTree_node9()
		{
			opl_p0 = 15;
		}
		
		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus result = ((RootAgent)pAgent).IsTargetFarAwayFromBornPos((int)opl_p0);
			EBTStatus expected = EBTStatus.BT_SUCCESS;
		    {
		        bool bIsValid = result == expected;
		        return (bIsValid ? EBTStatus.BT_SUCCESS : EBTStatus.BT_FAILURE);
		    }
		}
	}

	/// <summary>
	/// Calls MoveForwordBornPos and passes its status on; reached only once And node18 has
	/// succeeded.
	/// </summary>
	[GeneratedTypeMetaInfoAttribute]
	internal class Action_bt_NormalRedBTree_node15 : Action
	{
		public Action_bt_NormalRedBTree_node15()
		{
			// BT_INVALID forces no preset outcome, so the agent method's own status, BT_RUNNING
			// included, is what the tree receives.
			m_resultOption = EBTStatus.BT_INVALID;
		}
		
		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus result = ((RootAgent)pAgent).MoveForwordBornPos();
			return result;
		}
	}

	/// <summary>
	/// Calls IsTargetInRange; failure ends node3 before CastBestSkill and moves the root Selector
	/// on to node4.
	/// </summary>
	[GeneratedTypeMetaInfoAttribute]
	internal class Action_bt_NormalRedBTree_node1 : Action
	{
		public Action_bt_NormalRedBTree_node1()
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
	/// Calls CastBestSkill and passes its status on as the second step of node3.
	/// </summary>
	[GeneratedTypeMetaInfoAttribute]
	internal class Action_bt_NormalRedBTree_node2 : Action
	{
		public Action_bt_NormalRedBTree_node2()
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
	/// Calls IsNotTargetInRange directly rather than negating IsTargetInRange; it gates the whole
	/// inner Selector node7.
	/// </summary>
	[GeneratedTypeMetaInfoAttribute]
	internal class Action_bt_NormalRedBTree_node5 : Action
	{
		public Action_bt_NormalRedBTree_node5()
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
	/// Uses InDayliInst's status as is, unlike node19: here BT_SUCCESS lets node16 go on to
	/// MoveToHero, and a BT_RUNNING result holds node16 on this step.
	/// </summary>
	[GeneratedTypeMetaInfoAttribute]
	internal class Action_bt_NormalRedBTree_node10 : Action
	{
		public Action_bt_NormalRedBTree_node10()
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
	/// Calls MoveToHero as the second step of node16.
	/// </summary>
	[GeneratedTypeMetaInfoAttribute]
	internal class Action_bt_NormalRedBTree_node6 : Action
	{
		public Action_bt_NormalRedBTree_node6()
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
	/// Calls IsTargetInVisionRange with 1 as a float; first step of node17.
	/// </summary>
	[GeneratedTypeMetaInfoAttribute]
	internal class Action_bt_NormalRedBTree_node12 : Action
	{
		private float method_p0;
		public Action_bt_NormalRedBTree_node12()
		{
			m_resultOption = EBTStatus.BT_INVALID;
			method_p0 = 1;
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus result = ((RootAgent)pAgent).IsTargetInVisionRange((float)method_p0);
			return result;
		}
	}

	/// <summary>
	/// Calls MoveToTarget after node12 succeeds.
	/// </summary>
	[GeneratedTypeMetaInfoAttribute]
	internal class Action_bt_NormalRedBTree_node13 : Action
	{
		public Action_bt_NormalRedBTree_node13()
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
	/// Same call as node12 but with 2, so node20 is only tried after node17 has failed.
	/// </summary>
	[GeneratedTypeMetaInfoAttribute]
	internal class Action_bt_NormalRedBTree_node21 : Action
	{
		private float method_p0;
		public Action_bt_NormalRedBTree_node21()
		{
			m_resultOption = EBTStatus.BT_INVALID;
			method_p0 = 2;
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus result = ((RootAgent)pAgent).IsTargetInVisionRange((float)method_p0);
			return result;
		}
	}

	/// <summary>
	/// Calls HeroIsFightting; node20 moves to the target only if this also succeeds.
	/// </summary>
	[GeneratedTypeMetaInfoAttribute]
	internal class Action_bt_NormalRedBTree_node22 : Action
	{
		public Action_bt_NormalRedBTree_node22()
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
	/// Calls TimeSinceLastBeAttackTimeCmp with 1 and 5.0; unlike the target variants used elsewhere
	/// it is not wrapped in a Condition, so its status passes through.
	/// </summary>
	[GeneratedTypeMetaInfoAttribute]
	internal class Action_bt_NormalRedBTree_node24 : Action
	{
		private int method_p0;
		private double method_p1;
		public Action_bt_NormalRedBTree_node24()
		{
			m_resultOption = EBTStatus.BT_INVALID;
			method_p0 = 1;
			method_p1 = 5.0;
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus result = ((RootAgent)pAgent).TimeSinceLastBeAttackTimeCmp((int)method_p0, (double)method_p1);
			return result;
		}
	}

	/// <summary>
	/// Calls MoveToTarget as the last of node20's four steps.
	/// </summary>
	[GeneratedTypeMetaInfoAttribute]
	internal class Action_bt_NormalRedBTree_node23 : Action
	{
		public Action_bt_NormalRedBTree_node23()
		{
			m_resultOption = EBTStatus.BT_INVALID;
		}
		
		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus result = ((RootAgent)pAgent).MoveToTarget();
			return result;
		}
	}

	
	public static class bt_NormalRedBTree
	{
		/// <summary>
		/// Fills the passed-in tree in place and returns true unconditionally; insertion order sets
		/// evaluation order in every composite, so children must stay in this sequence.
		/// </summary>
		public static bool build_behavior_tree(BehaviorTree bt)
		{
			bt.SetClassNameString("BehaviorTree");
			bt.SetId(-1);
			bt.SetName("NormalRedBTree");
			bt.IsFSM = false;

			// Root Selector: node11 (return to birth position), node3 (cast when in range), node4
			// (handle an out-of-range target); the first to succeed ends the pass.
			Selector node0 = new Selector();
			node0.SetClassNameString("Selector");
			node0.SetId(0);
			bt.AddChild(node0);

			Sequence node11 = new Sequence();
			node11.SetClassNameString("Sequence");
			node11.SetId(11);
			node0.AddChild(node11);

			// And node18 needs node19 and Or node14 to both succeed before node15 may move the
			// agent.
			And node18 = new And();
			node18.SetClassNameString("And");
			node18.SetId(18);
			node11.AddChild(node18);

			Condition_bt_NormalRedBTree_node19 node19 = new Condition_bt_NormalRedBTree_node19();
			node19.SetClassNameString("Condition");
			node19.SetId(19);
			node18.AddChild(node19);
			node18.SetHasEvents(node18.HasEvents() | node19.HasEvents()
			);

			// Or node14 succeeds if IsHeroInMainCity or the 15-distance check succeeds.
			Or node14 = new Or();
			node14.SetClassNameString("Or");
			node14.SetId(14);
			node18.AddChild(node14);

			Condition_bt_NormalRedBTree_node8 node8 = new Condition_bt_NormalRedBTree_node8();
			node8.SetClassNameString("Condition");
			node8.SetId(8);
			node14.AddChild(node8);
			node14.SetHasEvents(node14.HasEvents() | node8.HasEvents()
			);

			Condition_bt_NormalRedBTree_node9 node9 = new Condition_bt_NormalRedBTree_node9();
			node9.SetClassNameString("Condition");
			node9.SetId(9);
			node14.AddChild(node9);
			node14.SetHasEvents(node14.HasEvents() | node9.HasEvents()
			);

			node18.SetHasEvents(node18.HasEvents() | node14.HasEvents()
			);

			// node18 is folded into node11 only after the Or and its two conditions are attached,
			// so their flags are included.
			node11.SetHasEvents(node11.HasEvents() | node18.HasEvents()
			);

			Action_bt_NormalRedBTree_node15 node15 = new Action_bt_NormalRedBTree_node15();
			node15.SetClassNameString("Action");
			node15.SetId(15);
			node11.AddChild(node15);
			node11.SetHasEvents(node11.HasEvents() | node15.HasEvents()
			);

			node0.SetHasEvents(node0.HasEvents() | node11.HasEvents()
			);

			// In-range check followed by CastBestSkill.
			Sequence node3 = new Sequence();
			node3.SetClassNameString("Sequence");
			node3.SetId(3);
			node0.AddChild(node3);

			Action_bt_NormalRedBTree_node1 node1 = new Action_bt_NormalRedBTree_node1();
			node1.SetClassNameString("Action");
			node1.SetId(1);
			node3.AddChild(node1);
			node3.SetHasEvents(node3.HasEvents() | node1.HasEvents()
			);

			Action_bt_NormalRedBTree_node2 node2 = new Action_bt_NormalRedBTree_node2();
			node2.SetClassNameString("Action");
			node2.SetId(2);
			node3.AddChild(node2);
			node3.SetHasEvents(node3.HasEvents() | node2.HasEvents()
			);

			node0.SetHasEvents(node0.HasEvents() | node3.HasEvents()
			);

			// Out-of-range check followed by the inner Selector node7.
			Sequence node4 = new Sequence();
			node4.SetClassNameString("Sequence");
			node4.SetId(4);
			node0.AddChild(node4);

			Action_bt_NormalRedBTree_node5 node5 = new Action_bt_NormalRedBTree_node5();
			node5.SetClassNameString("Action");
			node5.SetId(5);
			node4.AddChild(node5);
			node4.SetHasEvents(node4.HasEvents() | node5.HasEvents()
			);

			// Inner Selector tries node16, node17 and node20 in that order and succeeds on the
			// first one that does.
			Selector node7 = new Selector();
			node7.SetClassNameString("Selector");
			node7.SetId(7);
			node4.AddChild(node7);

			Sequence node16 = new Sequence();
			node16.SetClassNameString("Sequence");
			node16.SetId(16);
			node7.AddChild(node16);

			Action_bt_NormalRedBTree_node10 node10 = new Action_bt_NormalRedBTree_node10();
			node10.SetClassNameString("Action");
			node10.SetId(10);
			node16.AddChild(node10);
			node16.SetHasEvents(node16.HasEvents() | node10.HasEvents()
			);

			Action_bt_NormalRedBTree_node6 node6 = new Action_bt_NormalRedBTree_node6();
			node6.SetClassNameString("Action");
			node6.SetId(6);
			node16.AddChild(node6);
			node16.SetHasEvents(node16.HasEvents() | node6.HasEvents()
			);

			node7.SetHasEvents(node7.HasEvents() | node16.HasEvents()
			);

			// Vision range 1, then MoveToTarget.
			Sequence node17 = new Sequence();
			node17.SetClassNameString("Sequence");
			node17.SetId(17);
			node7.AddChild(node17);

			Action_bt_NormalRedBTree_node12 node12 = new Action_bt_NormalRedBTree_node12();
			node12.SetClassNameString("Action");
			node12.SetId(12);
			node17.AddChild(node12);
			node17.SetHasEvents(node17.HasEvents() | node12.HasEvents()
			);

			Action_bt_NormalRedBTree_node13 node13 = new Action_bt_NormalRedBTree_node13();
			node13.SetClassNameString("Action");
			node13.SetId(13);
			node17.AddChild(node13);
			node17.SetHasEvents(node17.HasEvents() | node13.HasEvents()
			);

			node7.SetHasEvents(node7.HasEvents() | node17.HasEvents()
			);

			// Vision range 2, hero fighting, the time comparison, then MoveToTarget; every step
			// must succeed.
			Sequence node20 = new Sequence();
			node20.SetClassNameString("Sequence");
			node20.SetId(20);
			node7.AddChild(node20);

			Action_bt_NormalRedBTree_node21 node21 = new Action_bt_NormalRedBTree_node21();
			node21.SetClassNameString("Action");
			node21.SetId(21);
			node20.AddChild(node21);
			node20.SetHasEvents(node20.HasEvents() | node21.HasEvents()
			);

			Action_bt_NormalRedBTree_node22 node22 = new Action_bt_NormalRedBTree_node22();
			node22.SetClassNameString("Action");
			node22.SetId(22);
			node20.AddChild(node22);
			node20.SetHasEvents(node20.HasEvents() | node22.HasEvents()
			);

			Action_bt_NormalRedBTree_node24 node24 = new Action_bt_NormalRedBTree_node24();
			node24.SetClassNameString("Action");
			node24.SetId(24);
			node20.AddChild(node24);
			node20.SetHasEvents(node20.HasEvents() | node24.HasEvents()
			);

			Action_bt_NormalRedBTree_node23 node23 = new Action_bt_NormalRedBTree_node23();
			node23.SetClassNameString("Action");
			node23.SetId(23);
			node20.AddChild(node23);
			node20.SetHasEvents(node20.HasEvents() | node23.HasEvents()
			);

			node7.SetHasEvents(node7.HasEvents() | node20.HasEvents()
			);

			// node7's flag is folded into node4 only after all three inner Sequences have reported
			// into node7.
			node4.SetHasEvents(node4.HasEvents() | node7.HasEvents()
			);

			node0.SetHasEvents(node0.HasEvents() | node4.HasEvents()
			);

			// The root's accumulated flag is copied onto the tree last, once every branch is in
			// place.
			bt.SetHasEvents(bt.HasEvents() | node0.HasEvents()
			);

			return true;
		}
	}
}
