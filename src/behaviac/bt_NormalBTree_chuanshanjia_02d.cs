/*
 * Builds the behavior tree named NormalBTree_chuanshanjia_02d and defines the leaf nodes it uses.
 * Each leaf casts the agent to RootAgent and calls one of its methods with arguments fixed in the
 * constructor. build_behavior_tree links a root Selector to six Sequence branches, which it tries
 * in order. The first moves back toward the born position under a combined condition. The next
 * four are gated skill casts, plus one gated move toward the target. The last falls back to
 * following the hero or the target. Each node's HasEvents flag is ORed into its parent after the
 * child's own subtree is complete, so the root's flag is set if any descendant has events.
 */
using System;
namespace behaviac
{
	/// <summary>
	/// Condition that succeeds only when InDayliInst does not return BT_SUCCESS. Any other status,
	/// such as BT_FAILURE or BT_RUNNING, becomes BT_SUCCESS here, and BT_SUCCESS becomes
	/// BT_FAILURE. It is the first operand of the And at node 29.
	/// </summary>
	[GeneratedTypeMetaInfo()]
	internal class Condition_bt_NormalBTree_chuanshanjia_02d_node30 : Condition
	{
		public Condition_bt_NormalBTree_chuanshanjia_02d_node30()
		{
		}
		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			// pAgent must be a RootAgent, since any other Agent type makes this cast throw
			// InvalidCastException; the same holds for every node in this file.
			EBTStatus opr_l = ((RootAgent)pAgent).InDayliInst();
			EBTStatus opr_r = EBTStatus.BT_SUCCESS;
			bool opr_exp = opr_l != opr_r;
			return opr_exp ? EBTStatus.BT_SUCCESS : EBTStatus.BT_FAILURE;
		}
	}

	/// <summary>
	/// Condition that maps only BT_SUCCESS from IsHeroInMainCity to BT_SUCCESS, so a BT_RUNNING
	/// result counts as failure. It is one of the two operands of the Or at node 31.
	/// </summary>
	[GeneratedTypeMetaInfo()]
	internal class Condition_bt_NormalBTree_chuanshanjia_02d_node32 : Condition
	{
		public Condition_bt_NormalBTree_chuanshanjia_02d_node32()
		{
		}
		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus opr_l = ((RootAgent)pAgent).IsHeroInMainCity();
			EBTStatus opr_r = EBTStatus.BT_SUCCESS;
			bool opr_exp = opr_l == opr_r;
			return opr_exp ? EBTStatus.BT_SUCCESS : EBTStatus.BT_FAILURE;
		}
	}

	/// <summary>
	/// Condition that succeeds only when IsTargetFarAwayFromBornPos, called with opl_p0, returns
	/// BT_SUCCESS. It is the second operand of the Or at node 31.
	/// </summary>
	[GeneratedTypeMetaInfo()]
	internal class Condition_bt_NormalBTree_chuanshanjia_02d_node33 : Condition
	{
		/// <summary>
		/// Argument for IsTargetFarAwayFromBornPos, set once to 15 in the constructor and never
		/// changed, so every tick passes the same value.
		/// </summary>
		int opl_p0;
		public Condition_bt_NormalBTree_chuanshanjia_02d_node33()
		{
			opl_p0 = 15;
		}
		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus opr_l = ((RootAgent)pAgent).IsTargetFarAwayFromBornPos(opl_p0);
			EBTStatus opr_r = EBTStatus.BT_SUCCESS;
			bool opr_exp = opr_l == opr_r;
			return opr_exp ? EBTStatus.BT_SUCCESS : EBTStatus.BT_FAILURE;
		}
	}

	/// <summary>
	/// Last step of Sequence node 1: runs MoveForwordBornPos only after the And at node 29
	/// succeeded, and its returned status becomes the branch's status.
	/// </summary>
	[GeneratedTypeMetaInfo()]
	internal class Action_bt_NormalBTree_chuanshanjia_02d_node5 : Action
	{
		public Action_bt_NormalBTree_chuanshanjia_02d_node5()
		{
			// The result option stays BT_INVALID; the override below returns the agent method's
			// status as is.
			m_resultOption = EBTStatus.BT_INVALID;
		}
		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus result = ((RootAgent)pAgent).MoveForwordBornPos();
			return result;
		}
	}

	/// <summary>
	/// First step of Sequence node 12: ProbalityInRange is called with the fixed value 5000 on each
	/// tick, and the cast at node 18 runs only if it returns BT_SUCCESS.
	/// </summary>
	[GeneratedTypeMetaInfo()]
	internal class Action_bt_NormalBTree_chuanshanjia_02d_node17 : Action
	{
		int method_p0;
		public Action_bt_NormalBTree_chuanshanjia_02d_node17()
		{
			m_resultOption = EBTStatus.BT_INVALID;
			method_p0 = 5000;
		}
		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus result = ((RootAgent)pAgent).ProbalityInRange(method_p0);
			return result;
		}
	}

	/// <summary>
	/// Calls CastSkill with the argument 800203 after node 17 succeeds. Its status, including
	/// failure, becomes that of Sequence node 12, and a failure lets the root Selector move on to
	/// Sequence node 7.
	/// </summary>
	[GeneratedTypeMetaInfo()]
	internal class Action_bt_NormalBTree_chuanshanjia_02d_node18 : Action
	{
		int method_p0;
		public Action_bt_NormalBTree_chuanshanjia_02d_node18()
		{
			m_resultOption = EBTStatus.BT_INVALID;
			method_p0 = 800203;
		}
		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus result = ((RootAgent)pAgent).CastSkill(method_p0);
			return result;
		}
	}

	/// <summary>
	/// Range gate for Sequence node 7: calls IsTargetInSpecialRange with 2, 0 and 0. Node 11 and
	/// node 15 call the same method with (4, 2, 0) and (6, 4, 0).
	/// </summary>
	[GeneratedTypeMetaInfo()]
	internal class Action_bt_NormalBTree_chuanshanjia_02d_node8 : Action
	{
		double method_p0;
		double method_p1;
		int method_p2;
		public Action_bt_NormalBTree_chuanshanjia_02d_node8()
		{
			m_resultOption = EBTStatus.BT_INVALID;
			method_p0 = 2;
			method_p1 = 0;
			method_p2 = 0;
		}
		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus result = ((RootAgent)pAgent).IsTargetInSpecialRange(method_p0, method_p1, method_p2);
			return result;
		}
	}

	/// <summary>
	/// Calls CastSkill with the argument 800202 only after node 8 returned BT_SUCCESS, as the
	/// second step of Sequence node 7.
	/// </summary>
	[GeneratedTypeMetaInfo()]
	internal class Action_bt_NormalBTree_chuanshanjia_02d_node10 : Action
	{
		int method_p0;
		public Action_bt_NormalBTree_chuanshanjia_02d_node10()
		{
			m_resultOption = EBTStatus.BT_INVALID;
			method_p0 = 800202;
		}
		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus result = ((RootAgent)pAgent).CastSkill(method_p0);
			return result;
		}
	}

	/// <summary>
	/// Range gate for Sequence node 9, with the arguments 4, 2 and 0. Unlike the other two range
	/// gates, its sequence goes on to a move toward the target rather than a skill cast.
	/// </summary>
	[GeneratedTypeMetaInfo()]
	internal class Action_bt_NormalBTree_chuanshanjia_02d_node11 : Action
	{
		double method_p0;
		double method_p1;
		int method_p2;
		public Action_bt_NormalBTree_chuanshanjia_02d_node11()
		{
			m_resultOption = EBTStatus.BT_INVALID;
			method_p0 = 4;
			method_p1 = 2;
			method_p2 = 0;
		}
		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus result = ((RootAgent)pAgent).IsTargetInSpecialRange(method_p0, method_p1, method_p2);
			return result;
		}
	}

	/// <summary>
	/// MoveToTarget step of Sequence node 9. The same call also appears as node 25 and node 28 in
	/// the fallback branch, each as a separate instance.
	/// </summary>
	[GeneratedTypeMetaInfo()]
	internal class Action_bt_NormalBTree_chuanshanjia_02d_node13 : Action
	{
		public Action_bt_NormalBTree_chuanshanjia_02d_node13()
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
	/// Range gate for Sequence node 14, with the arguments 6, 4 and 0. On a given tick it is
	/// reached only after Sequences 1, 12, 7 and 9 have all failed.
	/// </summary>
	[GeneratedTypeMetaInfo()]
	internal class Action_bt_NormalBTree_chuanshanjia_02d_node15 : Action
	{
		double method_p0;
		double method_p1;
		int method_p2;
		public Action_bt_NormalBTree_chuanshanjia_02d_node15()
		{
			m_resultOption = EBTStatus.BT_INVALID;
			method_p0 = 6;
			method_p1 = 4;
			method_p2 = 0;
		}
		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus result = ((RootAgent)pAgent).IsTargetInSpecialRange(method_p0, method_p1, method_p2);
			return result;
		}
	}

	/// <summary>
	/// Calls CastSkill with the argument 800201 after node 15 succeeds; its status becomes that of
	/// Sequence node 14.
	/// </summary>
	[GeneratedTypeMetaInfo()]
	internal class Action_bt_NormalBTree_chuanshanjia_02d_node16 : Action
	{
		int method_p0;
		public Action_bt_NormalBTree_chuanshanjia_02d_node16()
		{
			m_resultOption = EBTStatus.BT_INVALID;
			method_p0 = 800201;
		}
		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus result = ((RootAgent)pAgent).CastSkill(method_p0);
			return result;
		}
	}

	/// <summary>
	/// Gate for the fallback Sequence node 19: the inner Selector at node 20 runs only when
	/// IsNotTargetInRange returns BT_SUCCESS.
	/// </summary>
	[GeneratedTypeMetaInfo()]
	internal class Action_bt_NormalBTree_chuanshanjia_02d_node2 : Action
	{
		public Action_bt_NormalBTree_chuanshanjia_02d_node2()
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
	/// Uses InDayliInst's status directly, the reverse of Condition node 30. Here BT_SUCCESS lets
	/// Sequence node 21 go on to MoveToHero, whereas node 30 needs a non-success status to allow
	/// the move back toward the born position.
	/// </summary>
	[GeneratedTypeMetaInfo()]
	internal class Action_bt_NormalBTree_chuanshanjia_02d_node22 : Action
	{
		public Action_bt_NormalBTree_chuanshanjia_02d_node22()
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
	/// Second step of Sequence node 21. When it succeeds, the Selector at node 20 stops and does
	/// not try Sequences 23 or 26.
	/// </summary>
	[GeneratedTypeMetaInfo()]
	internal class Action_bt_NormalBTree_chuanshanjia_02d_node6 : Action
	{
		public Action_bt_NormalBTree_chuanshanjia_02d_node6()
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
	/// Vision check for Sequence node 23, called with 1; node 3 calls the same method with 2 for
	/// Sequence node 26.
	/// </summary>
	[GeneratedTypeMetaInfo()]
	internal class Action_bt_NormalBTree_chuanshanjia_02d_node24 : Action
	{
		float method_p0;
		public Action_bt_NormalBTree_chuanshanjia_02d_node24()
		{
			m_resultOption = EBTStatus.BT_INVALID;
			method_p0 = 1;
		}
		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus result = ((RootAgent)pAgent).IsTargetInVisionRange(method_p0);
			return result;
		}
	}

	/// <summary>
	/// Moves to the target once node 24 has succeeded. A failure here lets the Selector at node 20
	/// fall through to Sequence node 26.
	/// </summary>
	[GeneratedTypeMetaInfo()]
	internal class Action_bt_NormalBTree_chuanshanjia_02d_node25 : Action
	{
		public Action_bt_NormalBTree_chuanshanjia_02d_node25()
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
	/// First check of Sequence node 26, calling IsTargetInVisionRange with 2. All four steps of
	/// node 26 must succeed in order before node 28 moves to the target.
	/// </summary>
	[GeneratedTypeMetaInfo()]
	internal class Action_bt_NormalBTree_chuanshanjia_02d_node3 : Action
	{
		float method_p0;
		public Action_bt_NormalBTree_chuanshanjia_02d_node3()
		{
			m_resultOption = EBTStatus.BT_INVALID;
			method_p0 = 2;
		}
		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus result = ((RootAgent)pAgent).IsTargetInVisionRange(method_p0);
			return result;
		}
	}

	/// <summary>
	/// Second step of Sequence node 26: HeroIsFightting must return BT_SUCCESS before the
	/// comparison at node 27 runs.
	/// </summary>
	[GeneratedTypeMetaInfo()]
	internal class Action_bt_NormalBTree_chuanshanjia_02d_node4 : Action
	{
		public Action_bt_NormalBTree_chuanshanjia_02d_node4()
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
	/// Calls TimeSinceLastBeAttackTimeCmp with the integer 1 and the double 5 fixed in the
	/// constructor; only BT_SUCCESS lets node 28 run.
	/// </summary>
	[GeneratedTypeMetaInfo()]
	internal class Action_bt_NormalBTree_chuanshanjia_02d_node27 : Action
	{
		int method_p0;
		double method_p1;
		public Action_bt_NormalBTree_chuanshanjia_02d_node27()
		{
			m_resultOption = EBTStatus.BT_INVALID;
			method_p0 = 1;
			method_p1 = 5;
		}
		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus result = ((RootAgent)pAgent).TimeSinceLastBeAttackTimeCmp(method_p0, method_p1);
			return result;
		}
	}

	/// <summary>
	/// Final MoveToTarget of the fallback. When it is reached, its status is what Sequence node 26,
	/// Selector node 20 and Sequence node 19 pass upward.
	/// </summary>
	[GeneratedTypeMetaInfo()]
	internal class Action_bt_NormalBTree_chuanshanjia_02d_node28 : Action
	{
		public Action_bt_NormalBTree_chuanshanjia_02d_node28()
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
/// Holds the single entry point that wires the node classes above into a tree.
/// </summary>
public static class bt_NormalBTree_chuanshanjia_02d
{
    /// <summary>
    /// Fills the supplied BehaviorTree in place and always returns true. Each block creates one
    /// node, sets its class name string and id, and attaches it to its parent. It then builds the
    /// node's children and ORs the node's HasEvents into the parent. Ids are not in tree order; for
    /// example, node 29 sits between node 1 and node 5.
    /// </summary>
    public static bool build_behavior_tree(behaviac.BehaviorTree bt)
    {
        // The tree takes id -1, which differs from every node id used below; those run from 0 to
        // 33.
        bt.SetClassNameString("BehaviorTree");
        bt.SetId(-1);
        bt.SetName("NormalBTree_chuanshanjia_02d");
        bt.IsFSM = false;
        // Root Selector: tries its six Sequence children in order on each tick and stops at the
        // first that does not fail, so earlier branches take priority. For example, if Sequence
        // 1's conditions hold, no skill branch runs that tick.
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
        // And node 29 succeeds only if node 30 and the Or at node 31 both succeed. For example,
        // InDayliInst returning BT_FAILURE together with IsHeroInMainCity returning BT_SUCCESS
        // allows MoveForwordBornPos.
        behaviac.And node29 = new behaviac.And();
        node29.SetClassNameString("And");
        node29.SetId(29);
        node1.AddChild(node29);
        {
        Condition_bt_NormalBTree_chuanshanjia_02d_node30 node30 = new Condition_bt_NormalBTree_chuanshanjia_02d_node30();
        node30.SetClassNameString("Condition");
        node30.SetId(30);
        node29.AddChild(node30);
        // Each child's HasEvents is ORed into its parent right after the child is attached. A
        // parent's own flag is ORed upward only after all its children are in, so a flag set deep
        // in the tree reaches the root.
        node29.SetHasEvents(node29.HasEvents() | node30.HasEvents());
        }
        {
        // Or node 31 succeeds if either node 32 or node 33 succeeds.
        behaviac.Or node31 = new behaviac.Or();
        node31.SetClassNameString("Or");
        node31.SetId(31);
        node29.AddChild(node31);
        {
        Condition_bt_NormalBTree_chuanshanjia_02d_node32 node32 = new Condition_bt_NormalBTree_chuanshanjia_02d_node32();
        node32.SetClassNameString("Condition");
        node32.SetId(32);
        node31.AddChild(node32);
        node31.SetHasEvents(node31.HasEvents() | node32.HasEvents());
        }
        {
        Condition_bt_NormalBTree_chuanshanjia_02d_node33 node33 = new Condition_bt_NormalBTree_chuanshanjia_02d_node33();
        node33.SetClassNameString("Condition");
        node33.SetId(33);
        node31.AddChild(node33);
        node31.SetHasEvents(node31.HasEvents() | node33.HasEvents());
        }
        // This runs after both Or operands have been folded into node 31, so node 29 sees node
        // 31's final flag; moving it above those blocks would drop their events.
        node29.SetHasEvents(node29.HasEvents() | node31.HasEvents());
        }
        node1.SetHasEvents(node1.HasEvents() | node29.HasEvents());
        }
        {
        Action_bt_NormalBTree_chuanshanjia_02d_node5 node5 = new Action_bt_NormalBTree_chuanshanjia_02d_node5();
        node5.SetClassNameString("Action");
        node5.SetId(5);
        node1.AddChild(node5);
        node1.SetHasEvents(node1.HasEvents() | node5.HasEvents());
        }
        node0.SetHasEvents(node0.HasEvents() | node1.HasEvents());
        }
        {
        // Second branch: a chance check that gates a skill cast.
        behaviac.Sequence node12 = new behaviac.Sequence();
        node12.SetClassNameString("Sequence");
        node12.SetId(12);
        node0.AddChild(node12);
        {
        Action_bt_NormalBTree_chuanshanjia_02d_node17 node17 = new Action_bt_NormalBTree_chuanshanjia_02d_node17();
        node17.SetClassNameString("Action");
        node17.SetId(17);
        node12.AddChild(node17);
        node12.SetHasEvents(node12.HasEvents() | node17.HasEvents());
        }
        {
        Action_bt_NormalBTree_chuanshanjia_02d_node18 node18 = new Action_bt_NormalBTree_chuanshanjia_02d_node18();
        node18.SetClassNameString("Action");
        node18.SetId(18);
        node12.AddChild(node18);
        node12.SetHasEvents(node12.HasEvents() | node18.HasEvents());
        }
        node0.SetHasEvents(node0.HasEvents() | node12.HasEvents());
        }
        {
        // The third, fourth and fifth branches each start with IsTargetInSpecialRange, using the
        // argument triples (2, 0, 0), (4, 2, 0) and (6, 4, 0), checked in that order.
        behaviac.Sequence node7 = new behaviac.Sequence();
        node7.SetClassNameString("Sequence");
        node7.SetId(7);
        node0.AddChild(node7);
        {
        Action_bt_NormalBTree_chuanshanjia_02d_node8 node8 = new Action_bt_NormalBTree_chuanshanjia_02d_node8();
        node8.SetClassNameString("Action");
        node8.SetId(8);
        node7.AddChild(node8);
        node7.SetHasEvents(node7.HasEvents() | node8.HasEvents());
        }
        {
        Action_bt_NormalBTree_chuanshanjia_02d_node10 node10 = new Action_bt_NormalBTree_chuanshanjia_02d_node10();
        node10.SetClassNameString("Action");
        node10.SetId(10);
        node7.AddChild(node10);
        node7.SetHasEvents(node7.HasEvents() | node10.HasEvents());
        }
        node0.SetHasEvents(node0.HasEvents() | node7.HasEvents());
        }
        {
        behaviac.Sequence node9 = new behaviac.Sequence();
        node9.SetClassNameString("Sequence");
        node9.SetId(9);
        node0.AddChild(node9);
        {
        Action_bt_NormalBTree_chuanshanjia_02d_node11 node11 = new Action_bt_NormalBTree_chuanshanjia_02d_node11();
        node11.SetClassNameString("Action");
        node11.SetId(11);
        node9.AddChild(node11);
        node9.SetHasEvents(node9.HasEvents() | node11.HasEvents());
        }
        {
        Action_bt_NormalBTree_chuanshanjia_02d_node13 node13 = new Action_bt_NormalBTree_chuanshanjia_02d_node13();
        node13.SetClassNameString("Action");
        node13.SetId(13);
        node9.AddChild(node13);
        node9.SetHasEvents(node9.HasEvents() | node13.HasEvents());
        }
        node0.SetHasEvents(node0.HasEvents() | node9.HasEvents());
        }
        {
        behaviac.Sequence node14 = new behaviac.Sequence();
        node14.SetClassNameString("Sequence");
        node14.SetId(14);
        node0.AddChild(node14);
        {
        Action_bt_NormalBTree_chuanshanjia_02d_node15 node15 = new Action_bt_NormalBTree_chuanshanjia_02d_node15();
        node15.SetClassNameString("Action");
        node15.SetId(15);
        node14.AddChild(node15);
        node14.SetHasEvents(node14.HasEvents() | node15.HasEvents());
        }
        {
        Action_bt_NormalBTree_chuanshanjia_02d_node16 node16 = new Action_bt_NormalBTree_chuanshanjia_02d_node16();
        node16.SetClassNameString("Action");
        node16.SetId(16);
        node14.AddChild(node16);
        node14.SetHasEvents(node14.HasEvents() | node16.HasEvents());
        }
        node0.SetHasEvents(node0.HasEvents() | node14.HasEvents());
        }
        {
        // Last branch: when IsNotTargetInRange succeeds, Selector 20 takes the first of three
        // moves that works. The first is MoveToHero during InDayliInst. The second is MoveToTarget
        // after IsTargetInVisionRange(1). The third is MoveToTarget after
        // IsTargetInVisionRange(2), provided HeroIsFightting and the attack-time comparison also
        // succeed.
        behaviac.Sequence node19 = new behaviac.Sequence();
        node19.SetClassNameString("Sequence");
        node19.SetId(19);
        node0.AddChild(node19);
        {
        Action_bt_NormalBTree_chuanshanjia_02d_node2 node2 = new Action_bt_NormalBTree_chuanshanjia_02d_node2();
        node2.SetClassNameString("Action");
        node2.SetId(2);
        node19.AddChild(node2);
        node19.SetHasEvents(node19.HasEvents() | node2.HasEvents());
        }
        {
        behaviac.Selector node20 = new behaviac.Selector();
        node20.SetClassNameString("Selector");
        node20.SetId(20);
        node19.AddChild(node20);
        {
        behaviac.Sequence node21 = new behaviac.Sequence();
        node21.SetClassNameString("Sequence");
        node21.SetId(21);
        node20.AddChild(node21);
        {
        Action_bt_NormalBTree_chuanshanjia_02d_node22 node22 = new Action_bt_NormalBTree_chuanshanjia_02d_node22();
        node22.SetClassNameString("Action");
        node22.SetId(22);
        node21.AddChild(node22);
        node21.SetHasEvents(node21.HasEvents() | node22.HasEvents());
        }
        {
        Action_bt_NormalBTree_chuanshanjia_02d_node6 node6 = new Action_bt_NormalBTree_chuanshanjia_02d_node6();
        node6.SetClassNameString("Action");
        node6.SetId(6);
        node21.AddChild(node6);
        node21.SetHasEvents(node21.HasEvents() | node6.HasEvents());
        }
        node20.SetHasEvents(node20.HasEvents() | node21.HasEvents());
        }
        {
        behaviac.Sequence node23 = new behaviac.Sequence();
        node23.SetClassNameString("Sequence");
        node23.SetId(23);
        node20.AddChild(node23);
        {
        Action_bt_NormalBTree_chuanshanjia_02d_node24 node24 = new Action_bt_NormalBTree_chuanshanjia_02d_node24();
        node24.SetClassNameString("Action");
        node24.SetId(24);
        node23.AddChild(node24);
        node23.SetHasEvents(node23.HasEvents() | node24.HasEvents());
        }
        {
        Action_bt_NormalBTree_chuanshanjia_02d_node25 node25 = new Action_bt_NormalBTree_chuanshanjia_02d_node25();
        node25.SetClassNameString("Action");
        node25.SetId(25);
        node23.AddChild(node25);
        node23.SetHasEvents(node23.HasEvents() | node25.HasEvents());
        }
        node20.SetHasEvents(node20.HasEvents() | node23.HasEvents());
        }
        {
        behaviac.Sequence node26 = new behaviac.Sequence();
        node26.SetClassNameString("Sequence");
        node26.SetId(26);
        node20.AddChild(node26);
        {
        Action_bt_NormalBTree_chuanshanjia_02d_node3 node3 = new Action_bt_NormalBTree_chuanshanjia_02d_node3();
        node3.SetClassNameString("Action");
        node3.SetId(3);
        node26.AddChild(node3);
        node26.SetHasEvents(node26.HasEvents() | node3.HasEvents());
        }
        {
        Action_bt_NormalBTree_chuanshanjia_02d_node4 node4 = new Action_bt_NormalBTree_chuanshanjia_02d_node4();
        node4.SetClassNameString("Action");
        node4.SetId(4);
        node26.AddChild(node4);
        node26.SetHasEvents(node26.HasEvents() | node4.HasEvents());
        }
        {
        Action_bt_NormalBTree_chuanshanjia_02d_node27 node27 = new Action_bt_NormalBTree_chuanshanjia_02d_node27();
        node27.SetClassNameString("Action");
        node27.SetId(27);
        node26.AddChild(node27);
        node26.SetHasEvents(node26.HasEvents() | node27.HasEvents());
        }
        {
        Action_bt_NormalBTree_chuanshanjia_02d_node28 node28 = new Action_bt_NormalBTree_chuanshanjia_02d_node28();
        node28.SetClassNameString("Action");
        node28.SetId(28);
        node26.AddChild(node28);
        node26.SetHasEvents(node26.HasEvents() | node28.HasEvents());
        }
        node20.SetHasEvents(node20.HasEvents() | node26.HasEvents());
        }
        node19.SetHasEvents(node19.HasEvents() | node20.HasEvents());
        }
        node0.SetHasEvents(node0.HasEvents() | node19.HasEvents());
        }
        // The tree's flag is taken from the root Selector only after the whole tree is built; the
        // method then reports success.
        bt.SetHasEvents(bt.HasEvents() | node0.HasEvents());
        return true;
    }
}
}
