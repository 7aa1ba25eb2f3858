/*
 * Defines the leaf nodes for another boss's behavior tree in the same pattern. Each node casts the
 * agent to RootAgent, calls one method with fixed arguments and returns a status. Action nodes
 * pass the method's status through unchanged, RUNNING included. Condition nodes compare it with
 * BT_SUCCESS and reduce the outcome to success or failure. Besides the shared range, cast and
 * chase actions, this set adds a query on the target's buff, a distance-from-birth-position test,
 * a move back to the birth position and an always-success decorator.
 */
using System;

namespace behaviac
{
	/// <summary>
	/// Inverts InDayliInst. Any status other than BT_SUCCESS, including BT_FAILURE, BT_RUNNING or
	/// BT_INVALID, yields BT_SUCCESS, and a success yields BT_FAILURE.
	/// </summary>
	[GeneratedTypeMetaInfoAttribute]
	internal class Condition_bt_NormalBossBTree_XinBa_node26 : behaviac.Condition
	{
		/// <summary>
		/// Unlike the actions, conditions set no result option, so update_impl alone decides the
		/// reported status.
		/// </summary>
		public Condition_bt_NormalBossBTree_XinBa_node26()
		{
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus result = ((RootAgent)pAgent).InDayliInst();

			EBTStatus opl_exp = (EBTStatus.BT_SUCCESS);
			bool opl_return = (result != opl_exp);

			return (opl_return ? EBTStatus.BT_SUCCESS : EBTStatus.BT_FAILURE);
		}
	}

	/// <summary>
	/// Succeeds only on an exact BT_SUCCESS from IsHeroInMainCity. A RUNNING result counts as
	/// failure, so this node never reports RUNNING.
	/// </summary>
	[GeneratedTypeMetaInfoAttribute]
	internal class Condition_bt_NormalBossBTree_XinBa_node28 : behaviac.Condition
	{
		public Condition_bt_NormalBossBTree_XinBa_node28()
		{
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus result = ((RootAgent)pAgent).IsHeroInMainCity();

			EBTStatus opl_exp = (EBTStatus.BT_SUCCESS);
			bool opl_return = (result == opl_exp);

			return (opl_return ? EBTStatus.BT_SUCCESS : EBTStatus.BT_FAILURE);
		}
	}

	/// <summary>
	/// Passes 15 unchanged to IsTargetFarAwayFromBornPos and maps the result the same way as
	/// node28.
	/// </summary>
	[GeneratedTypeMetaInfoAttribute]
	internal class Condition_bt_NormalBossBTree_XinBa_node29 : behaviac.Condition
	{
		private Int32 opl_p0 = 15;

		public Condition_bt_NormalBossBTree_XinBa_node29()
		{
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus result = ((RootAgent)pAgent).IsTargetFarAwayFromBornPos(opl_p0);

			EBTStatus opl_exp = (EBTStatus.BT_SUCCESS);
			bool opl_return = (result == opl_exp);

			return (opl_return ? EBTStatus.BT_SUCCESS : EBTStatus.BT_FAILURE);
		}
	}

	/// <summary>
	/// Returns MoveForwordBornPos's own status, so an unfinished move is reported as RUNNING, not
	/// as success.
	/// </summary>
	[GeneratedTypeMetaInfoAttribute]
	internal class Action_bt_NormalBossBTree_XinBa_node5 : behaviac.Action
	{
		public Action_bt_NormalBossBTree_XinBa_node5()
		{
			m_resultOption = EBTStatus.BT_INVALID;
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus result = ((RootAgent)pAgent).MoveForwordBornPos();

			return result;
		}
	}

	/// <summary>
	/// Makes the same range call, with the same 8.0, 0.0 and 0 arguments, as node39 of the other
	/// boss.
	/// </summary>
	[GeneratedTypeMetaInfoAttribute]
	internal class Action_bt_NormalBossBTree_XinBa_node32 : behaviac.Action
	{
		private Double method_p0 = 8.00000000000000000000000000000;
		private Double method_p1 = 0.0000000000000000000000000;
		private Int32 method_p2 = 0;

		public Action_bt_NormalBossBTree_XinBa_node32()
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
	/// Casts skill 601201 and reports the cast's status.
	/// </summary>
	[GeneratedTypeMetaInfoAttribute]
	internal class Action_bt_NormalBossBTree_XinBa_node33 : behaviac.Action
	{
		private Int32 method_p0 = 601201;

		public Action_bt_NormalBossBTree_XinBa_node33()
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
	/// Calls Targethasbuff with the fixed id 60120102. This is a different RootAgent method from
	/// the HasBuff used by the other boss.
	/// </summary>
	[GeneratedTypeMetaInfoAttribute]
	internal class Action_bt_NormalBossBTree_XinBa_node14 : behaviac.Action
	{
		private Int32 method_p0 = 60120102;

		public Action_bt_NormalBossBTree_XinBa_node14()
		{
			m_resultOption = EBTStatus.BT_INVALID;
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus result = ((RootAgent)pAgent).Targethasbuff(method_p0);

			return result;
		}
	}

	/// <summary>
	/// Makes the same range call as node32, but with 3.0 as the first argument.
	/// </summary>
	[GeneratedTypeMetaInfoAttribute]
	internal class Action_bt_NormalBossBTree_XinBa_node8 : behaviac.Action
	{
		private Double method_p0 = 3.00000000000000000000000000000;
		private Double method_p1 = 0.0000000000000000000000000;
		private Int32 method_p2 = 0;

