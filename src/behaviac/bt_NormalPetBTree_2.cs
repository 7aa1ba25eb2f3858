/*
 * Builds the NormalPetBTree_2 behaviour tree in code and defines the leaf classes it instantiates.
 * build_behavior_tree creates a Selector root whose six children are tried in the order they are
 * added: a HeroPathFinding sequence, a TransferToHero sequence, a MoveToHero sequence guarded by
 * two distance conditions, a CastBestSkill sequence, a MoveToTarget sequence, and a final
 * MoveToHero leaf. Each leaf casts the agent to RootAgent and calls one method with fixed
 * constants. After each child is attached, its HasEvents flag is ORed into its parent, so the flag
 * climbs from the leaves up to the tree.
 */
namespace behaviac
{
	/// <summary>
	/// Action that returns HeroPathFinding's status unchanged. It is the first leaf of the root's
	/// first Sequence, so its failure moves the Selector on to the next branch.
	/// </summary>
	[behaviac.GeneratedTypeMetaInfo()]
	internal class Action_bt_NormalPetBTree_2_node3 : behaviac.Action
	{
		public Action_bt_NormalPetBTree_2_node3()
		{
			this.m_resultOption = behaviac.EBTStatus.BT_INVALID;
		}
		
		protected override behaviac.EBTStatus update_impl(behaviac.Agent pAgent, behaviac.EBTStatus childStatus)
		{
			behaviac.EBTStatus result = ((RootAgent)pAgent).HeroPathFinding();
			return result;
		}
	}
	
	[behaviac.GeneratedTypeMetaInfo()]
	internal class Action_bt_NormalPetBTree_2_node4 : behaviac.Action
	{
		public Action_bt_NormalPetBTree_2_node4()
		{
			this.m_resultOption = behaviac.EBTStatus.BT_INVALID;
		}
		
		protected override behaviac.EBTStatus update_impl(behaviac.Agent pAgent, behaviac.EBTStatus childStatus)
		{
			behaviac.EBTStatus result = ((RootAgent)pAgent).MoveToHero();
			return result;
		}
	}
	
	[behaviac.GeneratedTypeMetaInfo()]
	internal class Action_bt_NormalPetBTree_2_node6 : behaviac.Action
	{
		/// <summary>
		/// Threshold 15 for IsPetFarAwayFromPlayer in this Action, while node8 passes 2 to the same
		/// method as a Condition.
		/// </summary>
		private int method_p0;
		public Action_bt_NormalPetBTree_2_node6()
		{
			this.m_resultOption = behaviac.EBTStatus.BT_INVALID;
			method_p0 = 15;
		}
		
		protected override behaviac.EBTStatus update_impl(behaviac.Agent pAgent, behaviac.EBTStatus childStatus)
		{
			// As an Action this returns the method's status unchanged, so BT_RUNNING from
			// IsPetFarAwayFromPlayer keeps Sequence node5 waiting instead of failing.
			behaviac.EBTStatus result = ((RootAgent)pAgent).IsPetFarAwayFromPlayer(this.method_p0);
			return result;
		}
	}
	
	[behaviac.GeneratedTypeMetaInfo()]
	internal class Action_bt_NormalPetBTree_2_node7 : behaviac.Action
	{
		public Action_bt_NormalPetBTree_2_node7()
		{
			this.m_resultOption = behaviac.EBTStatus.BT_INVALID;
		}
		
		protected override behaviac.EBTStatus update_impl(behaviac.Agent pAgent, behaviac.EBTStatus childStatus)
		{
			behaviac.EBTStatus result = ((RootAgent)pAgent).TransferToHero();
			return result;
		}
	}
	
	/// <summary>
	/// Condition that reduces IsPetTargetFarawayFromHero(11) to success or failure. It is the first
	/// guard of Sequence node2, ahead of node8.
	/// </summary>
	[behaviac.GeneratedTypeMetaInfo()]
	internal class Condition_bt_NormalPetBTree_2_node39 : Condition
	{
		/// <summary>
		/// Stored as a double; the literal 11 converts implicitly.
		/// </summary>
		private double opl_p0 = 11;
		public Condition_bt_NormalPetBTree_2_node39()
		{
		}
		
