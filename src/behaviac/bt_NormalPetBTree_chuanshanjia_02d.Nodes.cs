/*
 * Node classes that each forward one call, with fixed arguments, to the RootAgent the tree runs
 * on, holding no state beyond those constants. The Conditions turn anything but an exact
 * BT_SUCCESS into BT_FAILURE, while the Actions pass the agent's status through. The two
 * decorators only set their child-end flag and leave inversion and forced success to their base
 * classes.
 */
namespace behaviac
{
	/// <summary>
	/// Returns HeroPathFinding's status unchanged, so a running result stays running for whatever
	/// parent ticks this node.
	/// </summary>
	[behaviac.GeneratedTypeMetaInfo()]
	class Action_bt_NormalPetBTree_chuanshanjia_02d_node10 : Action
	{
		public Action_bt_NormalPetBTree_chuanshanjia_02d_node10()
		{
			m_resultOption = EBTStatus.BT_INVALID;
		}

		protected override EBTStatus update_impl(Agent pAgent, behaviac.EBTStatus childStatus)
		{
			EBTStatus result = (EBTStatus)((RootAgent)pAgent).HeroPathFinding();
			return result;
		}
	}

	[behaviac.GeneratedTypeMetaInfo()]
	class Action_bt_NormalPetBTree_chuanshanjia_02d_node11 : Action
	{
		public Action_bt_NormalPetBTree_chuanshanjia_02d_node11()
		{
			m_resultOption = EBTStatus.BT_INVALID;
		}

		protected override EBTStatus update_impl(Agent pAgent, behaviac.EBTStatus childStatus)
		{
			EBTStatus result = (EBTStatus)((RootAgent)pAgent).MoveToHero();
			return result;
		}
	}
	[behaviac.GeneratedTypeMetaInfo()]
	class Action_bt_NormalPetBTree_chuanshanjia_02d_node39 : Action
	{
		int method_p0;
		public Action_bt_NormalPetBTree_chuanshanjia_02d_node39()
		{
			m_resultOption = EBTStatus.BT_INVALID;
			// 15 is a larger value than the 3 that node8 passes to the same method.
			method_p0 = 15;
		}

		protected override EBTStatus update_impl(Agent pAgent, behaviac.EBTStatus childStatus)
		{
			EBTStatus result = (EBTStatus)((RootAgent)pAgent).IsPetFarAwayFromPlayer(method_p0);
			return result;
		}
	}
	/// <summary>
	/// Returns TransferToHero's status as is; this node holds no arguments.
	/// </summary>
	[behaviac.GeneratedTypeMetaInfo()]
	class Action_bt_NormalPetBTree_chuanshanjia_02d_node40 : Action
	{
		public Action_bt_NormalPetBTree_chuanshanjia_02d_node40()
		{
			m_resultOption = EBTStatus.BT_INVALID;
		}

		protected override EBTStatus update_impl(Agent pAgent, behaviac.EBTStatus childStatus)
		{
			EBTStatus result = (EBTStatus)((RootAgent)pAgent).TransferToHero();
			return result;
		}
	}

	[behaviac.GeneratedTypeMetaInfo()]
	class Condition_bt_NormalPetBTree_chuanshanjia_02d_node65 : Condition
	{
		double opl_p0;
		public Condition_bt_NormalPetBTree_chuanshanjia_02d_node65()
		{
			opl_p0 = (11.0);
		}

		protected override EBTStatus update_impl(Agent pAgent, behaviac.EBTStatus childStatus)
		{
			EBTStatus result = (EBTStatus)((RootAgent)pAgent).IsPetTargetFarawayFromHero(opl_p0);
            // A running or invalid answer counts as failure here, unlike in the Action nodes,
            // which pass it through.
            bool bexpected = result == (EBTStatus)(behaviac.EBTStatus.BT_SUCCESS);

			return (bexpected == true) ? EBTStatus.BT_SUCCESS : EBTStatus.BT_FAILURE;
		}
	}

