/*
 * Defines the leaf and decorator node classes of the chuanshanjia pet tree, each sending a tick to
 * one RootAgent method with constant arguments fixed in its constructor. Action classes return the
 * method's status unchanged, while Condition classes reduce any status other than success to
 * failure. The decorator classes only set how they apply to their child. The same calls repeat
 * under different ids: two range-argument sets, (2, 0, 0) and (5, 2, 0), two CastSkill constants,
 * 305302 and 305301, and six IsTargetPassiveMonster leaves. Because each copy has its own
 * constants, changing one does not reach the others.
 */
using System;
using behaviac;
using UnityEngine;

namespace behaviac
{
	/// <summary>
	/// Action that returns HeroPathFinding's status unchanged. Result option BT_INVALID makes the
	/// node use the method's own status, so a running status keeps this node active.
	/// </summary>
	[behaviac.GeneratedTypeMetaInfoAttribute()]

	internal class Action_bt_NormalPetBTree_chuanshanjia_01d_node10 : Action
	{
		public Action_bt_NormalPetBTree_chuanshanjia_01d_node10() {
			m_resultOption = EBTStatus.BT_INVALID;
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus result = ((RootAgent)pAgent).HeroPathFinding();


			return result;

		}

	}

	/// <summary>
	/// Returns MoveToHero's status unchanged; node9 makes the same call as a separate class.
	/// </summary>
	[behaviac.GeneratedTypeMetaInfoAttribute()]

	internal class Action_bt_NormalPetBTree_chuanshanjia_01d_node11 : Action
	{
		public Action_bt_NormalPetBTree_chuanshanjia_01d_node11() {
			m_resultOption = EBTStatus.BT_INVALID;
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus result = ((RootAgent)pAgent).MoveToHero();


			return result;

		}

	}

	/// <summary>
	/// Calls IsPetFarAwayFromPlayer with 15 as an Action, so a running status passes through. node8
	/// calls the same method with 3 as a Condition.
	/// </summary>
	[behaviac.GeneratedTypeMetaInfoAttribute()]

	internal class Action_bt_NormalPetBTree_chuanshanjia_01d_node39 : Action
	{
		int method_p0;
		public Action_bt_NormalPetBTree_chuanshanjia_01d_node39() {
			m_resultOption = EBTStatus.BT_INVALID;
			method_p0 = (int)15;
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			// method_p0 : 15

			
			EBTStatus result = ((RootAgent)pAgent).IsPetFarAwayFromPlayer(method_p0);


			return result;

		}

	}

	/// <summary>
	/// Returns TransferToHero's status unchanged, including running.
	/// </summary>
	[behaviac.GeneratedTypeMetaInfoAttribute()]

	internal class Action_bt_NormalPetBTree_chuanshanjia_01d_node40 : Action
	{
		public Action_bt_NormalPetBTree_chuanshanjia_01d_node40() {
			m_resultOption = EBTStatus.BT_INVALID;
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus result = ((RootAgent)pAgent).TransferToHero();


			return result;

		}

	}

	/// <summary>
	/// Condition that passes the double 11 to IsPetTargetFarawayFromHero and keeps only a success.
	/// </summary>
	[behaviac.GeneratedTypeMetaInfoAttribute()]

	internal class Condition_bt_NormalPetBTree_chuanshanjia_01d_node65 : Condition
	{
		double opl_p0;
		public Condition_bt_NormalPetBTree_chuanshanjia_01d_node65() {
			opl_p0 = (double)11;
		}


		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			// opl_p0 : 11d


			EBTStatus result = ((RootAgent)pAgent).IsPetTargetFarawayFromHero(opl_p0);


			// Example: BT_RUNNING or BT_FAILURE both make success false, and the node reports
			// BT_FAILURE.
			bool success = (result == EBTStatus.BT_SUCCESS);