		protected override behaviac.EBTStatus update_impl(behaviac.Agent pAgent, behaviac.EBTStatus childStatus)
		{
			bool result = (behaviac.EBTStatus.BT_SUCCESS == ((RootAgent)pAgent).IsPetTargetFarawayFromHero(this.opl_p0));
			// Example: BT_RUNNING from the method makes result false, so the node reports
			// BT_FAILURE. That ends Sequence node2 and sends the Selector on to node24.
			return result ? behaviac.EBTStatus.BT_SUCCESS : behaviac.EBTStatus.BT_FAILURE;
		}
	}
	
	[behaviac.GeneratedTypeMetaInfo()]
	internal class Condition_bt_NormalPetBTree_2_node8 : Condition
	{
		/// <summary>
		/// Distance argument 2 here, while the matching condition in NormalPetBTree_4 uses 4.
		/// </summary>
		private int opl_p0 = 2;
		public Condition_bt_NormalPetBTree_2_node8()
		{
		}
		
		protected override behaviac.EBTStatus update_impl(behaviac.Agent pAgent, behaviac.EBTStatus childStatus)
		{
			bool result = (behaviac.EBTStatus.BT_SUCCESS == ((RootAgent)pAgent).IsPetFarAwayFromPlayer(this.opl_p0));
			return result ? behaviac.EBTStatus.BT_SUCCESS : behaviac.EBTStatus.BT_FAILURE;
		}
	}
	
	[behaviac.GeneratedTypeMetaInfo()]
	internal class Action_bt_NormalPetBTree_2_node9 : behaviac.Action
	{
		public Action_bt_NormalPetBTree_2_node9()
		{
			this.m_resultOption = behaviac.EBTStatus.BT_INVALID;
		}
		
		protected override behaviac.EBTStatus update_impl(behaviac.Agent pAgent, behaviac.EBTStatus childStatus)
		{
			behaviac.EBTStatus result = ((RootAgent)pAgent).MoveToHero();
			return result;
		}
	}
	
	[behaviac.GeneratedTypeMetaInfo()]
	internal class Action_bt_NormalPetBTree_2_node32 : behaviac.Action
	{
		public Action_bt_NormalPetBTree_2_node32()
		{
			this.m_resultOption = behaviac.EBTStatus.BT_INVALID;
		}
		
		protected override behaviac.EBTStatus update_impl(behaviac.Agent pAgent, behaviac.EBTStatus childStatus)
		{
			// IsTargetInRange opens Sequence node24. If it does not succeed, neither Or node28 nor
			// CastBestSkill is evaluated on that tick.
			behaviac.EBTStatus result = ((RootAgent)pAgent).IsTargetInRange();
			return result;
		}
	}
	
	/// <summary>
	/// One of the two children of Or node28; together with node35 it decides whether node24 reaches
	/// CastBestSkill.
	/// </summary>
	[behaviac.GeneratedTypeMetaInfo()]
	internal class Condition_bt_NormalPetBTree_2_node34 : Condition
	{
		private int opl_p0 = 1;
		private double opl_p1 = 5;
		public Condition_bt_NormalPetBTree_2_node34()
		{
		}
		
		protected override behaviac.EBTStatus update_impl(behaviac.Agent pAgent, behaviac.EBTStatus childStatus)
		{
			// Arguments 1 and 5 go, int then double, to TargetTimeSinceLastBeAttackTimeCmp. Only a
			// BT_SUCCESS result lets this node succeed.
			bool result = (behaviac.EBTStatus.BT_SUCCESS == ((RootAgent)pAgent).TargetTimeSinceLastBeAttackTimeCmp(this.opl_p0, this.opl_p1));
			return result ? behaviac.EBTStatus.BT_SUCCESS : behaviac.EBTStatus.BT_FAILURE;
		}
	}
	
	/// <summary>
	/// Uses the same constants as node34 but calls TargetTimeSinceLastAttackTimeCmp, so the Or
	/// passes when either timing check succeeds.
	/// </summary>
	[behaviac.GeneratedTypeMetaInfo()]
	internal class Condition_bt_NormalPetBTree_2_node35 : Condition
	{
		private int opl_p0 = 1;
		private double opl_p1 = 5;
		public Condition_bt_NormalPetBTree_2_node35()
		{
		}
		
		protected override behaviac.EBTStatus update_impl(behaviac.Agent pAgent, behaviac.EBTStatus childStatus)
		{
			bool result = (behaviac.EBTStatus.BT_SUCCESS == ((RootAgent)pAgent).TargetTimeSinceLastAttackTimeCmp(this.opl_p0, this.opl_p1));
			return result ? behaviac.EBTStatus.BT_SUCCESS : behaviac.EBTStatus.BT_FAILURE;
		}
	}
	