	[behaviac.GeneratedTypeMetaInfo()]
	class Condition_bt_NormalPetBTree_chuanshanjia_02d_node8 : Condition
	{
		int opl_p0;
		public Condition_bt_NormalPetBTree_chuanshanjia_02d_node8()
		{
			// Same method as node39 but with 3, and as a Condition it reports only success or
			// failure.
			opl_p0 = 3;
		}

		protected override EBTStatus update_impl(Agent pAgent, behaviac.EBTStatus childStatus)
		{
			EBTStatus result = (EBTStatus)((RootAgent)pAgent).IsPetFarAwayFromPlayer(opl_p0);
            bool bexpected = result == (EBTStatus)(behaviac.EBTStatus.BT_SUCCESS);

			return (bexpected == true) ? EBTStatus.BT_SUCCESS : EBTStatus.BT_FAILURE;
		}
	}
	[behaviac.GeneratedTypeMetaInfo()]
	class Action_bt_NormalPetBTree_chuanshanjia_02d_node9 : Action
	{
		public Action_bt_NormalPetBTree_chuanshanjia_02d_node9()
		{
			m_resultOption = EBTStatus.BT_INVALID;
		}

		protected override EBTStatus update_impl(Agent pAgent, behaviac.EBTStatus childStatus)
		{
			EBTStatus result = (EBTStatus)((RootAgent)pAgent).MoveToHero();
			return result;
		}
	}
	[behaviac.GeneratedTypeMetaInfo()]
	class Action_bt_NormalPetBTree_chuanshanjia_02d_node3 : Action
	{
		double method_p0;
		double method_p1;
		int method_p2;
		public Action_bt_NormalPetBTree_chuanshanjia_02d_node3()
		{
			m_resultOption = EBTStatus.BT_INVALID;
			// IsTargetInSpecialRange gets 3, 0 and 0 here; the three values are passed in order as
			// they stand.
			method_p0 = 3;
			method_p1 = 0;
			method_p2 = 0;
		}

		protected override EBTStatus update_impl(Agent pAgent, behaviac.EBTStatus childStatus)
		{
			EBTStatus result = (EBTStatus)((RootAgent)pAgent).IsTargetInSpecialRange(method_p0, method_p1, method_p2);
			return result;
		}
	}
	[behaviac.GeneratedTypeMetaInfo()]
	class DecoratorNot_bt_NormalPetBTree_chuanshanjia_02d_node22 : DecoratorNot
	{
		public DecoratorNot_bt_NormalPetBTree_chuanshanjia_02d_node22()
		{
			// With false, DecoratorNot applies its inversion on every tick instead of waiting for
			// the child to end.
			m_bDecorateWhenChildEnds = false;
		}

	}
	[behaviac.GeneratedTypeMetaInfo()]
	class Action_bt_NormalPetBTree_chuanshanjia_02d_node20 : Action
	{
		public Action_bt_NormalPetBTree_chuanshanjia_02d_node20()
		{
			m_resultOption = EBTStatus.BT_INVALID;
		}

