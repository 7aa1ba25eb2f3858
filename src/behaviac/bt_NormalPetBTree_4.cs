/*
 * Builds the NormalPetBTree_4 behaviour tree in code and defines the leaf nodes that each pass one
 * tick to a RootAgent method. build_behavior_tree places one Selector under the tree and gives it
 * six branches in priority order. On each tick the Selector tries them top to bottom and stops at
 * the first branch that does not fail, so a later branch runs only when every earlier one failed.
 * Each leaf casts the agent to RootAgent, so the tree must only run on RootAgent instances. The
 * leaves hold no state between ticks apart from the constant arguments set in their constructors.
 */
using System;
using behaviac;
using UnityEngine;

namespace behaviac
{
	public static class bt_NormalPetBTree_4 
	{
		/// <summary>
		/// Always returns true. Each node gets a class name and an id, and the id matches the
		/// numeric suffix of the node's class, not the local variable's number: node2 gets id 3 and
		/// node6 gets id 2. After every AddChild, the parent's HasEvents flag is OR-ed with the
		/// child's, so the flag rises to the tree if any descendant has events. If that step were
		/// left out, the new child's events would not count toward any ancestor's flag.
		/// </summary>
		public static bool build_behavior_tree(BehaviorTree bt)
		{
			bt.SetClassNameString("BehaviorTree");
			bt.SetId(-1);
			bt.SetName("NormalPetBTree_4");
			bt.IsFSM = false;
			// Root Selector: the first child whose status is not failure decides the result of the
			// tick.
			Selector node0 = new Selector();
			node0.SetClassNameString("Selector");
			node0.SetId(0);
			bt.AddChild(node0);
			// First branch: two actions in a Sequence, and both must succeed, in order, for this
			// branch to win.
			Sequence node1 = new Sequence();
			node1.SetClassNameString("Sequence");
			node1.SetId(1);
			node0.AddChild(node1);
			Action_bt_NormalPetBTree_4_node3 node2 = new Action_bt_NormalPetBTree_4_node3();
			node2.SetClassNameString("Action");
			node2.SetId(3);
			node1.AddChild(node2);
			node1.SetHasEvents(node1.HasEvents() | node2.HasEvents());
			Action_bt_NormalPetBTree_4_node4 node3 = new Action_bt_NormalPetBTree_4_node4();
			node3.SetClassNameString("Action");
			node3.SetId(4);
			node1.AddChild(node3);
			node1.SetHasEvents(node1.HasEvents() | node3.HasEvents());
			node0.SetHasEvents(node0.HasEvents() | node1.HasEvents());
			// Second branch has the same shape, running action node6 and then action node2.
			Sequence node4 = new Sequence();
			node4.SetClassNameString("Sequence");
			node4.SetId(5);
			node0.AddChild(node4);
			Action_bt_NormalPetBTree_4_node6 node5 = new Action_bt_NormalPetBTree_4_node6();
			node5.SetClassNameString("Action");
			node5.SetId(6);
			node4.AddChild(node5);
			node4.SetHasEvents(node4.HasEvents() | node5.HasEvents());
			Action_bt_NormalPetBTree_4_node2 node6 = new Action_bt_NormalPetBTree_4_node2();
			node6.SetClassNameString("Action");
			node6.SetId(2);
			node4.AddChild(node6);
			node4.SetHasEvents(node4.HasEvents() | node6.HasEvents());
			node0.SetHasEvents(node0.HasEvents() | node4.HasEvents());
			// Third branch: two conditions guard MoveToHero. If either condition fails, the move
			// is skipped and the Selector goes on to the attack branch.
			Sequence node7 = new Sequence();
			node7.SetClassNameString("Sequence");
			node7.SetId(7);
			node0.AddChild(node7);
			Condition_bt_NormalPetBTree_4_node39 node8 = new Condition_bt_NormalPetBTree_4_node39();
			node8.SetClassNameString("Condition");
			node8.SetId(39);
			node7.AddChild(node8);
			node7.SetHasEvents(node7.HasEvents() | node8.HasEvents());
			Condition_bt_NormalPetBTree_4_node8 node9 = new Condition_bt_NormalPetBTree_4_node8();
			node9.SetClassNameString("Condition");
			node9.SetId(8);
			node7.AddChild(node9);
			node7.SetHasEvents(node7.HasEvents() | node9.HasEvents());
			Action_bt_NormalPetBTree_4_node9 node10 = new Action_bt_NormalPetBTree_4_node9();
			node10.SetClassNameString("Action");
			node10.SetId(9);
			node7.AddChild(node10);
			node7.SetHasEvents(node7.HasEvents() | node10.HasEvents());
			node0.SetHasEvents(node0.HasEvents() | node7.HasEvents());
			// Attack branch: IsTargetInRange must succeed, then at least one timing check in the
			// Or must succeed, and only then does CastBestSkill run.
			Sequence node11 = new Sequence();
			node11.SetClassNameString("Sequence");
			node11.SetId(24);
			node0.AddChild(node11);
			Action_bt_NormalPetBTree_4_node32 node12 = new Action_bt_NormalPetBTree_4_node32();
			node12.SetClassNameString("Action");
			node12.SetId(32);
			node11.AddChild(node12);
			node11.SetHasEvents(node11.HasEvents() | node12.HasEvents());
			// Or succeeds as soon as one child succeeds: TargetTimeSinceLastBeAttackTimeCmp(1, 5)
			// is tried first and TargetTimeSinceLastAttackTimeCmp(1, 5) only if it fails.
			Or node13 = new Or();
			node13.SetClassNameString("Or");
			node13.SetId(28);
			node11.AddChild(node13);
			Condition_bt_NormalPetBTree_4_node34 node14 = new Condition_bt_NormalPetBTree_4_node34();
			node14.SetClassNameString("Condition");
			node14.SetId(34);
			node13.AddChild(node14);
			node13.SetHasEvents(node13.HasEvents() | node14.HasEvents());
			Condition_bt_NormalPetBTree_4_node35 node15 = new Condition_bt_NormalPetBTree_4_node35();
			node15.SetClassNameString("Condition");
			node15.SetId(35);
			node13.AddChild(node15);
			node13.SetHasEvents(node13.HasEvents() | node15.HasEvents());
			node11.SetHasEvents(node11.HasEvents() | node13.HasEvents());
			Action_bt_NormalPetBTree_4_node33 node16 = new Action_bt_NormalPetBTree_4_node33();
			node16.SetClassNameString("Action");
			node16.SetId(33);
			node11.AddChild(node16);
			node11.SetHasEvents(node11.HasEvents() | node16.HasEvents());
			node0.SetHasEvents(node0.HasEvents() | node11.HasEvents());
			// Chase branch: it uses the same Or guard as the attack branch but starts with
			// IsTargetInVisionRange(2) and ends with MoveToTarget. It is reached only when the
			// attack branch failed, for example because IsTargetInRange failed.
			Sequence node17 = new Sequence();
			node17.SetClassNameString("Sequence");
			node17.SetId(25);
			node0.AddChild(node17);
			Action_bt_NormalPetBTree_4_node29 node18 = new Action_bt_NormalPetBTree_4_node29();
			node18.SetClassNameString("Action");
			node18.SetId(29);
			node17.AddChild(node18);
			node17.SetHasEvents(node17.HasEvents() | node18.HasEvents());
			Or node19 = new Or();
			node19.SetClassNameString("Or");
			node19.SetId(31);
			node17.AddChild(node19);
			Condition_bt_NormalPetBTree_4_node36 node20 = new Condition_bt_NormalPetBTree_4_node36();
			node20.SetClassNameString("Condition");
			node20.SetId(36);
			node19.AddChild(node20);
			node19.SetHasEvents(node19.HasEvents() | node20.HasEvents());
			Condition_bt_NormalPetBTree_4_node37 node21 = new Condition_bt_NormalPetBTree_4_node37();
			node21.SetClassNameString("Condition");
			node21.SetId(37);
			node19.AddChild(node21);
			node19.SetHasEvents(node19.HasEvents() | node21.HasEvents());
			node17.SetHasEvents(node17.HasEvents() | node19.HasEvents());
			Action_bt_NormalPetBTree_4_node30 node22 = new Action_bt_NormalPetBTree_4_node30();
			node22.SetClassNameString("Action");
			node22.SetId(30);
			node17.AddChild(node22);
			node17.SetHasEvents(node17.HasEvents() | node22.HasEvents());
			node0.SetHasEvents(node0.HasEvents() | node17.HasEvents());
			// Fallback leaf with no guard: when all five sequences fail, the status of MoveToHero
			// becomes the result of the tick.
			Action_bt_NormalPetBTree_4_node19 node23 = new Action_bt_NormalPetBTree_4_node19();
			node23.SetClassNameString("Action");
			node23.SetId(19);
			node0.AddChild(node23);
			node0.SetHasEvents(node0.HasEvents() | node23.HasEvents());
			bt.SetHasEvents(bt.HasEvents() | node0.HasEvents());

			return true;
		}
	}