	[behaviac.GeneratedTypeMetaInfo()]
	internal class Action_bt_NormalPetBTree_2_node33 : behaviac.Action
	{
		public Action_bt_NormalPetBTree_2_node33()
		{
			this.m_resultOption = behaviac.EBTStatus.BT_INVALID;
		}
		
		protected override behaviac.EBTStatus update_impl(behaviac.Agent pAgent, behaviac.EBTStatus childStatus)
		{
			behaviac.EBTStatus result = ((RootAgent)pAgent).CastBestSkill();
			return result;
		}
	}
	
	[behaviac.GeneratedTypeMetaInfo()]
	internal class Action_bt_NormalPetBTree_2_node29 : behaviac.Action
	{
		/// <summary>
		/// The float 2 is passed to IsTargetInVisionRange. It opens Sequence node25, so a
		/// non-success status here keeps node30's MoveToTarget from running on that tick.
		/// </summary>
		private float method_p0;
		public Action_bt_NormalPetBTree_2_node29()
		{
			this.m_resultOption = behaviac.EBTStatus.BT_INVALID;
			method_p0 = 2;
		}
		
		protected override behaviac.EBTStatus update_impl(behaviac.Agent pAgent, behaviac.EBTStatus childStatus)
		{
			behaviac.EBTStatus result = ((RootAgent)pAgent).IsTargetInVisionRange(this.method_p0);
			return result;
		}
	}
	
	/// <summary>
	/// node36 and node37 repeat node34 and node35 for Or node31, as separate classes with their own
	/// fields.
	/// </summary>
	[behaviac.GeneratedTypeMetaInfo()]
	internal class Condition_bt_NormalPetBTree_2_node36 : Condition
	{
		private int opl_p0 = 1;
		private double opl_p1 = 5;
		public Condition_bt_NormalPetBTree_2_node36()
		{
		}
		
		protected override behaviac.EBTStatus update_impl(behaviac.Agent pAgent, behaviac.EBTStatus childStatus)
		{
			bool result = (behaviac.EBTStatus.BT_SUCCESS == ((RootAgent)pAgent).TargetTimeSinceLastBeAttackTimeCmp(this.opl_p0, this.opl_p1));
			return result ? behaviac.EBTStatus.BT_SUCCESS : behaviac.EBTStatus.BT_FAILURE;
		}
	}
	
	[behaviac.GeneratedTypeMetaInfo()]
	internal class Condition_bt_NormalPetBTree_2_node37 : Condition
	{
		private int opl_p0 = 1;
		private double opl_p1 = 5;
		public Condition_bt_NormalPetBTree_2_node37()
		{
		}
		
		protected override behaviac.EBTStatus update_impl(behaviac.Agent pAgent, behaviac.EBTStatus childStatus)
		{
			bool result = (behaviac.EBTStatus.BT_SUCCESS == ((RootAgent)pAgent).TargetTimeSinceLastAttackTimeCmp(this.opl_p0, this.opl_p1));
			return result ? behaviac.EBTStatus.BT_SUCCESS : behaviac.EBTStatus.BT_FAILURE;
		}
	}
	
	[behaviac.GeneratedTypeMetaInfo()]
	internal class Action_bt_NormalPetBTree_2_node30 : behaviac.Action
	{
		public Action_bt_NormalPetBTree_2_node30()
		{
			this.m_resultOption = behaviac.EBTStatus.BT_INVALID;
		}
		
		protected override behaviac.EBTStatus update_impl(behaviac.Agent pAgent, behaviac.EBTStatus childStatus)
		{
			// MoveToTarget's status passes through, so BT_RUNNING here makes node25 and the root
			// Selector report running too.
			behaviac.EBTStatus result = ((RootAgent)pAgent).MoveToTarget();
			return result;
		}
	}
	
	/// <summary>
	/// Last child of the root Selector. It is reached only when every earlier branch fails, and
	/// then MoveToHero's status becomes the Selector's result.
	/// </summary>
	[behaviac.GeneratedTypeMetaInfo()]
	internal class Action_bt_NormalPetBTree_2_node19 : behaviac.Action
	{
		public Action_bt_NormalPetBTree_2_node19()
		{
			this.m_resultOption = behaviac.EBTStatus.BT_INVALID;
		}
		
