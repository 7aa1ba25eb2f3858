/*
 * Defines leaf condition and action nodes for another boss tree, each casting the agent to
 * RootAgent and making one call with arguments fixed in its constructor. Conditions turn the
 * answer into plain success or failure, inverting it for the InDayliInst check, while actions
 * return the call's status unchanged so that a running status keeps their branch active. The
 * leaves pair range checks at 8, buff checks and fixed skill casts with the same spawn-point and
 * main-city checks used for the other bosses.
 */
using System;
using behaviac;

namespace behaviac{
	//<Condition_node>
	[GeneratedTypeMetaInfoAttribute]
	internal class Condition_bt_NormalBossBTree_toudanshou_01u_node27 : Condition {
		/// <summary>
		/// Inverted check: success when InDayliInst returns anything but success, failure when it
		/// succeeds. The assert fires only in debug builds, and the cast throws for a
		/// non-RootAgent.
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
	internal class Condition_bt_NormalBossBTree_toudanshou_01u_node8 : Condition {
		/// <summary>
		/// Only an exact success passes; failure, running and invalid all become failure.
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
	internal class Condition_bt_NormalBossBTree_toudanshou_01u_node9 : Condition {
		/// <summary>
		/// Distance 15 is passed unchanged to IsTargetFarAwayFromBornPos, the same value the
		/// tianshi boss uses.
		/// </summary>
		int opl_p0;
		public Condition_bt_NormalBossBTree_toudanshou_01u_node9() {
			opl_p0 = 15;
		}
		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus) {
			System.Diagnostics.Debug.Assert(pAgent != null);
			RootAgent ra = (RootAgent)pAgent;
			EBTStatus result = ra.IsTargetFarAwayFromBornPos(opl_p0);
			return (result == EBTStatus.BT_SUCCESS) ? EBTStatus.BT_SUCCESS : EBTStatus.BT_FAILURE;
		}
	}
	//<Action_node>
	[GeneratedTypeMetaInfoAttribute]
	internal class Action_bt_NormalBossBTree_toudanshou_01u_node15 : Action {
		public Action_bt_NormalBossBTree_toudanshou_01u_node15() {
			m_resultOption = EBTStatus.BT_INVALID;
		}
		/// <summary>
		/// Returns the move's status as is, so a move still in progress reports running to its
		/// parent.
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
	internal class Action_bt_NormalBossBTree_toudanshou_01u_node47 : Action {
		/// <summary>
		/// Fixed arguments 8, 0 and 0 for IsTargetInSpecialRange; node19 and node43 hold the same
		/// three values, so all three nodes make the same range check.
		/// </summary>
		double method_p0;
		double method_p1;
		int method_p2;
		public Action_bt_NormalBossBTree_toudanshou_01u_node47() {
			m_resultOption = EBTStatus.BT_INVALID;
			method_p0 = 8;
			method_p1 = 0;
			method_p2 = 0;
		}
		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus) {
			System.Diagnostics.Debug.Assert(pAgent != null);
			RootAgent ra = (RootAgent)pAgent;
			EBTStatus result = ra.IsTargetInSpecialRange(method_p0, method_p1, method_p2);
			return result;
		}
	}
	//<Action_node>
	[GeneratedTypeMetaInfoAttribute]
	internal class Action_bt_NormalBossBTree_toudanshou_01u_node48 : Action {
		int method_p0;
		public Action_bt_NormalBossBTree_toudanshou_01u_node48() {
			m_resultOption = EBTStatus.BT_INVALID;
			method_p0 = 60130408;
		}
		/// <summary>
		/// Asks whether buff 60130408 is present and returns that status directly; the id is passed
		/// as is.
		/// </summary>
		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus) {
			System.Diagnostics.Debug.Assert(pAgent != null);
			RootAgent ra = (RootAgent)pAgent;
			EBTStatus result = ra.HasBuff(method_p0);
			return result;
		}
	}
	//<Action_node>
	[GeneratedTypeMetaInfoAttribute]
	internal class Action_bt_NormalBossBTree_toudanshou_01u_node49 : Action {
		int method_p0;
		public Action_bt_NormalBossBTree_toudanshou_01u_node49() {
			m_resultOption = EBTStatus.BT_INVALID;
			method_p0 = 601301;
		}
		/// <summary>
		/// Casts skill 601301 and reports CastSkill's status without change.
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
	internal class Action_bt_NormalBossBTree_toudanshou_01u_node19 : Action {
		double method_p0;
		double method_p1;
		int method_p2;
		public Action_bt_NormalBossBTree_toudanshou_01u_node19() {
			m_resultOption = EBTStatus.BT_INVALID;
			method_p0 = 8;
			method_p1 = 0;
			method_p2 = 0;
		}
		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus) {
			System.Diagnostics.Debug.Assert(pAgent != null);
			RootAgent ra = (RootAgent)pAgent;
			EBTStatus result = ra.IsTargetInSpecialRange(method_p0, method_p1, method_p2);
			return result;
		}
	}
	//<Action_node>
	[GeneratedTypeMetaInfoAttribute]
	internal class Action_bt_NormalBossBTree_toudanshou_01u_node6 : Action {
		int method_p0;
		public Action_bt_NormalBossBTree_toudanshou_01u_node6() {
			m_resultOption = EBTStatus.BT_INVALID;
			method_p0 = 60130103;
		}
		/// <summary>
		/// Buff check with id 60130103, returned unchanged.
		/// </summary>
		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus) {
			System.Diagnostics.Debug.Assert(pAgent != null);
			RootAgent ra = (RootAgent)pAgent;
			EBTStatus result = ra.HasBuff(method_p0);
			return result;
		}
	}
	//<Action_node>
	[GeneratedTypeMetaInfoAttribute]
	internal class Action_bt_NormalBossBTree_toudanshou_01u_node14 : Action {
		int method_p0;
		public Action_bt_NormalBossBTree_toudanshou_01u_node14() {
			m_resultOption = EBTStatus.BT_INVALID;
			method_p0 = 601303;
		}
		/// <summary>
		/// Casts skill 601303; its success, failure or running status becomes this node's status.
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
	internal class Action_bt_NormalBossBTree_toudanshou_01u_node43 : Action {
		double method_p0;
		double method_p1;
		int method_p2;
		public Action_bt_NormalBossBTree_toudanshou_01u_node43() {
			m_resultOption = EBTStatus.BT_INVALID;
			method_p0 = 8;
			method_p1 = 0;
			method_p2 = 0;
		}
		/// <summary>
		/// Same range check as node47 and node19 with arguments 8, 0 and 0.
		/// </summary>
		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus) {
			System.Diagnostics.Debug.Assert(pAgent != null);
			RootAgent ra = (RootAgent)pAgent;
			EBTStatus result = ra.IsTargetInSpecialRange(method_p0, method_p1, method_p2);
			return result;
		}
	}
}
