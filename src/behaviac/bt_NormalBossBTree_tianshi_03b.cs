/*
 * Defines the leaf nodes of one boss tree and the builder that wires them into a behaviac tree
 * driven through RootAgent. Each leaf casts the agent to RootAgent and calls one query or command
 * on it with arguments fixed in its constructor; conditions collapse the answer to success or
 * failure, while actions pass it through unchanged. The builder's root selector tries four
 * sequences in order: go back toward the spawn point when gated by And/Or conditions, cast one
 * fixed skill at close special range, cast the best skill when the target is in range, and
 * otherwise pick one of three ways of closing in. A RUNNING action leaves its branch running, so
 * later branches wait for it.
 */
using System;
using behaviac;

namespace behaviac{
	//<Condition_node>
	[GeneratedTypeMetaInfoAttribute]
	internal class Condition_bt_NormalBossBTree_tianshi_03b_node26 : Condition {
		/// <summary>
		/// The result is inverted: success whenever InDayliInst returns anything other than success
		/// (failure, running or invalid), and failure only when it returns success. The assert is
		/// active only in debug builds, and the cast throws if the agent is not a RootAgent.
		/// </summary>
		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus) {
			System.Diagnostics.Debug.Assert(pAgent != null);
			RootAgent ra = (RootAgent)pAgent;
			EBTStatus result = ra.InDayliInst();
			return (result != EBTStatus.BT_SUCCESS) ? EBTStatus.BT_SUCCESS : EBTStatus.BT_FAILURE;
		}
	}
	//<Condition_node>
	[GeneratedTypeMetaInfoAttribute]
	internal class Condition_bt_NormalBossBTree_tianshi_03b_node28 : Condition {
		/// <summary>
		/// Passes success through and maps every other status, including running, to failure, so
		/// this check never leaves the tree waiting.
		/// </summary>
		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus) {
			System.Diagnostics.Debug.Assert(pAgent != null);
			RootAgent ra = (RootAgent)pAgent;
			EBTStatus result = ra.IsHeroInMainCity();
			return (result == EBTStatus.BT_SUCCESS) ? EBTStatus.BT_SUCCESS : EBTStatus.BT_FAILURE;
		}
	}
	//<Condition_node>
	[GeneratedTypeMetaInfoAttribute]
	internal class Condition_bt_NormalBossBTree_tianshi_03b_node9 : Condition {
		/// <summary>
		/// Distance argument handed to IsTargetFarAwayFromBornPos; with 15, the condition asks
		/// about 15 units of whatever scale RootAgent uses.
		/// </summary>
		int opl_p0;
		public Condition_bt_NormalBossBTree_tianshi_03b_node9() {
			opl_p0 = 15;
		}
		/// <summary>
		/// Only an exact success counts. In the Or it is tried after IsHeroInMainCity, so it is
		/// evaluated only when that check has failed.
		/// </summary>
		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus) {
			System.Diagnostics.Debug.Assert(pAgent != null);
			RootAgent ra = (RootAgent)pAgent;
			EBTStatus result = ra.IsTargetFarAwayFromBornPos(opl_p0);
			return (result == EBTStatus.BT_SUCCESS) ? EBTStatus.BT_SUCCESS : EBTStatus.BT_FAILURE;
		}
	}
	//<Action_node>
	[GeneratedTypeMetaInfoAttribute]
	internal class Action_bt_NormalBossBTree_tianshi_03b_node5 : Action {
		public Action_bt_NormalBossBTree_tianshi_03b_node5() {
			m_resultOption = EBTStatus.BT_INVALID;
		}
		/// <summary>
		/// Returns MoveForwordBornPos's status as is, so if the move reports running, the first
		/// branch stays active until it finishes.
		/// </summary>
		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus) {
			System.Diagnostics.Debug.Assert(pAgent != null);
			RootAgent ra = (RootAgent)pAgent;
			EBTStatus result = ra.MoveForwordBornPos();
			return result;
		}
	}
	//<Action_node>
	[GeneratedTypeMetaInfoAttribute]
	internal class Action_bt_NormalBossBTree_tianshi_03b_node8 : Action {
		/// <summary>
		/// Fixed arguments for IsTargetInSpecialRange: 2, 0 and 0. Changing them changes which
		/// targets count as close enough for skill 601102.
		/// </summary>
		double method_p0;
		double method_p1;
		int method_p2;
		public Action_bt_NormalBossBTree_tianshi_03b_node8() {
			m_resultOption = EBTStatus.BT_INVALID;
			method_p0 = 2;
			method_p1 = 0;
			method_p2 = 0;
		}
		/// <summary>
		/// Gate of the second branch: its status decides whether CastSkill runs; running or failure
		/// here stops the sequence before the cast.
		/// </summary>
		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus) {
			System.Diagnostics.Debug.Assert(pAgent != null);
			RootAgent ra = (RootAgent)pAgent;
			EBTStatus result = ra.IsTargetInSpecialRange(method_p0, method_p1, method_p2);
			return result;
		}
	}
	//<Action_node>
	[GeneratedTypeMetaInfoAttribute]
	internal class Action_bt_NormalBossBTree_tianshi_03b_node10 : Action {
		int method_p0;
		public Action_bt_NormalBossBTree_tianshi_03b_node10() {
			m_resultOption = EBTStatus.BT_INVALID;
			method_p0 = 601102;
		}
		/// <summary>
		/// Casts the skill with the fixed id 601102 and reports CastSkill's own status, so the
		/// branch's outcome depends on whether the cast succeeds, fails or keeps running.
		/// </summary>
		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus) {
			System.Diagnostics.Debug.Assert(pAgent != null);
			RootAgent ra = (RootAgent)pAgent;
			EBTStatus result = ra.CastSkill(method_p0);
			return result;
		}
	}
	//<Action_node>
	[GeneratedTypeMetaInfoAttribute]
	internal class Action_bt_NormalBossBTree_tianshi_03b_node17 : Action {
		public Action_bt_NormalBossBTree_tianshi_03b_node17() {
			m_resultOption = EBTStatus.BT_INVALID;
		}
		/// <summary>
		/// Gate of the third branch. When it succeeds, the decorated cast below makes the branch
		/// succeed, so the fourth branch is never reached on that tick.
		/// </summary>
		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus) {
			System.Diagnostics.Debug.Assert(pAgent != null);
			RootAgent ra = (RootAgent)pAgent;
			EBTStatus result = ra.IsTargetInRange();
			return result;
		}
	}
	//<DecoratorAlwaysSuccess_node>
	[GeneratedTypeMetaInfoAttribute]
	internal class DecoratorAlwaysSuccess_bt_NormalBossBTree_tianshi_03b_node19 : DecoratorAlwaysSuccess {
		/// <summary>
		/// Wraps CastBestSkill so that the sequence sees success whatever the cast returns.
		/// </summary>
		public DecoratorAlwaysSuccess_bt_NormalBossBTree_tianshi_03b_node19() {
			// With this false, behaviac applies the decorator's status on every update, not only
			// once the child has ended, so even a cast still in progress is reported as success.
			m_bDecorateWhenChildEnds = false;
		}
	}
	//<Action_node>
	[GeneratedTypeMetaInfoAttribute]
	internal class Action_bt_NormalBossBTree_tianshi_03b_node18 : Action {
		public Action_bt_NormalBossBTree_tianshi_03b_node18() {
			m_resultOption = EBTStatus.BT_INVALID;
		}
		/// <summary>
		/// Its status is swallowed by the wrapping decorator; a failed cast does not fall through
		/// to chasing.
		/// </summary>
		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus) {
			System.Diagnostics.Debug.Assert(pAgent != null);
			RootAgent ra = (RootAgent)pAgent;
			EBTStatus result = ra.CastBestSkill();
			return result;
		}
	}
	//<Action_node>
	[GeneratedTypeMetaInfoAttribute]
	internal class Action_bt_NormalBossBTree_tianshi_03b_node3 : Action {
		public Action_bt_NormalBossBTree_tianshi_03b_node3() {
			m_resultOption = EBTStatus.BT_INVALID;
		}
		/// <summary>
		/// Gate of the last branch. Branch three already takes the in-range case when
		/// IsTargetInRange succeeds, so this branch covers what remains, provided this call agrees.
		/// </summary>
		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus) {
			System.Diagnostics.Debug.Assert(pAgent != null);
			RootAgent ra = (RootAgent)pAgent;
			EBTStatus result = ra.IsNotTargetInRange();
			return result;
		}
	}
	//<Action_node>
	[GeneratedTypeMetaInfoAttribute]
	internal class Action_bt_NormalBossBTree_tianshi_03b_node16 : Action {
		public Action_bt_NormalBossBTree_tianshi_03b_node16() {
			m_resultOption = EBTStatus.BT_INVALID;
		}
		/// <summary>
		/// The same InDayliInst query as node26, but not inverted: success here lets the first
		/// fallback move toward the hero.
		/// </summary>
		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus) {
			System.Diagnostics.Debug.Assert(pAgent != null);
			RootAgent ra = (RootAgent)pAgent;
			EBTStatus result = ra.InDayliInst();
			return result;
		}
	}
	//<Action_node>
	[GeneratedTypeMetaInfoAttribute]
	internal class Action_bt_NormalBossBTree_tianshi_03b_node6 : Action {
		public Action_bt_NormalBossBTree_tianshi_03b_node6() {
			m_resultOption = EBTStatus.BT_INVALID;
		}
		/// <summary>
		/// Runs only after InDayliInst succeeds; its status becomes the first fallback's status
		/// and, through the selector, the last branch's.
		/// </summary>
		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus) {
			System.Diagnostics.Debug.Assert(pAgent != null);
			RootAgent ra = (RootAgent)pAgent;
			EBTStatus result = ra.MoveToHero();
			return result;
		}
	}
	//<Action_node>
	[GeneratedTypeMetaInfoAttribute]
	internal class Action_bt_NormalBossBTree_tianshi_03b_node21 : Action {
		/// <summary>
		/// Fixed argument 1 for IsTargetInVisionRange; node23 uses 2, so the two fallbacks differ
		/// only in this number and in the extra checks that follow node23.
		/// </summary>
		float method_p0;
		public Action_bt_NormalBossBTree_tianshi_03b_node21() {
			m_resultOption = EBTStatus.BT_INVALID;
			method_p0 = 1;
		}
		/// <summary>
		/// First check of fallback 20; if it fails, the selector tries fallback 22 with argument 2.
		/// </summary>
		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus) {
			System.Diagnostics.Debug.Assert(pAgent != null);
			RootAgent ra = (RootAgent)pAgent;
			EBTStatus result = ra.IsTargetInVisionRange(method_p0);
			return result;
		}
	}
	//<Action_node>
	[GeneratedTypeMetaInfoAttribute]
	internal class Action_bt_NormalBossBTree_tianshi_03b_node13 : Action {
		public Action_bt_NormalBossBTree_tianshi_03b_node13() {
			m_resultOption = EBTStatus.BT_INVALID;
		}
		/// <summary>
		/// Chases the current target after a successful vision check with argument 1.
		/// </summary>
		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus) {
			System.Diagnostics.Debug.Assert(pAgent != null);
			RootAgent ra = (RootAgent)pAgent;
			EBTStatus result = ra.MoveToTarget();
			return result;
		}
	}
	//<Action_node>
	[GeneratedTypeMetaInfoAttribute]
	internal class Action_bt_NormalBossBTree_tianshi_03b_node23 : Action {
		float method_p0;
		public Action_bt_NormalBossBTree_tianshi_03b_node23() {
			m_resultOption = EBTStatus.BT_INVALID;
			method_p0 = 2;
		}
		/// <summary>
		/// First of four steps in fallback 22; each must succeed in order before MoveToTarget runs.
		/// </summary>
		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus) {
			System.Diagnostics.Debug.Assert(pAgent != null);
			RootAgent ra = (RootAgent)pAgent;
			EBTStatus result = ra.IsTargetInVisionRange(method_p0);
			return result;
		}
	}
	//<Action_node>
	[GeneratedTypeMetaInfoAttribute]
	internal class Action_bt_NormalBossBTree_tianshi_03b_node4 : Action {
		public Action_bt_NormalBossBTree_tianshi_03b_node4() {
			m_resultOption = EBTStatus.BT_INVALID;
		}
		/// <summary>
		/// Second step of fallback 22; a failure here skips the timing check and the move.
		/// </summary>
		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus) {
			System.Diagnostics.Debug.Assert(pAgent != null);
			RootAgent ra = (RootAgent)pAgent;
			EBTStatus result = ra.HeroIsFightting();
			return result;
		}
	}
	//<Action_node>
	[GeneratedTypeMetaInfoAttribute]
	internal class Action_bt_NormalBossBTree_tianshi_03b_node24 : Action {
		/// <summary>
		/// Arguments for TimeSinceLastBeAttackTimeCmp: 1 and 5, passed as is. How the integer
		/// selects a comparison is decided inside RootAgent.
		/// </summary>
		int method_p0;
		double method_p1;
		public Action_bt_NormalBossBTree_tianshi_03b_node24() {
			m_resultOption = EBTStatus.BT_INVALID;
			method_p0 = 1;
			method_p1 = 5;
		}
		/// <summary>
		/// Third step of fallback 22: the last gate before node25 moves toward the target.
		/// </summary>
		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus) {
			System.Diagnostics.Debug.Assert(pAgent != null);
			RootAgent ra = (RootAgent)pAgent;
			EBTStatus result = ra.TimeSinceLastBeAttackTimeCmp(method_p0, method_p1);
			return result;
		}
	}
	//<Action_node>
	[GeneratedTypeMetaInfoAttribute]
	internal class Action_bt_NormalBossBTree_tianshi_03b_node25 : Action {
		public Action_bt_NormalBossBTree_tianshi_03b_node25() {
			m_resultOption = EBTStatus.BT_INVALID;
		}
		/// <summary>
		/// Final step of the last fallback. If it fails, selector 14 fails, sequence 11 fails, and
		/// so the root selector fails for this update.
		/// </summary>
		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus) {
			System.Diagnostics.Debug.Assert(pAgent != null);
			RootAgent ra = (RootAgent)pAgent;
			EBTStatus result = ra.MoveToTarget();
			return result;
		}
	}

	public static class bt_NormalBossBTree_tianshi_03b {
		/// <summary>
		/// Populates bt in place and returns true unconditionally. Node ids match the numbers in
		/// the leaf class names, while the local variable names only count build order.
		/// </summary>
		public static bool build_behavior_tree(BehaviorTree bt) {
			bt.SetClassNameString("BehaviorTree");
			bt.SetId(-1);
			bt.SetName("NormalBossBTree_tianshi_03b");
			bt.IsFSM = (false);
			// Children are added in priority order; the first branch that does not fail decides
			// the update.
			behaviac.Selector node = new behaviac.Selector();
			node.SetClassNameString("Selector");
			node.SetId(0);
			bt.AddChild(node);
			{
				// Return branch: MoveForwordBornPos runs only when the And gate succeeds. Example:
				// outside the daily instance with the hero not in the main city, the branch still
				// runs if the target is beyond 15 from the spawn point.
				behaviac.Sequence node0 = new behaviac.Sequence();
				node0.SetClassNameString("Sequence");
				node0.SetId(1);
				node.AddChild(node0);
				{
					// Both the inverted InDayliInst check and the Or must succeed, so inside the
					// daily instance this branch never runs.
					behaviac.And node1 = new behaviac.And();
					node1.SetClassNameString("And");
					node1.SetId(2);
					node0.AddChild(node1);
					{
						Condition_bt_NormalBossBTree_tianshi_03b_node26 node2 = new Condition_bt_NormalBossBTree_tianshi_03b_node26();
						node2.SetClassNameString("Condition");
						node2.SetId(26);
						node1.AddChild(node2);
						node1.SetHasEvents(node1.HasEvents() || node2.HasEvents());

						// Either the main-city check or the distance check is enough; the second
						// is evaluated only if the first fails.
						behaviac.Or node3 = new behaviac.Or();
						node3.SetClassNameString("Or");
						node3.SetId(27);
						node1.AddChild(node3);
						{
							Condition_bt_NormalBossBTree_tianshi_03b_node28 node4 = new Condition_bt_NormalBossBTree_tianshi_03b_node28();
							node4.SetClassNameString("Condition");
							node4.SetId(28);
							node3.AddChild(node4);
							node3.SetHasEvents(node3.HasEvents() || node4.HasEvents());

							Condition_bt_NormalBossBTree_tianshi_03b_node9 node5 = new Condition_bt_NormalBossBTree_tianshi_03b_node9();
							node5.SetClassNameString("Condition");
							node5.SetId(9);
							node3.AddChild(node5);
							node3.SetHasEvents(node3.HasEvents() || node5.HasEvents());

						}
						node1.SetHasEvents(node1.HasEvents() || node3.HasEvents());

					}
					node0.SetHasEvents(node0.HasEvents() || node1.HasEvents());

					Action_bt_NormalBossBTree_tianshi_03b_node5 node6 = new Action_bt_NormalBossBTree_tianshi_03b_node5();
					node6.SetClassNameString("Action");
					node6.SetId(5);
					node0.AddChild(node6);
					node0.SetHasEvents(node0.HasEvents() || node6.HasEvents());

				}
				node.SetHasEvents(node.HasEvents() || node0.HasEvents());

			}
			{
				// Close-range branch: a failed range check or a failed cast of 601102 passes
				// control on to branch 12.
				behaviac.Sequence node7 = new behaviac.Sequence();
				node7.SetClassNameString("Sequence");
				node7.SetId(7);
				node.AddChild(node7);
				{
					Action_bt_NormalBossBTree_tianshi_03b_node8 node8 = new Action_bt_NormalBossBTree_tianshi_03b_node8();
					node8.SetClassNameString("Action");
					node8.SetId(8);
					node7.AddChild(node8);
					node7.SetHasEvents(node7.HasEvents() || node8.HasEvents());

					Action_bt_NormalBossBTree_tianshi_03b_node10 node9 = new Action_bt_NormalBossBTree_tianshi_03b_node10();
					node9.SetClassNameString("Action");
					node9.SetId(10);
					node7.AddChild(node9);
					node7.SetHasEvents(node7.HasEvents() || node9.HasEvents());

				}
				node.SetHasEvents(node.HasEvents() || node7.HasEvents());

			}
			{
				// Because of the always-success decorator, this sequence's result depends only on
				// IsTargetInRange.
				behaviac.Sequence node10 = new behaviac.Sequence();
				node10.SetClassNameString("Sequence");
				node10.SetId(12);
				node.AddChild(node10);
				{
					Action_bt_NormalBossBTree_tianshi_03b_node17 node11 = new Action_bt_NormalBossBTree_tianshi_03b_node17();
					node11.SetClassNameString("Action");
					node11.SetId(17);
					node10.AddChild(node11);
					node10.SetHasEvents(node10.HasEvents() || node11.HasEvents());

					// The decorator is added as a step of the sequence and takes the cast as its
					// own single child, so the cast is not a direct step.
					DecoratorAlwaysSuccess_bt_NormalBossBTree_tianshi_03b_node19 node12 = new DecoratorAlwaysSuccess_bt_NormalBossBTree_tianshi_03b_node19();
					node12.SetClassNameString("DecoratorAlwaysSuccess");
					node12.SetId(19);
					node10.AddChild(node12);
					{
						Action_bt_NormalBossBTree_tianshi_03b_node18 node13 = new Action_bt_NormalBossBTree_tianshi_03b_node18();
						node13.SetClassNameString("Action");
						node13.SetId(18);
						node12.AddChild(node13);
						node12.SetHasEvents(node12.HasEvents() || node13.HasEvents());

					}
					node10.SetHasEvents(node10.HasEvents() || node12.HasEvents());

				}
				node.SetHasEvents(node.HasEvents() || node10.HasEvents());

			}
			{
				// Catch-all approach branch, gated by IsNotTargetInRange before its three
				// fallbacks are tried.
				behaviac.Sequence node14 = new behaviac.Sequence();
				node14.SetClassNameString("Sequence");
				node14.SetId(11);
				node.AddChild(node14);
				{
					Action_bt_NormalBossBTree_tianshi_03b_node3 node15 = new Action_bt_NormalBossBTree_tianshi_03b_node3();
					node15.SetClassNameString("Action");
					node15.SetId(3);
					node14.AddChild(node15);
					node14.SetHasEvents(node14.HasEvents() || node15.HasEvents());

					// Fallbacks are tried in order: move to the hero in the daily instance, chase
					// at vision argument 1, then chase at argument 2 under the extra fight and
					// timing checks.
					behaviac.Selector node16 = new behaviac.Selector();
					node16.SetClassNameString("Selector");
					node16.SetId(14);
					node14.AddChild(node16);
					{
						// Taken first, so inside the daily instance the boss moves toward the hero
						// and does not reach the target-chasing fallbacks while MoveToHero
						// succeeds or keeps running.
						behaviac.Sequence node17 = new behaviac.Sequence();
						node17.SetClassNameString("Sequence");
						node17.SetId(15);
						node16.AddChild(node17);
						{
							Action_bt_NormalBossBTree_tianshi_03b_node16 node18 = new Action_bt_NormalBossBTree_tianshi_03b_node16();
							node18.SetClassNameString("Action");
							node18.SetId(16);
							node17.AddChild(node18);
							node17.SetHasEvents(node17.HasEvents() || node18.HasEvents());

							Action_bt_NormalBossBTree_tianshi_03b_node6 node19 = new Action_bt_NormalBossBTree_tianshi_03b_node6();
							node19.SetClassNameString("Action");
							node19.SetId(6);
							node17.AddChild(node19);
							node17.SetHasEvents(node17.HasEvents() || node19.HasEvents());

						}
						node16.SetHasEvents(node16.HasEvents() || node17.HasEvents());

						// Reached only when fallback 15 fails, for example outside the daily
						// instance.
						behaviac.Sequence node20 = new behaviac.Sequence();
						node20.SetClassNameString("Sequence");
						node20.SetId(20);
						node16.AddChild(node20);
						{
							Action_bt_NormalBossBTree_tianshi_03b_node21 node21 = new Action_bt_NormalBossBTree_tianshi_03b_node21();
							node21.SetClassNameString("Action");
							node21.SetId(21);
							node20.AddChild(node21);
							node20.SetHasEvents(node20.HasEvents() || node21.HasEvents());

							Action_bt_NormalBossBTree_tianshi_03b_node13 node22 = new Action_bt_NormalBossBTree_tianshi_03b_node13();
							node22.SetClassNameString("Action");
							node22.SetId(13);
							node20.AddChild(node22);
							node20.SetHasEvents(node20.HasEvents() || node22.HasEvents());

						}
						node16.SetHasEvents(node16.HasEvents() || node20.HasEvents());

						// Strictest fallback: four steps, each required, ending in the same
						// MoveToTarget call as fallback 20.
						behaviac.Sequence node23 = new behaviac.Sequence();
						node23.SetClassNameString("Sequence");
						node23.SetId(22);
						node16.AddChild(node23);
						{
							Action_bt_NormalBossBTree_tianshi_03b_node23 node24 = new Action_bt_NormalBossBTree_tianshi_03b_node23();
							node24.SetClassNameString("Action");
							node24.SetId(23);
							node23.AddChild(node24);
							node23.SetHasEvents(node23.HasEvents() || node24.HasEvents());

							Action_bt_NormalBossBTree_tianshi_03b_node4 node25 = new Action_bt_NormalBossBTree_tianshi_03b_node4();
							node25.SetClassNameString("Action");
							node25.SetId(4);
							node23.AddChild(node25);
							node23.SetHasEvents(node23.HasEvents() || node25.HasEvents());

							Action_bt_NormalBossBTree_tianshi_03b_node24 node26 = new Action_bt_NormalBossBTree_tianshi_03b_node24();
							node26.SetClassNameString("Action");
							node26.SetId(24);
							node23.AddChild(node26);
							node23.SetHasEvents(node23.HasEvents() || node26.HasEvents());

							Action_bt_NormalBossBTree_tianshi_03b_node25 node27 = new Action_bt_NormalBossBTree_tianshi_03b_node25();
							node27.SetClassNameString("Action");
							node27.SetId(25);
							node23.AddChild(node27);
							node23.SetHasEvents(node23.HasEvents() || node27.HasEvents());

						}
						node16.SetHasEvents(node16.HasEvents() || node23.HasEvents());

					}
					node14.SetHasEvents(node14.HasEvents() || node16.HasEvents());

				}
				node.SetHasEvents(node.HasEvents() || node14.HasEvents());

			}
			// Set last, after every child has ORed its flag into the root.
			bt.SetHasEvents(bt.HasEvents() || node.HasEvents());


			// Nothing in the builder can fail short of an exception, so the result is always true.
			return true;
		}
	}
}