		protected override EBTStatus update_impl(Agent pAgent, behaviac.EBTStatus childStatus)
		{
			EBTStatus result = (EBTStatus)((RootAgent)pAgent).IsTargetPassiveMonster();
			return result;
		}
	}
	[behaviac.GeneratedTypeMetaInfo()]
	class DecoratorAlwaysSuccess_bt_NormalPetBTree_chuanshanjia_02d_node63 : DecoratorAlwaysSuccess
	{
		public DecoratorAlwaysSuccess_bt_NormalPetBTree_chuanshanjia_02d_node63()
		{
			// With false, DecoratorAlwaysSuccess reports success on every tick, even while its
			// child is still running.
			m_bDecorateWhenChildEnds = false;
		}

	}

/*
 * Each class is one behaviour-tree node that behaviac builds and ticks against a pet agent. Action
 * nodes cast the agent to RootAgent, call one query or movement method with arguments fixed in the
 * constructor, and return that call's status unchanged, so a method reporting BT_RUNNING keeps the
 * node running. Condition nodes make the same kind of call but turn every status other than
 * BT_SUCCESS into BT_FAILURE. Decorator nodes add no code, only a flag on inherited behaviour.
 * Nodes share no state except the agent, and every field is written once in its constructor and
 * only read afterwards.
 */
	/// <summary>
	/// Calls RootAgent.CastSkill with 305402; node33 makes the identical call with its own copy of
	/// the value, so changing one leaves the other unchanged.
	/// </summary>
	[GeneratedTypeMetaInfoAttribute()]
	class Action_bt_NormalPetBTree_chuanshanjia_02d_node4 : Action
	{
		private int method_p0;
		public Action_bt_NormalPetBTree_chuanshanjia_02d_node4()
		{
			// BT_INVALID sets no fixed result option, so the tree sees whatever update_impl
			// returns.
			m_resultOption = EBTStatus.BT_INVALID;
			method_p0 = 305402;
		}

		/// <summary>
		/// The cast throws InvalidCastException if the tree runs on an agent that is not a
		/// RootAgent, and a null agent fails with NullReferenceException at the call.
		/// </summary>
		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus result = ((RootAgent)pAgent).CastSkill(method_p0);