	/// <summary>
	/// Result option BT_INVALID makes the node return MoveToHero's own status unchanged. A running
	/// status therefore keeps its Sequence, and the Selector, on this branch.
	/// </summary>
	[behaviac.GeneratedTypeMetaInfoAttribute()]

	internal class Action_bt_NormalPetBTree_4_node9 : Action
	{
		public Action_bt_NormalPetBTree_4_node9() {
			m_resultOption = EBTStatus.BT_INVALID;
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus result = ((RootAgent)pAgent).MoveToHero();


			return result;

		}

	}

	/// <summary>
	/// Opening step of the attack branch: if IsTargetInRange's status is a failure, the Sequence
	/// ends before the Or is evaluated.
	/// </summary>
	[behaviac.GeneratedTypeMetaInfoAttribute()]

	internal class Action_bt_NormalPetBTree_4_node32 : Action
	{
		public Action_bt_NormalPetBTree_4_node32() {
			m_resultOption = EBTStatus.BT_INVALID;
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus result = ((RootAgent)pAgent).IsTargetInRange();


			return result;

		}

	}

	/// <summary>
	/// Condition that reduces every status other than success to failure, so the Or above sees only
	/// success or failure.
	/// </summary>
	[behaviac.GeneratedTypeMetaInfoAttribute()]

