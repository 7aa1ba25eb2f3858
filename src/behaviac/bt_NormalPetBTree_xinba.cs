/*
 * Builds the pet behavior tree named NormalPetBTree_xinba and defines the leaf nodes it uses; each
 * leaf wraps one call on the agent cast to RootAgent. Condition leaves reduce the call's status to
 * plain success or failure, while Action leaves hand the call's status up unchanged.
 * build_behavior_tree hangs five Sequences and a bare MoveToHero action under one root Selector,
 * and tries them in the order they are added, so an earlier branch wins whenever it succeeds. Each
 * node's event flag is ORed into its parent once that node's own children are attached.
 */
using System;
using UnityEngine;
using behaviac;

namespace behaviac
{
	/// <summary>
	/// Asks IsPetFarAwayFromPlayer with the fixed argument 3 and succeeds only when that call
	/// returns BT_SUCCESS, so a failure here stops Sequence node2 before MoveToHero runs.
	/// </summary>
	[GeneratedTypeMetaInfoAttribute]
	internal class Condition_bt_NormalPetBTree_xinba_node8 : Condition
	{
		private int opl_p0;
		public Condition_bt_NormalPetBTree_xinba_node8()
		{
			opl_p0 = 3;
		}
		
		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus result = ((RootAgent)pAgent).IsPetFarAwayFromPlayer((int)opl_p0);
			EBTStatus expected = EBTStatus.BT_SUCCESS;
		    {
		        // Only an exact BT_SUCCESS counts, so a BT_RUNNING or BT_FAILURE from the call
		        // both come out as BT_FAILURE; this node never reports running.
		        bool bIsValid = result == expected;
		        return (bIsValid ? EBTStatus.BT_SUCCESS : EBTStatus.BT_FAILURE);
		    }
		}
	}

	/// <summary>
	/// Calls MoveToHero and reports its status as is; it is the last step of node2 and so only runs
	/// after node39 and node8 have both succeeded.
	/// </summary>
	[GeneratedTypeMetaInfoAttribute]
	internal class Action_bt_NormalPetBTree_xinba_node9 : Action
	{
		public Action_bt_NormalPetBTree_xinba_node9()
		{
			// With BT_INVALID as the result option no fixed outcome is forced, so whatever status
			// the agent method returns, BT_RUNNING included, is what the tree sees.
			m_resultOption = EBTStatus.BT_INVALID;
		}
		
		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus result = ((RootAgent)pAgent).MoveToHero();
			return result;
		}
	}

	/// <summary>
	/// Calls Targethasbuff with a fixed id and passes the status on; as the first child of node5 it
	/// decides whether the range check and skill cast are tried at all.
	/// </summary>
	[GeneratedTypeMetaInfoAttribute]
	internal class Action_bt_NormalPetBTree_xinba_node14 : Action
	{
		private int method_p0;
		public Action_bt_NormalPetBTree_xinba_node14()
		{
			m_resultOption = EBTStatus.BT_INVALID;
			method_p0 = 30620102;
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus result = ((RootAgent)pAgent).Targethasbuff((int)method_p0);
			return result;
		}
	}

	/// <summary>
	/// Calls IsTargetInSpecialRange with the fixed arguments 3, 0 and 0, given as double, double,
	/// int in that order; failure stops node5 before CastSkill.
	/// </summary>
	[GeneratedTypeMetaInfoAttribute]
	internal class Action_bt_NormalPetBTree_xinba_node6 : Action
	{
		private double method_p0;
		private double method_p1;
		private int method_p2;
		public Action_bt_NormalPetBTree_xinba_node6()
		{
			m_resultOption = EBTStatus.BT_INVALID;
			method_p0 = 3;
			method_p1 = 0;
			method_p2 = 0;
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus result = ((RootAgent)pAgent).IsTargetInSpecialRange((double)method_p0, (double)method_p1, (int)method_p2);
			return result;
		}
	}

	/// <summary>
	/// Calls CastSkill with a fixed id; it runs only once node14 and node6 have both succeeded in
	/// the same pass of node5.
	/// </summary>
	[GeneratedTypeMetaInfoAttribute]
	internal class Action_bt_NormalPetBTree_xinba_node12 : Action
	{
		private int method_p0;
		public Action_bt_NormalPetBTree_xinba_node12()
		{
			m_resultOption = EBTStatus.BT_INVALID;
			method_p0 = 306202;
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus result = ((RootAgent)pAgent).CastSkill((int)method_p0);
			return result;
		}
	}

	/// <summary>
	/// Calls IsTargetInRange; as the first child of node24 it gates the recent-combat check and
	/// CastBestSkill.
	/// </summary>
	[GeneratedTypeMetaInfoAttribute]
	internal class Action_bt_NormalPetBTree_xinba_node32 : Action
	{
		public Action_bt_NormalPetBTree_xinba_node32()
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
	/// Calls TargetTimeSinceLastBeAttackTimeCmp with 1 and 5 and succeeds only on an exact
	/// BT_SUCCESS; first child of Or node28.
	/// </summary>
	[GeneratedTypeMetaInfoAttribute]
	internal class Condition_bt_NormalPetBTree_xinba_node34 : Condition
	{
		private int opl_p0;
		private double opl_p1;
		public Condition_bt_NormalPetBTree_xinba_node34()
		{
			opl_p0 = 1;
			opl_p1 = 5;
		}
		
		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus result = ((RootAgent)pAgent).TargetTimeSinceLastBeAttackTimeCmp((int)opl_p0, (double)opl_p1);
			EBTStatus expected = EBTStatus.BT_SUCCESS;
		    {
		        bool bIsValid = result == expected;
		        return (bIsValid ? EBTStatus.BT_SUCCESS : EBTStatus.BT_FAILURE);
		    }
		}
	}

	/// <summary>
	/// Same pattern as node34 but on TargetTimeSinceLastAttackTimeCmp with 1 and 5; Or node28
	/// succeeds if either this or node34 succeeds.
	/// </summary>
	[GeneratedTypeMetaInfoAttribute]
	internal class Condition_bt_NormalPetBTree_xinba_node35 : Condition
	{
		private int opl_p0;
		private double opl_p1;
		public Condition_bt_NormalPetBTree_xinba_node35()
		{
			opl_p0 = 1;
			opl_p1 = 5;
		}
		
		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus result = ((RootAgent)pAgent).TargetTimeSinceLastAttackTimeCmp((int)opl_p0, (double)opl_p1);
			EBTStatus expected = EBTStatus.BT_SUCCESS;
		    {
		        bool bIsValid = result == expected;
		        return (bIsValid ? EBTStatus.BT_SUCCESS : EBTStatus.BT_FAILURE);
		    }
		}
	}

	/// <summary>
	/// Calls CastBestSkill and passes its status on; reached only when the target is in range and
	/// one of the two time comparisons under node28 held.
	/// </summary>
	[GeneratedTypeMetaInfoAttribute]
	internal class Action_bt_NormalPetBTree_xinba_node33 : Action
	{
		public Action_bt_NormalPetBTree_xinba_node33()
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
	/// Calls IsTargetInVisionRange with 1 as a float; as the first child of node25 it gates the
	/// chase branch.
	/// </summary>
	[GeneratedTypeMetaInfoAttribute]
	internal class Action_bt_NormalPetBTree_xinba_node29 : Action
	{
		private float method_p0;
		public Action_bt_NormalPetBTree_xinba_node29()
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
	/// Identical call and arguments to node34, but a separate class because every node in the tree
	/// gets its own type matching its id; this one sits under Or node31.
	/// </summary>
	[GeneratedTypeMetaInfoAttribute]
	internal class Condition_bt_NormalPetBTree_xinba_node36 : Condition
	{
		private int opl_p0;
		private double opl_p1;
		public Condition_bt_NormalPetBTree_xinba_node36()
		{
			opl_p0 = 1;
			opl_p1 = 5;
		}
		
		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus result = ((RootAgent)pAgent).TargetTimeSinceLastBeAttackTimeCmp((int)opl_p0, (double)opl_p1);
			EBTStatus expected = EBTStatus.BT_SUCCESS;
		    {
		        bool bIsValid = result == expected;
		        return (bIsValid ? EBTStatus.BT_SUCCESS : EBTStatus.BT_FAILURE);
		    }
		}
	}

	/// <summary>
	/// Mirrors node35 for Or node31: TargetTimeSinceLastAttackTimeCmp with 1 and 5.
	/// </summary>
	[GeneratedTypeMetaInfoAttribute]
	internal class Condition_bt_NormalPetBTree_xinba_node37 : Condition
	{
		private int opl_p0;
		private double opl_p1;
		public Condition_bt_NormalPetBTree_xinba_node37()
		{
			opl_p0 = 1;
			opl_p1 = 5;
		}
		
		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus result = ((RootAgent)pAgent).TargetTimeSinceLastAttackTimeCmp((int)opl_p0, (double)opl_p1);
			EBTStatus expected = EBTStatus.BT_SUCCESS;
		    {
		        bool bIsValid = result == expected;
		        return (bIsValid ? EBTStatus.BT_SUCCESS : EBTStatus.BT_FAILURE);
		    }
		}
	}

	/// <summary>
	/// Calls MoveToTarget as the last step of node25, after the vision check and Or node31 both
	/// succeed.
	/// </summary>
	[GeneratedTypeMetaInfoAttribute]
	internal class Action_bt_NormalPetBTree_xinba_node30 : Action
	{
		public Action_bt_NormalPetBTree_xinba_node30()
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
	/// Calls MoveToHero as the root Selector's last child, so it is the fallback when all five
	/// Sequences before it fail.
	/// </summary>
	[GeneratedTypeMetaInfoAttribute]
	internal class Action_bt_NormalPetBTree_xinba_node19 : Action
	{
		public Action_bt_NormalPetBTree_xinba_node19()
		{
			m_resultOption = EBTStatus.BT_INVALID;
		}
		
		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus result = ((RootAgent)pAgent).MoveToHero();
			return result;
		}
	}

	
	public static class bt_NormalPetBTree_xinba
	{
		/// <summary>
		/// Fills the passed-in tree in place and returns true unconditionally; children must be
		/// added in this order because the Selector and Sequences evaluate them in insertion order.
		/// </summary>
		public static bool build_behavior_tree(BehaviorTree bt)
		{
			bt.SetClassNameString("BehaviorTree");
			// The tree itself takes id -1; every node below gets the number that its class name
			// ends in.
			bt.SetId(-1);
			bt.SetName("NormalPetBTree_xinba");
			bt.IsFSM = false;

			// Root Selector: node1, then node2 (follow hero when far), node5 (buff-gated skill),
			// node24 (attack), node25 (chase) and finally node19, the first success ending the
			// pass.
			Selector node0 = new Selector();
			node0.SetClassNameString("Selector");
			node0.SetId(0);
			bt.AddChild(node0);

			Sequence node1 = new Sequence();
			node1.SetClassNameString("Sequence");
			node1.SetId(1);
			node0.AddChild(node1);

			Action_bt_NormalPetBTree_xinba_node3 node3 = new Action_bt_NormalPetBTree_xinba_node3();
			node3.SetClassNameString("Action");
			node3.SetId(3);
			node1.AddChild(node3);
			// Each child's event flag is ORed into its parent right after it is added, so a parent
			// ends up flagged if any descendant is.
			node1.SetHasEvents(node1.HasEvents() | node3.HasEvents()
			);

			Action_bt_NormalPetBTree_xinba_node4 node4 = new Action_bt_NormalPetBTree_xinba_node4();
			node4.SetClassNameString("Action");
			node4.SetId(4);
			node1.AddChild(node4);
			node1.SetHasEvents(node1.HasEvents() | node4.HasEvents()
			);

			// Folded into node0 only after node3 and node4 are attached; doing it earlier would
			// miss their flags.
			node0.SetHasEvents(node0.HasEvents() | node1.HasEvents()
			);

			// Runs node39, then the distance check node8, then MoveToHero; any failing condition
			// hands control to node5.
			Sequence node2 = new Sequence();
			node2.SetClassNameString("Sequence");
			node2.SetId(2);
			node0.AddChild(node2);

			Condition_bt_NormalPetBTree_xinba_node39 node39 = new Condition_bt_NormalPetBTree_xinba_node39();
			node39.SetClassNameString("Condition");
			node39.SetId(39);
			node2.AddChild(node39);
			node2.SetHasEvents(node2.HasEvents() | node39.HasEvents()
			);

			Condition_bt_NormalPetBTree_xinba_node8 node8 = new Condition_bt_NormalPetBTree_xinba_node8();
			node8.SetClassNameString("Condition");
			node8.SetId(8);
			node2.AddChild(node8);
			node2.SetHasEvents(node2.HasEvents() | node8.HasEvents()
			);

			Action_bt_NormalPetBTree_xinba_node9 node9 = new Action_bt_NormalPetBTree_xinba_node9();
			node9.SetClassNameString("Action");
			node9.SetId(9);
			node2.AddChild(node9);
			node2.SetHasEvents(node2.HasEvents() | node9.HasEvents()
			);

			node0.SetHasEvents(node0.HasEvents() | node2.HasEvents()
			);

			// Buff check, special-range check, then the fixed skill cast, each step needing the
			// one before to succeed.
			Sequence node5 = new Sequence();
			node5.SetClassNameString("Sequence");
			node5.SetId(5);
			node0.AddChild(node5);

			Action_bt_NormalPetBTree_xinba_node14 node14 = new Action_bt_NormalPetBTree_xinba_node14();
			node14.SetClassNameString("Action");
			node14.SetId(14);
			node5.AddChild(node14);
			node5.SetHasEvents(node5.HasEvents() | node14.HasEvents()
			);

			Action_bt_NormalPetBTree_xinba_node6 node6 = new Action_bt_NormalPetBTree_xinba_node6();
			node6.SetClassNameString("Action");
			node6.SetId(6);
			node5.AddChild(node6);
			node5.SetHasEvents(node5.HasEvents() | node6.HasEvents()
			);

			Action_bt_NormalPetBTree_xinba_node12 node12 = new Action_bt_NormalPetBTree_xinba_node12();
			node12.SetClassNameString("Action");
			node12.SetId(12);
			node5.AddChild(node12);
			node5.SetHasEvents(node5.HasEvents() | node12.HasEvents()
			);

			node0.SetHasEvents(node0.HasEvents() | node5.HasEvents()
			);

			// In-range check, then Or node28 on recent combat timing, then CastBestSkill.
			Sequence node24 = new Sequence();
			node24.SetClassNameString("Sequence");
			node24.SetId(24);
			node0.AddChild(node24);

			Action_bt_NormalPetBTree_xinba_node32 node32 = new Action_bt_NormalPetBTree_xinba_node32();
			node32.SetClassNameString("Action");
			node32.SetId(32);
			node24.AddChild(node32);
			node24.SetHasEvents(node24.HasEvents() | node32.HasEvents()
			);

			// The Or sits between the range check and the cast so a single pass of either time
			// comparison is enough to let node33 run.
			Or node28 = new Or();
			node28.SetClassNameString("Or");
			node28.SetId(28);
			node24.AddChild(node28);

			Condition_bt_NormalPetBTree_xinba_node34 node34 = new Condition_bt_NormalPetBTree_xinba_node34();
			node34.SetClassNameString("Condition");
			node34.SetId(34);
			node28.AddChild(node34);
			node28.SetHasEvents(node28.HasEvents() | node34.HasEvents()
			);

			Condition_bt_NormalPetBTree_xinba_node35 node35 = new Condition_bt_NormalPetBTree_xinba_node35();
			node35.SetClassNameString("Condition");
			node35.SetId(35);
			node28.AddChild(node35);
			node28.SetHasEvents(node28.HasEvents() | node35.HasEvents()
			);

			// node28's flag is folded into node24 only after both of its conditions are attached.
			node24.SetHasEvents(node24.HasEvents() | node28.HasEvents()
			);

			Action_bt_NormalPetBTree_xinba_node33 node33 = new Action_bt_NormalPetBTree_xinba_node33();
			node33.SetClassNameString("Action");
			node33.SetId(33);
			node24.AddChild(node33);
			node24.SetHasEvents(node24.HasEvents() | node33.HasEvents()
			);

			node0.SetHasEvents(node0.HasEvents() | node24.HasEvents()
			);

			// Vision check with range 1, Or node31 on the same timing tests as node28, then
			// MoveToTarget.
			Sequence node25 = new Sequence();
			node25.SetClassNameString("Sequence");
			node25.SetId(25);
			node0.AddChild(node25);

			Action_bt_NormalPetBTree_xinba_node29 node29 = new Action_bt_NormalPetBTree_xinba_node29();
			node29.SetClassNameString("Action");
			node29.SetId(29);
			node25.AddChild(node29);
			node25.SetHasEvents(node25.HasEvents() | node29.HasEvents()
			);

			Or node31 = new Or();
			node31.SetClassNameString("Or");
			node31.SetId(31);
			node25.AddChild(node31);

			Condition_bt_NormalPetBTree_xinba_node36 node36 = new Condition_bt_NormalPetBTree_xinba_node36();
			node36.SetClassNameString("Condition");
			node36.SetId(36);
			node31.AddChild(node36);
			node31.SetHasEvents(node31.HasEvents() | node36.HasEvents()
			);

			Condition_bt_NormalPetBTree_xinba_node37 node37 = new Condition_bt_NormalPetBTree_xinba_node37();
			node37.SetClassNameString("Condition");
			node37.SetId(37);
			node31.AddChild(node37);
			node31.SetHasEvents(node31.HasEvents() | node37.HasEvents()
			);

			node25.SetHasEvents(node25.HasEvents() | node31.HasEvents()
			);

			Action_bt_NormalPetBTree_xinba_node30 node30 = new Action_bt_NormalPetBTree_xinba_node30();
			node30.SetClassNameString("Action");
			node30.SetId(30);
			node25.AddChild(node30);
			node25.SetHasEvents(node25.HasEvents() | node30.HasEvents()
			);

			node0.SetHasEvents(node0.HasEvents() | node25.HasEvents()
			);

			// Added straight under the root with no condition, so nothing else can block it once
			// the earlier branches fail.
			Action_bt_NormalPetBTree_xinba_node19 node19 = new Action_bt_NormalPetBTree_xinba_node19();
			node19.SetClassNameString("Action");
			node19.SetId(19);
			node0.AddChild(node19);
			node0.SetHasEvents(node0.HasEvents() | node19.HasEvents()
			);

			// The root's accumulated flag is copied onto the tree last, after every branch has
			// reported into node0.
			bt.SetHasEvents(bt.HasEvents() | node0.HasEvents()
			);

			return true;
		}
	}
	

}