			return result;
		}
	}

	/// <summary>
	/// Calls IsTargetInSpecialRange with 6.0, 3.0 and 0; node54 passes the same three values, while
	/// node32 passes 3.0, 0.0 and 0.
	/// </summary>
	[GeneratedTypeMetaInfoAttribute()]
	class Action_bt_NormalPetBTree_chuanshanjia_02d_node44 : Action
	{
		/// <summary>
		/// The two doubles and the int are forwarded in declaration order, so their order here must
		/// match the method's parameter order.
		/// </summary>
		private double method_p0;
		private double method_p1;
		private int method_p2;
		public Action_bt_NormalPetBTree_chuanshanjia_02d_node44()
		{
			m_resultOption = EBTStatus.BT_INVALID;
			method_p0 = 6.000000;
			method_p1 = 3.000000;
			method_p2 = 0;
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus result = ((RootAgent)pAgent).IsTargetInSpecialRange(method_p0, method_p1, method_p2);

			return result;
		}
	}

	/// <summary>
	/// Inverts its child's status: success becomes failure and failure becomes success, while
	/// BT_RUNNING passes through unchanged.
	/// </summary>
	[GeneratedTypeMetaInfoAttribute()]
	class DecoratorNot_bt_NormalPetBTree_chuanshanjia_02d_node45 : DecoratorNot
	{
		public DecoratorNot_bt_NormalPetBTree_chuanshanjia_02d_node45()
		{
			// With false, the inversion runs on every tick rather than only after the child has
			// finished.
			m_bDecorateWhenChildEnds = false;
		}
	}

	/// <summary>
	/// Calls IsTargetPassiveMonster with no arguments; node21, node26, node55 and node27 make the
	/// same call as separate node instances.
	/// </summary>
	[GeneratedTypeMetaInfoAttribute()]
	class Action_bt_NormalPetBTree_chuanshanjia_02d_node47 : Action
	{
		public Action_bt_NormalPetBTree_chuanshanjia_02d_node47()
		{
			m_resultOption = EBTStatus.BT_INVALID;
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus result = ((RootAgent)pAgent).IsTargetPassiveMonster();

			return result;
		}
	}

	/// <summary>
	/// Calls CastSkill with 305401, the other skill value used in this set; node57 passes the same
	/// value.
	/// </summary>
	[GeneratedTypeMetaInfoAttribute()]
	class Action_bt_NormalPetBTree_chuanshanjia_02d_node46 : Action
	{
		private int method_p0;
		public Action_bt_NormalPetBTree_chuanshanjia_02d_node46()
		{
			m_resultOption = EBTStatus.BT_INVALID;
			method_p0 = 305401;
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus result = ((RootAgent)pAgent).CastSkill(method_p0);

			return result;
		}
	}

	/// <summary>
	/// Calls IsTargetInVisionRange with 2.0; node29 is identical.
	/// </summary>
	[GeneratedTypeMetaInfoAttribute()]
	class Action_bt_NormalPetBTree_chuanshanjia_02d_node5 : Action
	{
		/// <summary>
		/// Held as a float, unlike the double arguments of the IsTargetInSpecialRange nodes, so its
		/// type must match that method's parameter type.
		/// </summary>
		private float method_p0;
		public Action_bt_NormalPetBTree_chuanshanjia_02d_node5()
		{
			m_resultOption = EBTStatus.BT_INVALID;
			method_p0 = 2.000000f;
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus result = ((RootAgent)pAgent).IsTargetInVisionRange(method_p0);

			return result;
		}
	}

	/// <summary>
	/// A second Not decorator with the same per-tick inversion as node45.
	/// </summary>
	[GeneratedTypeMetaInfoAttribute()]
	class DecoratorNot_bt_NormalPetBTree_chuanshanjia_02d_node23 : DecoratorNot
	{
		public DecoratorNot_bt_NormalPetBTree_chuanshanjia_02d_node23()
		{
			m_bDecorateWhenChildEnds = false;
		}
	}

	/// <summary>
	/// A passive-monster check whose status is returned as is; any inversion is left to a Not
	/// decorator above it in the tree.
	/// </summary>
	[GeneratedTypeMetaInfoAttribute()]
	class Action_bt_NormalPetBTree_chuanshanjia_02d_node21 : Action
	{
		public Action_bt_NormalPetBTree_chuanshanjia_02d_node21()
		{
			m_resultOption = EBTStatus.BT_INVALID;
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus result = ((RootAgent)pAgent).IsTargetPassiveMonster();

			return result;
		}
	}

	/// <summary>
	/// Returns what MoveToTarget reports, so while that is BT_RUNNING the node stays active and
	/// resumes on the next tick.
	/// </summary>
	[GeneratedTypeMetaInfoAttribute()]
	class Action_bt_NormalPetBTree_chuanshanjia_02d_node6 : Action
	{
		public Action_bt_NormalPetBTree_chuanshanjia_02d_node6()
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
	/// Range check with 3.0, 0.0 and 0, a different set of values from the 6.0, 3.0 and 0 used by
	/// node44 and node54.
	/// </summary>
	[GeneratedTypeMetaInfoAttribute()]
	class Action_bt_NormalPetBTree_chuanshanjia_02d_node32 : Action
	{
		private double method_p0;
		private double method_p1;
		private int method_p2;
		public Action_bt_NormalPetBTree_chuanshanjia_02d_node32()
		{
			m_resultOption = EBTStatus.BT_INVALID;
			method_p0 = 3.000000;
			method_p1 = 0.000000;
			method_p2 = 0;
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus result = ((RootAgent)pAgent).IsTargetInSpecialRange(method_p0, method_p1, method_p2);

			return result;
		}
	}

	/// <summary>
	/// Same passive-monster call as node47.
	/// </summary>
	[GeneratedTypeMetaInfoAttribute()]
	class Action_bt_NormalPetBTree_chuanshanjia_02d_node26 : Action
	{
		public Action_bt_NormalPetBTree_chuanshanjia_02d_node26()
		{
			m_resultOption = EBTStatus.BT_INVALID;
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus result = ((RootAgent)pAgent).IsTargetPassiveMonster();

			return result;
		}
	}

	/// <summary>
	/// Calls TargetTimeSinceLastBeAttackTimeCmp with 1 and 5.0 and reduces the result to a plain
	/// success or failure.
	/// </summary>
	[GeneratedTypeMetaInfoAttribute()]
	class Condition_bt_NormalPetBTree_chuanshanjia_02d_node34 : Condition
	{
		private int opl_p0;
		private double opl_p1;
		public Condition_bt_NormalPetBTree_chuanshanjia_02d_node34()
		{
			opl_p0 = 1;
			opl_p1 = 5.000000;
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus result = ((RootAgent)pAgent).TargetTimeSinceLastBeAttackTimeCmp(opl_p0, opl_p1);

			EBTStatus opr_result = EBTStatus.BT_SUCCESS;

			// For example, BT_SUCCESS from the call gives BT_SUCCESS, while BT_FAILURE, BT_RUNNING
			// or BT_INVALID all give BT_FAILURE, so this node never reports running.
			return ( result == opr_result ) ? EBTStatus.BT_SUCCESS : EBTStatus.BT_FAILURE;
		}
	}

	/// <summary>
	/// Same arguments, 1 and 5.0, as node34 but calls TargetTimeSinceLastAttackTimeCmp, the method
	/// for the target's own attacks rather than attacks on it.
	/// </summary>
	[GeneratedTypeMetaInfoAttribute()]
	class Condition_bt_NormalPetBTree_chuanshanjia_02d_node35 : Condition
	{
		private int opl_p0;
		private double opl_p1;
		public Condition_bt_NormalPetBTree_chuanshanjia_02d_node35()
		{
			opl_p0 = 1;
			opl_p1 = 5.000000;
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus result = ((RootAgent)pAgent).TargetTimeSinceLastAttackTimeCmp(opl_p0, opl_p1);

			EBTStatus opr_result = EBTStatus.BT_SUCCESS;

			return ( result == opr_result ) ? EBTStatus.BT_SUCCESS : EBTStatus.BT_FAILURE;
		}
	}

	/// <summary>
	/// Decorator that reports success in place of its child's result.
	/// </summary>
	[GeneratedTypeMetaInfoAttribute()]
	class DecoratorAlwaysSuccess_bt_NormalPetBTree_chuanshanjia_02d_node62 : DecoratorAlwaysSuccess
	{
		public DecoratorAlwaysSuccess_bt_NormalPetBTree_chuanshanjia_02d_node62()
		{
			// With false, the decorator is applied on every tick rather than only after the child
			// has finished.
			m_bDecorateWhenChildEnds = false;
		}
	}

	/// <summary>
	/// Same CastSkill call and value, 305402, as node4.
	/// </summary>
	[GeneratedTypeMetaInfoAttribute()]
	class Action_bt_NormalPetBTree_chuanshanjia_02d_node33 : Action
	{
		private int method_p0;
		public Action_bt_NormalPetBTree_chuanshanjia_02d_node33()
		{
			m_resultOption = EBTStatus.BT_INVALID;
			method_p0 = 305402;
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus result = ((RootAgent)pAgent).CastSkill(method_p0);

			return result;
		}
	}

	/// <summary>
	/// Same range values, 6.0, 3.0 and 0, as node44.
	/// </summary>
	[GeneratedTypeMetaInfoAttribute()]
	class Action_bt_NormalPetBTree_chuanshanjia_02d_node54 : Action
	{
		private double method_p0;
		private double method_p1;
		private int method_p2;
		public Action_bt_NormalPetBTree_chuanshanjia_02d_node54()
		{
			m_resultOption = EBTStatus.BT_INVALID;
			method_p0 = 6.000000;
			method_p1 = 3.000000;
			method_p2 = 0;
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus result = ((RootAgent)pAgent).IsTargetInSpecialRange(method_p0, method_p1, method_p2);

			return result;
		}
	}

	/// <summary>
	/// Same passive-monster call as node47.
	/// </summary>
	[GeneratedTypeMetaInfoAttribute()]
	class Action_bt_NormalPetBTree_chuanshanjia_02d_node55 : Action
	{
		public Action_bt_NormalPetBTree_chuanshanjia_02d_node55()
		{
			m_resultOption = EBTStatus.BT_INVALID;
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus result = ((RootAgent)pAgent).IsTargetPassiveMonster();

			return result;
		}
	}

	/// <summary>
	/// Duplicate of node34: TargetTimeSinceLastBeAttackTimeCmp with 1 and 5.0, with any status but
	/// success reported as failure.
	/// </summary>
	[GeneratedTypeMetaInfoAttribute()]
	class Condition_bt_NormalPetBTree_chuanshanjia_02d_node60 : Condition
	{
		private int opl_p0;
		private double opl_p1;
		public Condition_bt_NormalPetBTree_chuanshanjia_02d_node60()
		{
			opl_p0 = 1;
			opl_p1 = 5.000000;
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus result = ((RootAgent)pAgent).TargetTimeSinceLastBeAttackTimeCmp(opl_p0, opl_p1);

			EBTStatus opr_result = EBTStatus.BT_SUCCESS;

			return ( result == opr_result ) ? EBTStatus.BT_SUCCESS : EBTStatus.BT_FAILURE;
		}
	}

	/// <summary>
	/// Duplicate of node35: TargetTimeSinceLastAttackTimeCmp with 1 and 5.0.
	/// </summary>
	[GeneratedTypeMetaInfoAttribute()]
	class Condition_bt_NormalPetBTree_chuanshanjia_02d_node61 : Condition
	{
		private int opl_p0;
		private double opl_p1;
		public Condition_bt_NormalPetBTree_chuanshanjia_02d_node61()
		{
			opl_p0 = 1;
			opl_p1 = 5.000000;
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus result = ((RootAgent)pAgent).TargetTimeSinceLastAttackTimeCmp(opl_p0, opl_p1);

			EBTStatus opr_result = EBTStatus.BT_SUCCESS;

			return ( result == opr_result ) ? EBTStatus.BT_SUCCESS : EBTStatus.BT_FAILURE;
		}
	}

	/// <summary>
	/// Same CastSkill call and value, 305401, as node46.
	/// </summary>
	[GeneratedTypeMetaInfoAttribute()]
	class Action_bt_NormalPetBTree_chuanshanjia_02d_node57 : Action
	{
		private int method_p0;
		public Action_bt_NormalPetBTree_chuanshanjia_02d_node57()
		{
			m_resultOption = EBTStatus.BT_INVALID;
			method_p0 = 305401;
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus result = ((RootAgent)pAgent).CastSkill(method_p0);

			return result;
		}
	}

	/// <summary>
	/// Same vision check with 2.0f as node5.
	/// </summary>
	[GeneratedTypeMetaInfoAttribute()]
	class Action_bt_NormalPetBTree_chuanshanjia_02d_node29 : Action
	{
		private float method_p0;
		public Action_bt_NormalPetBTree_chuanshanjia_02d_node29()
		{
			m_resultOption = EBTStatus.BT_INVALID;
			method_p0 = 2.000000f;
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus result = ((RootAgent)pAgent).IsTargetInVisionRange(method_p0);

			return result;
		}
	}

	/// <summary>
	/// Same passive-monster call as node47.
	/// </summary>
	[GeneratedTypeMetaInfoAttribute()]
	class Action_bt_NormalPetBTree_chuanshanjia_02d_node27 : Action
	{
		public Action_bt_NormalPetBTree_chuanshanjia_02d_node27()
		{
			m_resultOption = EBTStatus.BT_INVALID;
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus result = ((RootAgent)pAgent).IsTargetPassiveMonster();

			return result;
		}
	}

	/// <summary>
	/// A third copy of the check made by node34 and node60, with the same 1 and 5.0.
	/// </summary>
	[GeneratedTypeMetaInfoAttribute()]
	class Condition_bt_NormalPetBTree_chuanshanjia_02d_node36 : Condition
	{
		private int opl_p0;
		private double opl_p1;
		public Condition_bt_NormalPetBTree_chuanshanjia_02d_node36()
		{
			opl_p0 = 1;
			opl_p1 = 5.000000;
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus result = ((RootAgent)pAgent).TargetTimeSinceLastBeAttackTimeCmp(opl_p0, opl_p1);

			EBTStatus opr_result = EBTStatus.BT_SUCCESS;

			return ( result == opr_result ) ? EBTStatus.BT_SUCCESS : EBTStatus.BT_FAILURE;
		}
	}

	/// <summary>
	/// A third copy of the check made by node35 and node61, with the same 1 and 5.0.
	/// </summary>
	[GeneratedTypeMetaInfoAttribute()]
	class Condition_bt_NormalPetBTree_chuanshanjia_02d_node37 : Condition
	{
		private int opl_p0;
		private double opl_p1;
		public Condition_bt_NormalPetBTree_chuanshanjia_02d_node37()
		{
			opl_p0 = 1;
			opl_p1 = 5.000000;
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus result = ((RootAgent)pAgent).TargetTimeSinceLastAttackTimeCmp(opl_p0, opl_p1);

			EBTStatus opr_result = EBTStatus.BT_SUCCESS;

			return ( result == opr_result ) ? EBTStatus.BT_SUCCESS : EBTStatus.BT_FAILURE;
		}
	}

	/// <summary>
	/// Same MoveToTarget call as node6, including its pass-through of BT_RUNNING.
	/// </summary>
	[GeneratedTypeMetaInfoAttribute()]
	class Action_bt_NormalPetBTree_chuanshanjia_02d_node30 : Action
	{
		public Action_bt_NormalPetBTree_chuanshanjia_02d_node30()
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
	/// Calls IsPetFarAwayFromPlayer with the int 3; node15 passes the same value.
	/// </summary>
	[GeneratedTypeMetaInfoAttribute()]
	class Action_bt_NormalPetBTree_chuanshanjia_02d_node18 : Action
	{
		private int method_p0;
		public Action_bt_NormalPetBTree_chuanshanjia_02d_node18()
		{
			m_resultOption = EBTStatus.BT_INVALID;
			method_p0 = 3;
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			// The result is returned unchanged, so any failure from the check reaches the parent
			// as a failure.
			EBTStatus result = ((RootAgent)pAgent).IsPetFarAwayFromPlayer(method_p0);

			return result;
		}
	}

	/// <summary>
	/// Returns what MoveToHero reports; a BT_RUNNING status keeps this node active across ticks.
	/// </summary>
	[GeneratedTypeMetaInfoAttribute()]
	class Action_bt_NormalPetBTree_chuanshanjia_02d_node19 : Action
	{
		public Action_bt_NormalPetBTree_chuanshanjia_02d_node19()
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
	/// Not decorator with the same per-tick inversion of success and failure as node45.
	/// </summary>
	[GeneratedTypeMetaInfoAttribute()]
	class DecoratorNot_bt_NormalPetBTree_chuanshanjia_02d_node16 : DecoratorNot
	{
		public DecoratorNot_bt_NormalPetBTree_chuanshanjia_02d_node16()
		{
			m_bDecorateWhenChildEnds = false;
		}
	}

	/// <summary>
	/// Same IsPetFarAwayFromPlayer call with 3 as node18.
	/// </summary>
	[GeneratedTypeMetaInfoAttribute()]
	class Action_bt_NormalPetBTree_chuanshanjia_02d_node15 : Action
	{
		private int method_p0;
		public Action_bt_NormalPetBTree_chuanshanjia_02d_node15()
		{
			m_resultOption = EBTStatus.BT_INVALID;
			method_p0 = 3;
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus result = ((RootAgent)pAgent).IsPetFarAwayFromPlayer(method_p0);

			return result;
		}
	}

	/// <summary>
	/// Calls MoveStop with no arguments and returns its status as is.
	/// </summary>
	[GeneratedTypeMetaInfoAttribute()]
	class Action_bt_NormalPetBTree_chuanshanjia_02d_node13 : Action
	{
		public Action_bt_NormalPetBTree_chuanshanjia_02d_node13()
		{
			m_resultOption = EBTStatus.BT_INVALID;
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus result = ((RootAgent)pAgent).MoveStop();

			return result;
		}
	}
}