	internal class Condition_bt_NormalPetBTree_4_node34 : Condition
	{
		int opl_p0;
		double opl_p1;
		public Condition_bt_NormalPetBTree_4_node34() {
			opl_p0 = (int)1;
			opl_p1 = (double)5;
		}


		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			// opl_p0 : 1
			// opl_p1 : 5d


			EBTStatus result = ((RootAgent)pAgent).TargetTimeSinceLastBeAttackTimeCmp(opl_p0, opl_p1);


			// Example: if the method returns BT_RUNNING, success is false and the node returns
			// BT_FAILURE.
			bool success = (result == EBTStatus.BT_SUCCESS);

			return (success ? EBTStatus.BT_SUCCESS : EBTStatus.BT_FAILURE);
		}
	}

	/// <summary>
	/// Second child of the attack Or, with the same constants 1 and 5 but calling the other timing
	/// method. It is evaluated only when node34 failed.
	/// </summary>
	[behaviac.GeneratedTypeMetaInfoAttribute()]

	internal class Condition_bt_NormalPetBTree_4_node35 : Condition
	{
		int opl_p0;
		double opl_p1;
		public Condition_bt_NormalPetBTree_4_node35() {
			opl_p0 = (int)1;
			opl_p1 = (double)5;
		}


		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			// opl_p0 : 1
			// opl_p1 : 5d


			EBTStatus result = ((RootAgent)pAgent).TargetTimeSinceLastAttackTimeCmp(opl_p0, opl_p1);


			bool success = (result == EBTStatus.BT_SUCCESS);

			return (success ? EBTStatus.BT_SUCCESS : EBTStatus.BT_FAILURE);
		}
	}

	/// <summary>
	/// Runs only after the range check and the Or have passed; CastBestSkill's status becomes the
	/// status of the attack branch.
	/// </summary>
	[behaviac.GeneratedTypeMetaInfoAttribute()]

	internal class Action_bt_NormalPetBTree_4_node33 : Action
	{
		public Action_bt_NormalPetBTree_4_node33() {
			m_resultOption = EBTStatus.BT_INVALID;
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus result = ((RootAgent)pAgent).CastBestSkill();


			return result;

		}

	}

	/// <summary>
	/// Gate of the chase branch. It passes 2 as a float and returns the status unchanged, so a
	/// failure here skips both the Or and MoveToTarget.
	/// </summary>
	[behaviac.GeneratedTypeMetaInfoAttribute()]

	internal class Action_bt_NormalPetBTree_4_node29 : Action
	{
		float method_p0;
		public Action_bt_NormalPetBTree_4_node29() {
			m_resultOption = EBTStatus.BT_INVALID;
			method_p0 = (float)2;
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			// method_p0 : 2f

			
			EBTStatus result = ((RootAgent)pAgent).IsTargetInVisionRange(method_p0);


			return result;

		}

	}

	/// <summary>
	/// Separate instance of the node34 check for the chase branch; changing its constants does not
	/// change the attack branch.
	/// </summary>
	[behaviac.GeneratedTypeMetaInfoAttribute()]

	internal class Condition_bt_NormalPetBTree_4_node36 : Condition
	{
		int opl_p0;
		double opl_p1;
		public Condition_bt_NormalPetBTree_4_node36() {
			opl_p0 = (int)1;
			opl_p1 = (double)5;
		}


		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			// opl_p0 : 1
			// opl_p1 : 5d


			EBTStatus result = ((RootAgent)pAgent).TargetTimeSinceLastBeAttackTimeCmp(opl_p0, opl_p1);


			bool success = (result == EBTStatus.BT_SUCCESS);

			return (success ? EBTStatus.BT_SUCCESS : EBTStatus.BT_FAILURE);
		}
	}

	/// <summary>
	/// Separate instance of the node35 check, used as the second child of the chase branch's Or.
	/// </summary>
	[behaviac.GeneratedTypeMetaInfoAttribute()]

	internal class Condition_bt_NormalPetBTree_4_node37 : Condition
	{
		int opl_p0;
		double opl_p1;
		public Condition_bt_NormalPetBTree_4_node37() {
			opl_p0 = (int)1;
			opl_p1 = (double)5;
		}


		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			// opl_p0 : 1
			// opl_p1 : 5d


			EBTStatus result = ((RootAgent)pAgent).TargetTimeSinceLastAttackTimeCmp(opl_p0, opl_p1);


			bool success = (result == EBTStatus.BT_SUCCESS);

			return (success ? EBTStatus.BT_SUCCESS : EBTStatus.BT_FAILURE);
		}
	}

	/// <summary>
	/// Ends the chase branch. MoveToTarget's status passes through, so a running status keeps the
	/// Selector here on later ticks.
	/// </summary>
	[behaviac.GeneratedTypeMetaInfoAttribute()]

	internal class Action_bt_NormalPetBTree_4_node30 : Action
	{
		public Action_bt_NormalPetBTree_4_node30() {
			m_resultOption = EBTStatus.BT_INVALID;
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus result = ((RootAgent)pAgent).MoveToTarget();


			return result;

		}

	}

	/// <summary>
	/// Last Selector child. It makes the same call as node9, but it has its own class and no
	/// condition in front of it.
	/// </summary>
	[behaviac.GeneratedTypeMetaInfoAttribute()]

	internal class Action_bt_NormalPetBTree_4_node19 : Action
	{
		public Action_bt_NormalPetBTree_4_node19() {
			m_resultOption = EBTStatus.BT_INVALID;
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus result = ((RootAgent)pAgent).MoveToHero();


			return result;

		}

	}
}