			return (success ? EBTStatus.BT_SUCCESS : EBTStatus.BT_FAILURE);
		}
	}

	/// <summary>
	/// Calls the same method as node39, but with 3 and as a Condition, so a running status here
	/// becomes failure instead of passing through.
	/// </summary>
	[behaviac.GeneratedTypeMetaInfoAttribute()]

	internal class Condition_bt_NormalPetBTree_chuanshanjia_01d_node8 : Condition
	{
		int opl_p0;
		public Condition_bt_NormalPetBTree_chuanshanjia_01d_node8() {
			opl_p0 = (int)3;
		}


		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			// opl_p0 : 3


			EBTStatus result = ((RootAgent)pAgent).IsPetFarAwayFromPlayer(opl_p0);


			bool success = (result == EBTStatus.BT_SUCCESS);

			return (success ? EBTStatus.BT_SUCCESS : EBTStatus.BT_FAILURE);
		}
	}

	/// <summary>
	/// Returns MoveToHero's status unchanged, like node11.
	/// </summary>
	[behaviac.GeneratedTypeMetaInfoAttribute()]

	internal class Action_bt_NormalPetBTree_chuanshanjia_01d_node9 : Action
	{
		public Action_bt_NormalPetBTree_chuanshanjia_01d_node9() {
			m_resultOption = EBTStatus.BT_INVALID;
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus result = ((RootAgent)pAgent).MoveToHero();


			return result;

		}

	}

	/// <summary>
	/// Calls IsTargetInSpecialRange with the doubles 2 and 0 and the int 0, returning the status
	/// unchanged. node32 has the same arguments.
	/// </summary>
	[behaviac.GeneratedTypeMetaInfoAttribute()]

	internal class Action_bt_NormalPetBTree_chuanshanjia_01d_node3 : Action
	{
		double method_p0;
		double method_p1;
		int method_p2;
		/// <summary>
		/// Arguments go in order double, double, int. node44 and node54 use 5, 2 and 0 instead.
		/// </summary>
		public Action_bt_NormalPetBTree_chuanshanjia_01d_node3() {
			m_resultOption = EBTStatus.BT_INVALID;
			method_p0 = (double)2;
			method_p1 = (double)0;
			method_p2 = (int)0;
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			// method_p0 : 2d
			// method_p1 : 0d
			// method_p2 : 0

			
			EBTStatus result = ((RootAgent)pAgent).IsTargetInSpecialRange(method_p0, method_p1, method_p2);


			return result;

		}

	}

	/// <summary>
	/// DecoratorNot that adds only this flag; the inversion itself comes from the base class.
	/// </summary>
	[behaviac.GeneratedTypeMetaInfoAttribute()]

	internal class DecoratorNot_bt_NormalPetBTree_chuanshanjia_01d_node22 : DecoratorNot
	{
		public DecoratorNot_bt_NormalPetBTree_chuanshanjia_01d_node22() {
			// With false, the decorator is applied to the child's status on every update, not only
			// when the child finishes.
			m_bDecorateWhenChildEnds = (bool)(false);
		}

	}

	/// <summary>
	/// Returns IsTargetPassiveMonster's status unchanged. It is one of six classes making this call
	/// with no arguments.
	/// </summary>
	[behaviac.GeneratedTypeMetaInfoAttribute()]

	internal class Action_bt_NormalPetBTree_chuanshanjia_01d_node20 : Action
	{
		public Action_bt_NormalPetBTree_chuanshanjia_01d_node20() {
			m_resultOption = EBTStatus.BT_INVALID;
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus result = ((RootAgent)pAgent).IsTargetPassiveMonster();


			return result;

		}

	}

	/// <summary>
	/// DecoratorAlwaysSuccess whose only setting is the flag below. node62 has the same setting.
	/// </summary>
	[behaviac.GeneratedTypeMetaInfoAttribute()]

	internal class DecoratorAlwaysSuccess_bt_NormalPetBTree_chuanshanjia_01d_node63 : DecoratorAlwaysSuccess
	{
		public DecoratorAlwaysSuccess_bt_NormalPetBTree_chuanshanjia_01d_node63() {
			// False makes the decorator act on every update of the child, not only after the child
			// ends.
			m_bDecorateWhenChildEnds = (bool)(false);
		}

	}

	/// <summary>
	/// Passes the constant 305302 to CastSkill and returns the status unchanged; node33 uses the
	/// same constant.
	/// </summary>
	[behaviac.GeneratedTypeMetaInfoAttribute()]

	internal class Action_bt_NormalPetBTree_chuanshanjia_01d_node4 : Action
	{
		int method_p0;
		public Action_bt_NormalPetBTree_chuanshanjia_01d_node4() {
			m_resultOption = EBTStatus.BT_INVALID;
			method_p0 = (int)305302;
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			// method_p0 : 305302

			
			EBTStatus result = ((RootAgent)pAgent).CastSkill(method_p0);


			return result;

		}

	}

	/// <summary>
	/// Second range-argument set: doubles 5 and 2, then int 0. node54 repeats it.
	/// </summary>
	[behaviac.GeneratedTypeMetaInfoAttribute()]

	internal class Action_bt_NormalPetBTree_chuanshanjia_01d_node44 : Action
	{
		double method_p0;
		double method_p1;
		int method_p2;
		public Action_bt_NormalPetBTree_chuanshanjia_01d_node44() {
			m_resultOption = EBTStatus.BT_INVALID;
			method_p0 = (double)5;
			method_p1 = (double)2;
			method_p2 = (int)0;
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			// method_p0 : 5d
			// method_p1 : 2d
			// method_p2 : 0

			
			EBTStatus result = ((RootAgent)pAgent).IsTargetInSpecialRange(method_p0, method_p1, method_p2);


			return result;

		}

	}

	/// <summary>
	/// Another DecoratorNot with the same flag, applied on every update of its child.
	/// </summary>
	[behaviac.GeneratedTypeMetaInfoAttribute()]

	internal class DecoratorNot_bt_NormalPetBTree_chuanshanjia_01d_node45 : DecoratorNot
	{
		public DecoratorNot_bt_NormalPetBTree_chuanshanjia_01d_node45() {
			m_bDecorateWhenChildEnds = (bool)(false);
		}

	}

	/// <summary>
	/// Returns IsTargetPassiveMonster's status unchanged.
	/// </summary>
	[behaviac.GeneratedTypeMetaInfoAttribute()]

	internal class Action_bt_NormalPetBTree_chuanshanjia_01d_node47 : Action
	{
		public Action_bt_NormalPetBTree_chuanshanjia_01d_node47() {
			m_resultOption = EBTStatus.BT_INVALID;
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus result = ((RootAgent)pAgent).IsTargetPassiveMonster();


			return result;

		}

	}

	/// <summary>
	/// Passes the constant 305301 to CastSkill; node57 uses the same constant.
	/// </summary>
	[behaviac.GeneratedTypeMetaInfoAttribute()]

	internal class Action_bt_NormalPetBTree_chuanshanjia_01d_node46 : Action
	{
		int method_p0;
		public Action_bt_NormalPetBTree_chuanshanjia_01d_node46() {
			m_resultOption = EBTStatus.BT_INVALID;
			method_p0 = (int)305301;
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			// method_p0 : 305301

			
			EBTStatus result = ((RootAgent)pAgent).CastSkill(method_p0);


			return result;

		}

	}

	/// <summary>
	/// Passes 2 as a float to IsTargetInVisionRange, whereas the range checks use doubles. node29
	/// is identical.
	/// </summary>
	[behaviac.GeneratedTypeMetaInfoAttribute()]

	internal class Action_bt_NormalPetBTree_chuanshanjia_01d_node5 : Action
	{
		float method_p0;
		public Action_bt_NormalPetBTree_chuanshanjia_01d_node5() {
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
	/// DecoratorNot with the flag false, like node22 and node45.
	/// </summary>
	[behaviac.GeneratedTypeMetaInfoAttribute()]

	internal class DecoratorNot_bt_NormalPetBTree_chuanshanjia_01d_node23 : DecoratorNot
	{
		public DecoratorNot_bt_NormalPetBTree_chuanshanjia_01d_node23() {
			m_bDecorateWhenChildEnds = (bool)(false);
		}

	}

	/// <summary>
	/// Returns IsTargetPassiveMonster's status unchanged.
	/// </summary>
	[behaviac.GeneratedTypeMetaInfoAttribute()]

	internal class Action_bt_NormalPetBTree_chuanshanjia_01d_node21 : Action
	{
		public Action_bt_NormalPetBTree_chuanshanjia_01d_node21() {
			m_resultOption = EBTStatus.BT_INVALID;
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus result = ((RootAgent)pAgent).IsTargetPassiveMonster();


			return result;

		}

	}

	/// <summary>
	/// Returns MoveToTarget's status unchanged, so a running status keeps the node active on later
	/// ticks.
	/// </summary>
	[behaviac.GeneratedTypeMetaInfoAttribute()]

	internal class Action_bt_NormalPetBTree_chuanshanjia_01d_node6 : Action
	{
		public Action_bt_NormalPetBTree_chuanshanjia_01d_node6() {
			m_resultOption = EBTStatus.BT_INVALID;
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus result = ((RootAgent)pAgent).MoveToTarget();


			return result;

		}

	}

	/// <summary>
	/// Same arguments as node3, (2, 0, 0), in a separate class.
	/// </summary>
	[behaviac.GeneratedTypeMetaInfoAttribute()]

	internal class Action_bt_NormalPetBTree_chuanshanjia_01d_node32 : Action
	{
		double method_p0;
		double method_p1;
		int method_p2;
		public Action_bt_NormalPetBTree_chuanshanjia_01d_node32() {
			m_resultOption = EBTStatus.BT_INVALID;
			method_p0 = (double)2;
			method_p1 = (double)0;
			method_p2 = (int)0;
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			// method_p0 : 2d
			// method_p1 : 0d
			// method_p2 : 0

			
			EBTStatus result = ((RootAgent)pAgent).IsTargetInSpecialRange(method_p0, method_p1, method_p2);


			return result;

		}

	}

	/// <summary>
	/// Returns IsTargetPassiveMonster's status unchanged.
	/// </summary>
	[behaviac.GeneratedTypeMetaInfoAttribute()]

	internal class Action_bt_NormalPetBTree_chuanshanjia_01d_node26 : Action
	{
		public Action_bt_NormalPetBTree_chuanshanjia_01d_node26() {
			m_resultOption = EBTStatus.BT_INVALID;
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus result = ((RootAgent)pAgent).IsTargetPassiveMonster();


			return result;

		}

	}

	/// <summary>
	/// Condition passing 1 and 5 to TargetTimeSinceLastBeAttackTimeCmp. node36 and node60 repeat it
	/// with their own constants.
	/// </summary>
	[behaviac.GeneratedTypeMetaInfoAttribute()]

	internal class Condition_bt_NormalPetBTree_chuanshanjia_01d_node34 : Condition
	{
		int opl_p0;
		double opl_p1;
		public Condition_bt_NormalPetBTree_chuanshanjia_01d_node34() {
			opl_p0 = (int)1;
			opl_p1 = (double)5;
		}


		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			// opl_p0 : 1
			// opl_p1 : 5d


			EBTStatus result = ((RootAgent)pAgent).TargetTimeSinceLastBeAttackTimeCmp(opl_p0, opl_p1);


			// Only BT_SUCCESS counts; any other status, including running, is reported as
			// BT_FAILURE.
			bool success = (result == EBTStatus.BT_SUCCESS);

			return (success ? EBTStatus.BT_SUCCESS : EBTStatus.BT_FAILURE);
		}
	}

	/// <summary>
	/// Condition passing 1 and 5 to TargetTimeSinceLastAttackTimeCmp; node37 and node61 repeat it.
	/// </summary>
	[behaviac.GeneratedTypeMetaInfoAttribute()]

	internal class Condition_bt_NormalPetBTree_chuanshanjia_01d_node35 : Condition
	{
		int opl_p0;
		double opl_p1;
		public Condition_bt_NormalPetBTree_chuanshanjia_01d_node35() {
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
	/// DecoratorAlwaysSuccess with the same flag as node63.
	/// </summary>
	[behaviac.GeneratedTypeMetaInfoAttribute()]

	internal class DecoratorAlwaysSuccess_bt_NormalPetBTree_chuanshanjia_01d_node62 : DecoratorAlwaysSuccess
	{
		public DecoratorAlwaysSuccess_bt_NormalPetBTree_chuanshanjia_01d_node62() {
			m_bDecorateWhenChildEnds = (bool)(false);
		}

	}

	/// <summary>
	/// CastSkill with 305302, the same constant as node4.
	/// </summary>
	[behaviac.GeneratedTypeMetaInfoAttribute()]

	internal class Action_bt_NormalPetBTree_chuanshanjia_01d_node33 : Action
	{
		int method_p0;
		public Action_bt_NormalPetBTree_chuanshanjia_01d_node33() {
			m_resultOption = EBTStatus.BT_INVALID;
			method_p0 = (int)305302;
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			// method_p0 : 305302
			
			EBTStatus result = ((RootAgent)pAgent).CastSkill(method_p0);


			return result;

		}

	}

	/// <summary>
	/// Range check with 5, 2 and 0, the same as node44.
	/// </summary>
	[behaviac.GeneratedTypeMetaInfoAttribute()]

	internal class Action_bt_NormalPetBTree_chuanshanjia_01d_node54 : Action
	{
		double method_p0;
		double method_p1;
		int method_p2;
		public Action_bt_NormalPetBTree_chuanshanjia_01d_node54() {
			m_resultOption = EBTStatus.BT_INVALID;
			method_p0 = (double)5;
			method_p1 = (double)2;
			method_p2 = (int)0;
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			// method_p0 : 5d
			// method_p1 : 2d
			// method_p2 : 0

			
			EBTStatus result = ((RootAgent)pAgent).IsTargetInSpecialRange(method_p0, method_p1, method_p2);


			return result;

		}

	}

	/// <summary>
	/// Returns IsTargetPassiveMonster's status unchanged.
	/// </summary>
	[behaviac.GeneratedTypeMetaInfoAttribute()]

	internal class Action_bt_NormalPetBTree_chuanshanjia_01d_node55 : Action
	{
		public Action_bt_NormalPetBTree_chuanshanjia_01d_node55() {
			m_resultOption = EBTStatus.BT_INVALID;
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus result = ((RootAgent)pAgent).IsTargetPassiveMonster();


			return result;

		}

	}

	/// <summary>
	/// Third copy of the BeAttack timing condition with arguments 1 and 5.
	/// </summary>
	[behaviac.GeneratedTypeMetaInfoAttribute()]

	internal class Condition_bt_NormalPetBTree_chuanshanjia_01d_node60 : Condition
	{
		int opl_p0;
		double opl_p1;
		public Condition_bt_NormalPetBTree_chuanshanjia_01d_node60() {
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
	/// Third copy of the Attack timing condition with arguments 1 and 5.
	/// </summary>
	[behaviac.GeneratedTypeMetaInfoAttribute()]

	internal class Condition_bt_NormalPetBTree_chuanshanjia_01d_node61 : Condition
	{
		int opl_p0;
		double opl_p1;
		public Condition_bt_NormalPetBTree_chuanshanjia_01d_node61() {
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
	/// CastSkill with 305301, the same constant as node46.
	/// </summary>
	[behaviac.GeneratedTypeMetaInfoAttribute()]

	internal class Action_bt_NormalPetBTree_chuanshanjia_01d_node57 : Action
	{
		int method_p0;
		public Action_bt_NormalPetBTree_chuanshanjia_01d_node57() {
			m_resultOption = EBTStatus.BT_INVALID;
			method_p0 = (int)305301;
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			// method_p0 : 305301
			
			EBTStatus result = ((RootAgent)pAgent).CastSkill(method_p0);


			return result;

		}

	}

	/// <summary>
	/// Vision check passing 2 as a float, as in node5.
	/// </summary>
	[behaviac.GeneratedTypeMetaInfoAttribute()]

	internal class Action_bt_NormalPetBTree_chuanshanjia_01d_node29 : Action
	{
		float method_p0;
		public Action_bt_NormalPetBTree_chuanshanjia_01d_node29() {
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
	/// Last of the six IsTargetPassiveMonster leaves; it returns the status unchanged.
	/// </summary>
	[behaviac.GeneratedTypeMetaInfoAttribute()]

	internal class Action_bt_NormalPetBTree_chuanshanjia_01d_node27 : Action
	{
		public Action_bt_NormalPetBTree_chuanshanjia_01d_node27() {
			m_resultOption = EBTStatus.BT_INVALID;
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus result = ((RootAgent)pAgent).IsTargetPassiveMonster();


			return result;

		}

	}

	/// <summary>
	/// Condition identical to node34, so only a success from the method passes.
	/// </summary>
	[behaviac.GeneratedTypeMetaInfoAttribute()]

	internal class Condition_bt_NormalPetBTree_chuanshanjia_01d_node36 : Condition
	{
		int opl_p0;
		double opl_p1;
		public Condition_bt_NormalPetBTree_chuanshanjia_01d_node36() {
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
	/// Condition identical to node35, so only a success from the method passes.
	/// </summary>
	[behaviac.GeneratedTypeMetaInfoAttribute()]

	internal class Condition_bt_NormalPetBTree_chuanshanjia_01d_node37 : Condition
	{
		int opl_p0;
		double opl_p1;
		public Condition_bt_NormalPetBTree_chuanshanjia_01d_node37() {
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
	/// Returns MoveToTarget's status unchanged, the same as node6.
	/// </summary>
	[behaviac.GeneratedTypeMetaInfoAttribute()]

	internal class Action_bt_NormalPetBTree_chuanshanjia_01d_node30 : Action
	{
		public Action_bt_NormalPetBTree_chuanshanjia_01d_node30() {
			m_resultOption = EBTStatus.BT_INVALID;
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus result = ((RootAgent)pAgent).MoveToTarget();


			return result;

		}

	}
}