		protected override behaviac.EBTStatus update_impl(behaviac.Agent pAgent, behaviac.EBTStatus childStatus)
		{
			behaviac.EBTStatus result = ((RootAgent)pAgent).MoveToHero();
			return result;
		}
	}
	public static class bt_NormalPetBTree_2
	{
		/// <summary>
		/// Wires the tree into bt and returns true on its only path.
		/// </summary>
		public static bool build_behavior_tree(behaviac.BehaviorTree bt)
		{
			bt.SetClassNameString("BehaviorTree");
			// The tree itself uses id -1, while each node gets the number from its class name. Ids
			// do not set evaluation order; the AddChild calls do.
			bt.SetId(-1);
			bt.SetName("NormalPetBTree_2");
			bt.IsFSM = false;
			// Root Selector: on each tick it runs its children in insertion order and stops at the
			// first one that does not fail.
			behaviac.Selector node0 = new behaviac.Selector();
			node0.SetClassNameString("Selector");
			node0.SetId(0);
			bt.AddChild(node0);
		
			behaviac.Sequence node1 = new behaviac.Sequence();
			node1.SetClassNameString("Sequence");
			node1.SetId(1);
			node0.AddChild(node1);

			{
				Action_bt_NormalPetBTree_2_node3 node3 = new Action_bt_NormalPetBTree_2_node3();
				node3.SetClassNameString("Action");
				node3.SetId(3);
				node1.AddChild(node3);
				// ORs node3's HasEvents into node1 right after attaching it, so node1's flag is
				// complete before node0 reads it below.
				node1.SetHasEvents(node1.HasEvents() | node3.HasEvents());
			}
		
			{
				Action_bt_NormalPetBTree_2_node4 node4 = new Action_bt_NormalPetBTree_2_node4();
				node4.SetClassNameString("Action");
				node4.SetId(4);
				node1.AddChild(node4);
				node1.SetHasEvents(node1.HasEvents() | node4.HasEvents());
			}
			// Propagation to node0 must come after all of node1's children are added. If done
			// earlier, a flag set by node4 would never reach the root.
			node0.SetHasEvents(node0.HasEvents() | node1.HasEvents());
		
			behaviac.Sequence node5 = new behaviac.Sequence();
			node5.SetClassNameString("Sequence");
			node5.SetId(5);
			node0.AddChild(node5);

			{
				Action_bt_NormalPetBTree_2_node6 node6 = new Action_bt_NormalPetBTree_2_node6();
				node6.SetClassNameString("Action");
				node6.SetId(6);
				node5.AddChild(node6);
				node5.SetHasEvents(node5.HasEvents() | node6.HasEvents());
			}
		
			{
				// TransferToHero runs only after node6 succeeds, as the second step of Sequence
				// node5.
				Action_bt_NormalPetBTree_2_node7 node7 = new Action_bt_NormalPetBTree_2_node7();
				node7.SetClassNameString("Action");
				node7.SetId(7);
				node5.AddChild(node7);
				node5.SetHasEvents(node5.HasEvents() | node7.HasEvents());
			}
			node0.SetHasEvents(node0.HasEvents() | node5.HasEvents());
		
			// Third branch, added after node5 even though its id is 2.
			behaviac.Sequence node2 = new behaviac.Sequence();
			node2.SetClassNameString("Sequence");
			node2.SetId(2);
			node0.AddChild(node2);
			
			{
				Condition_bt_NormalPetBTree_2_node39 node39 = new Condition_bt_NormalPetBTree_2_node39();
				node39.SetClassNameString("Condition");
				node39.SetId(39);
				node2.AddChild(node39);
				node2.SetHasEvents(node2.HasEvents() | node39.HasEvents());
			}

			{
				Condition_bt_NormalPetBTree_2_node8 node8 = new Condition_bt_NormalPetBTree_2_node8();
				node8.SetClassNameString("Condition");
				node8.SetId(8);
				node2.AddChild(node8);
				// node2 reaches MoveToHero only when both node39 and node8 report BT_SUCCESS.
				node2.SetHasEvents(node2.HasEvents() | node8.HasEvents());
			}

			{
				Action_bt_NormalPetBTree_2_node9 node9 = new Action_bt_NormalPetBTree_2_node9();
				node9.SetClassNameString("Action");
				node9.SetId(9);
				node2.AddChild(node9);
				node2.SetHasEvents(node2.HasEvents() | node9.HasEvents());
			}
			node0.SetHasEvents(node0.HasEvents() | node2.HasEvents());
		
			behaviac.Sequence node24 = new behaviac.Sequence();
			node24.SetClassNameString("Sequence");
			node24.SetId(24);
			node0.AddChild(node24);
			
			{
				Action_bt_NormalPetBTree_2_node32 node32 = new Action_bt_NormalPetBTree_2_node32();
				node32.SetClassNameString("Action");
				node32.SetId(32);
				node24.AddChild(node32);
				node24.SetHasEvents(node24.HasEvents() | node32.HasEvents());
			}
		
			// Or node28 sits between the range check and the skill cast. It succeeds when either
			// timing condition succeeds and fails only when both fail.
			behaviac.Or node28 = new behaviac.Or();
			node28.SetClassNameString("Or");
			node28.SetId(28);
			node24.AddChild(node28);

			{
				Condition_bt_NormalPetBTree_2_node34 node34 = new Condition_bt_NormalPetBTree_2_node34();
				node34.SetClassNameString("Condition");
				node34.SetId(34);
				node28.AddChild(node34);
				node28.SetHasEvents(node28.HasEvents() | node34.HasEvents());
			}

			{
				Condition_bt_NormalPetBTree_2_node35 node35 = new Condition_bt_NormalPetBTree_2_node35();
				node35.SetClassNameString("Condition");
				node35.SetId(35);
				node28.AddChild(node35);
				node28.SetHasEvents(node28.HasEvents() | node35.HasEvents());
			}
			// node28's flag is merged into node24 only after both conditions are attached,
			// following the same child-before-parent rule.
			node24.SetHasEvents(node24.HasEvents() | node28.HasEvents());

			{
				Action_bt_NormalPetBTree_2_node33 node33 = new Action_bt_NormalPetBTree_2_node33();
				node33.SetClassNameString("Action");
				node33.SetId(33);
				node24.AddChild(node33);
				node24.SetHasEvents(node24.HasEvents() | node33.HasEvents());
			}
			node0.SetHasEvents(node0.HasEvents() | node24.HasEvents());
		
			behaviac.Sequence node25 = new behaviac.Sequence();
			node25.SetClassNameString("Sequence");
			node25.SetId(25);
			node0.AddChild(node25);
			
			{
				Action_bt_NormalPetBTree_2_node29 node29 = new Action_bt_NormalPetBTree_2_node29();
				node29.SetClassNameString("Action");
				node29.SetId(29);
				node25.AddChild(node29);
				node25.SetHasEvents(node25.HasEvents() | node29.HasEvents());
			}
		
			// Or node31 guards MoveToTarget in node25 the same way node28 guards CastBestSkill.
			behaviac.Or node31 = new behaviac.Or();
			node31.SetClassNameString("Or");
			node31.SetId(31);
			node25.AddChild(node31);

			{
				Condition_bt_NormalPetBTree_2_node36 node36 = new Condition_bt_NormalPetBTree_2_node36();
				node36.SetClassNameString("Condition");
				node36.SetId(36);
				node31.AddChild(node36);
				node31.SetHasEvents(node31.HasEvents() | node36.HasEvents());
			}

			{
				Condition_bt_NormalPetBTree_2_node37 node37 = new Condition_bt_NormalPetBTree_2_node37();
				node37.SetClassNameString("Condition");
				node37.SetId(37);
				node31.AddChild(node37);
				node31.SetHasEvents(node31.HasEvents() | node37.HasEvents());
			}
			node25.SetHasEvents(node25.HasEvents() | node31.HasEvents());

			{
				Action_bt_NormalPetBTree_2_node30 node30 = new Action_bt_NormalPetBTree_2_node30();
				node30.SetClassNameString("Action");
				node30.SetId(30);
				node25.AddChild(node30);
				node25.SetHasEvents(node25.HasEvents() | node30.HasEvents());
			}
			node0.SetHasEvents(node0.HasEvents() | node25.HasEvents());

			{
				Action_bt_NormalPetBTree_2_node19 node19 = new Action_bt_NormalPetBTree_2_node19();
				node19.SetClassNameString("Action");
				node19.SetId(19);
				node0.AddChild(node19);
				node0.SetHasEvents(node0.HasEvents() | node19.HasEvents());
			}
			// The root's accumulated HasEvents reaches the tree last, which depends on every
			// subtree having been merged into node0 first.
			bt.SetHasEvents(bt.HasEvents() | node0.HasEvents());

			return true;
		}
	}
}
