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
}