		public Action_bt_NormalBossBTree_XinBa_node8()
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
	/// Casts skill 601202, with the cast's status passed through.
	/// </summary>
	[GeneratedTypeMetaInfoAttribute]
	internal class Action_bt_NormalBossBTree_XinBa_node9 : behaviac.Action
	{
		private Int32 method_p0 = 601202;

		public Action_bt_NormalBossBTree_XinBa_node9()
		{
			m_resultOption = EBTStatus.BT_INVALID;
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus result = ((RootAgent)pAgent).CastSkill(method_p0);

			return result;
		}
	}

	[GeneratedTypeMetaInfoAttribute]
	internal class Action_bt_NormalBossBTree_XinBa_node17 : behaviac.Action
	{
		public Action_bt_NormalBossBTree_XinBa_node17()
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
	/// Turns its child's result into success. With m_bDecorateWhenChildEnds false, behaviac applies
	/// this on every tick, so a RUNNING child is also reported as success instead of the decorator
	/// waiting for the child to end.
	/// </summary>
	[GeneratedTypeMetaInfoAttribute]
	internal class DecoratorAlwaysSuccess_bt_NormalBossBTree_XinBa_node19 : DecoratorAlwaysSuccess
	{
		public DecoratorAlwaysSuccess_bt_NormalBossBTree_XinBa_node19()
		{
			m_bDecorateWhenChildEnds = false;
		}
	}

	/// <summary>
	/// Leaves the skill choice to CastBestSkill.
	/// </summary>
	[GeneratedTypeMetaInfoAttribute]
	internal class Action_bt_NormalBossBTree_XinBa_node18 : behaviac.Action
	{
		public Action_bt_NormalBossBTree_XinBa_node18()
		{
			m_resultOption = EBTStatus.BT_INVALID;
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus result = ((RootAgent)pAgent).CastBestSkill();

			return result;
		}
	}

	[GeneratedTypeMetaInfoAttribute]
	internal class Action_bt_NormalBossBTree_XinBa_node3 : behaviac.Action
	{
		public Action_bt_NormalBossBTree_XinBa_node3()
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
	/// Returns InDayliInst's raw status, while node26 inverts the same call.
	/// </summary>
	[GeneratedTypeMetaInfoAttribute]
	internal class Action_bt_NormalBossBTree_XinBa_node10 : behaviac.Action
	{
		public Action_bt_NormalBossBTree_XinBa_node10()
		{
			m_resultOption = EBTStatus.BT_INVALID;
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus result = ((RootAgent)pAgent).InDayliInst();

			return result;
		}
	}

	[GeneratedTypeMetaInfoAttribute]
	internal class Action_bt_NormalBossBTree_XinBa_node6 : behaviac.Action
	{
		public Action_bt_NormalBossBTree_XinBa_node6()
		{
			m_resultOption = EBTStatus.BT_INVALID;
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus result = ((RootAgent)pAgent).MoveToHero();

			return result;
		}
	}

	[GeneratedTypeMetaInfoAttribute]
	internal class Action_bt_NormalBossBTree_XinBa_node22 : behaviac.Action
	{
		private Single method_p0 = 1f;

		public Action_bt_NormalBossBTree_XinBa_node22()
		{
			m_resultOption = EBTStatus.BT_INVALID;
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus result = ((RootAgent)pAgent).IsTargetInVisionRange(method_p0);

			return result;
		}
	}

	[GeneratedTypeMetaInfoAttribute]
	internal class Action_bt_NormalBossBTree_XinBa_node13 : behaviac.Action
	{
		public Action_bt_NormalBossBTree_XinBa_node13()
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
	/// Vision query with argument 2, where node22 passes 1.
	/// </summary>
	[GeneratedTypeMetaInfoAttribute]
	internal class Action_bt_NormalBossBTree_XinBa_node24 : behaviac.Action
	{
		private Single method_p0 = 2f;

		public Action_bt_NormalBossBTree_XinBa_node24()
		{
			m_resultOption = EBTStatus.BT_INVALID;
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus result = ((RootAgent)pAgent).IsTargetInVisionRange(method_p0);

			return result;
		}
	}

	[GeneratedTypeMetaInfoAttribute]
	internal class Action_bt_NormalBossBTree_XinBa_node4 : behaviac.Action
	{
		public Action_bt_NormalBossBTree_XinBa_node4()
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
	/// Passes 1 and 5.0 unchanged to TimeSinceLastBeAttackTimeCmp.
	/// </summary>
	[GeneratedTypeMetaInfoAttribute]
	internal class Action_bt_NormalBossBTree_XinBa_node25 : behaviac.Action
	{
		private Int32 method_p0 = 1;
		private Double method_p1 = 5.00000000000000000000000000000;

		public Action_bt_NormalBossBTree_XinBa_node25()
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
	/// Makes the same MoveToTarget call as node13, in a separate class so that each tree position
	/// has its own node.
	/// </summary>
	[GeneratedTypeMetaInfoAttribute]
	internal class Action_bt_NormalBossBTree_XinBa_node11 : behaviac.Action
	{
		public Action_bt_NormalBossBTree_XinBa_node11()
		{
			m_resultOption = EBTStatus.BT_INVALID;
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus result = ((RootAgent)pAgent).MoveToTarget();

			return result;
		}
	}
}
