/*
 * Defines the leaf node classes of the langren_03d boss tree. Each class casts the ticked agent to
 * RootAgent, calls one method with constants fixed in its constructor, and turns the result into a
 * node status. Action classes return the method's status unchanged, so a running result keeps the
 * node active. Condition classes reduce the result to success or failure. node19 is the only
 * condition that inverts its check. Several calls repeat with different constants, such as three
 * range checks and two vision checks, and each copy keeps its own fields.
 */
namespace behaviac
{
    /// <summary>
    /// This Condition never returns BT_RUNNING. It yields only BT_SUCCESS or BT_FAILURE, whatever
    /// InDayliInst reports.
    /// </summary>
    [behaviac.GeneratedTypeMetaInfoAttribute()]
    internal class Condition_bt_NormalBossBTree_langren_03d_node19 : behaviac.Condition 
    {
        public Condition_bt_NormalBossBTree_langren_03d_node19(): base()
        {
        }

/// <summary>
/// childStatus is ignored by every update_impl in this file, so each result depends only on the
/// agent call.
/// </summary>
protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
{
    // The agent must be a RootAgent, because any other Agent type makes this cast throw
    // InvalidCastException before the method runs.
    EBTStatus opr_l = ((RootAgent)(pAgent)).InDayliInst();
    EBTStatus opr_r = EBTStatus.BT_SUCCESS;
    bool opr_exp = (opr_l == opr_r);
    // The test is negated: a BT_SUCCESS from InDayliInst gives BT_FAILURE here, while BT_FAILURE
    // or BT_RUNNING gives BT_SUCCESS. node24 makes the same call without the negation.
    return !opr_exp ? EBTStatus.BT_SUCCESS : EBTStatus.BT_FAILURE;
}


    }

    [behaviac.GeneratedTypeMetaInfoAttribute()]
    internal class Condition_bt_NormalBossBTree_langren_03d_node8 : behaviac.Condition 
    {
        public Condition_bt_NormalBossBTree_langren_03d_node8(): base()
        {
        }

protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
{
    EBTStatus opr_l = ((RootAgent)(pAgent)).IsHeroInMainCity();
    EBTStatus opr_r = EBTStatus.BT_SUCCESS;
    bool opr_exp = (opr_l == opr_r);
    // This is a plain comparison, the reverse of node19. Only a BT_SUCCESS from IsHeroInMainCity
    // passes, and a running result becomes BT_FAILURE.
    return opr_exp ? EBTStatus.BT_SUCCESS : EBTStatus.BT_FAILURE;
}


    }

    [behaviac.GeneratedTypeMetaInfoAttribute()]
    internal class Condition_bt_NormalBossBTree_langren_03d_node30 : behaviac.Condition 
    {
        /// <summary>
        /// Constant argument for IsTargetFarAwayFromBornPos, set to 15 in the constructor and not
        /// assigned anywhere else.
        /// </summary>
        private int opl_p0;

        public Condition_bt_NormalBossBTree_langren_03d_node30(): base()
        {

            this.opl_p0 = 15;
        }

protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
{
    // Only a BT_SUCCESS from the check lets this condition succeed; a running or failing result
    // gives BT_FAILURE.
    EBTStatus opr_l = ((RootAgent)(pAgent)).IsTargetFarAwayFromBornPos((int)(this.opl_p0));
    EBTStatus opr_r = EBTStatus.BT_SUCCESS;
    bool opr_exp = (opr_l == opr_r);
    return opr_exp ? EBTStatus.BT_SUCCESS : EBTStatus.BT_FAILURE;
}


    }

    /// <summary>
    /// Action nodes set m_resultOption to BT_INVALID so the node returns the method's own status
    /// rather than a forced result. Every Action class below does the same.
    /// </summary>
    [behaviac.GeneratedTypeMetaInfoAttribute()]
    internal class Action_bt_NormalBossBTree_langren_03d_node5 : behaviac.Action 
    {
        public Action_bt_NormalBossBTree_langren_03d_node5(): base()
        {
            this.m_resultOption = EBTStatus.BT_INVALID;
        }

protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
{
    // The status passes through unmodified, so BT_RUNNING keeps this node active on later ticks
    // until MoveForwordBornPos reports success or failure.
    EBTStatus result = ((RootAgent)(pAgent)).MoveForwordBornPos();
    return result;
}


    }

    /// <summary>
    /// This is the first of three IsTargetInSpecialRange leaves. The argument sets are (2, 0, 0)
    /// here, (4, 2, 0) in node15 and (8, 4, 0) in node9, each held in its own fields.
    /// </summary>
    [behaviac.GeneratedTypeMetaInfoAttribute()]
    internal class Action_bt_NormalBossBTree_langren_03d_node21 : behaviac.Action 
    {
        private double method_p0;

        private double method_p1;

        private int method_p2;

        public Action_bt_NormalBossBTree_langren_03d_node21(): base()
        {
            this.m_resultOption = EBTStatus.BT_INVALID;

            this.method_p0 = 2.000000;

            this.method_p1 = 0.000000;

            this.method_p2 = 0;
        }

protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
{
    // Arguments go in declaration order: the two doubles, then the int. Swapping method_p0 and
    // method_p1 would change the call without a compile error.
    EBTStatus result = ((RootAgent)(pAgent)).IsTargetInSpecialRange((double)(this.method_p0), (double)(this.method_p1), (int)(this.method_p2));
    return result;
}


    }

    [behaviac.GeneratedTypeMetaInfoAttribute()]
    internal class Action_bt_NormalBossBTree_langren_03d_node23 : behaviac.Action 
    {
        public Action_bt_NormalBossBTree_langren_03d_node23(): base()
        {
            this.m_resultOption = EBTStatus.BT_INVALID;
        }

protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
{
    EBTStatus result = ((RootAgent)(pAgent)).CastBestSkill();
    return result;
}


    }

    /// <summary>
    /// Makes the same call as node21 with 4 and 2 as the doubles. Editing one class's constants
    /// does not affect the others.
    /// </summary>
    [behaviac.GeneratedTypeMetaInfoAttribute()]
    internal class Action_bt_NormalBossBTree_langren_03d_node15 : behaviac.Action 
    {
        private double method_p0;

        private double method_p1;

        private int method_p2;

        public Action_bt_NormalBossBTree_langren_03d_node15(): base()
        {
            this.m_resultOption = EBTStatus.BT_INVALID;

            this.method_p0 = 4.000000;

            this.method_p1 = 2.000000;

            this.method_p2 = 0;
        }

protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
{
    EBTStatus result = ((RootAgent)(pAgent)).IsTargetInSpecialRange((double)(this.method_p0), (double)(this.method_p1), (int)(this.method_p2));
    return result;
}


    }

    [behaviac.GeneratedTypeMetaInfoAttribute()]
    internal class Action_bt_NormalBossBTree_langren_03d_node16 : behaviac.Action 
    {
        public Action_bt_NormalBossBTree_langren_03d_node16(): base()
        {
            this.m_resultOption = EBTStatus.BT_INVALID;
        }

protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
{
    EBTStatus result = ((RootAgent)(pAgent)).MoveToTarget();
    return result;
}


    }

    /// <summary>
    /// Range check with 8 and 4 as the doubles, the largest first argument of the three.
    /// </summary>
    [behaviac.GeneratedTypeMetaInfoAttribute()]
    internal class Action_bt_NormalBossBTree_langren_03d_node9 : behaviac.Action 
    {
        private double method_p0;

        private double method_p1;

        private int method_p2;

        public Action_bt_NormalBossBTree_langren_03d_node9(): base()
        {
            this.m_resultOption = EBTStatus.BT_INVALID;

            this.method_p0 = 8.000000;

            this.method_p1 = 4.000000;

            this.method_p2 = 0;
        }

protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
{
    EBTStatus result = ((RootAgent)(pAgent)).IsTargetInSpecialRange((double)(this.method_p0), (double)(this.method_p1), (int)(this.method_p2));
    return result;
}


    }

    /// <summary>
    /// Passes the fixed int 601002 to CastSkill, unlike node23, which calls CastBestSkill with no
    /// argument.
    /// </summary>
    [behaviac.GeneratedTypeMetaInfoAttribute()]
    internal class Action_bt_NormalBossBTree_langren_03d_node10 : behaviac.Action 
    {
        private int method_p0;

        public Action_bt_NormalBossBTree_langren_03d_node10(): base()
        {
            this.m_resultOption = EBTStatus.BT_INVALID;

            this.method_p0 = 601002;
        }

protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
{
    EBTStatus result = ((RootAgent)(pAgent)).CastSkill((int)(this.method_p0));
    return result;
}


    }

    [behaviac.GeneratedTypeMetaInfoAttribute()]
    internal class Action_bt_NormalBossBTree_langren_03d_node2 : behaviac.Action 
    {
        public Action_bt_NormalBossBTree_langren_03d_node2(): base()
        {
            this.m_resultOption = EBTStatus.BT_INVALID;
        }

protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
{
    // IsNotTargetInRange's status is returned as is, and no node in this file negates it further.
    EBTStatus result = ((RootAgent)(pAgent)).IsNotTargetInRange();
    return result;
}


    }

    /// <summary>
    /// Calls InDayliInst as an Action, so its status, running included, is returned as is. node19
    /// wraps the same call in a negated Condition.
    /// </summary>
    [behaviac.GeneratedTypeMetaInfoAttribute()]
    internal class Action_bt_NormalBossBTree_langren_03d_node24 : behaviac.Action 
    {
        public Action_bt_NormalBossBTree_langren_03d_node24(): base()
        {
            this.m_resultOption = EBTStatus.BT_INVALID;
        }

protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
{
    EBTStatus result = ((RootAgent)(pAgent)).InDayliInst();
    return result;
}


    }

    [behaviac.GeneratedTypeMetaInfoAttribute()]
    internal class Action_bt_NormalBossBTree_langren_03d_node6 : behaviac.Action 
    {
        public Action_bt_NormalBossBTree_langren_03d_node6(): base()
        {
            this.m_resultOption = EBTStatus.BT_INVALID;
        }

protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
{
    EBTStatus result = ((RootAgent)(pAgent)).MoveToHero();
    return result;
}


    }

    /// <summary>
    /// Vision check with the float argument 1, while node3 passes 2.
    /// </summary>
    [behaviac.GeneratedTypeMetaInfoAttribute()]
    internal class Action_bt_NormalBossBTree_langren_03d_node12 : behaviac.Action 
    {
        private float method_p0;

        public Action_bt_NormalBossBTree_langren_03d_node12(): base()
        {
            this.m_resultOption = EBTStatus.BT_INVALID;

            this.method_p0 = 1.000000f;
        }

protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
{
    EBTStatus result = ((RootAgent)(pAgent)).IsTargetInVisionRange((float)(this.method_p0));
    return result;
}


    }

    [behaviac.GeneratedTypeMetaInfoAttribute()]
    internal class Action_bt_NormalBossBTree_langren_03d_node13 : behaviac.Action 
    {
        public Action_bt_NormalBossBTree_langren_03d_node13(): base()
        {
            this.m_resultOption = EBTStatus.BT_INVALID;
        }

protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
{
    EBTStatus result = ((RootAgent)(pAgent)).MoveToTarget();
    return result;
}


    }

    [behaviac.GeneratedTypeMetaInfoAttribute()]
    internal class Action_bt_NormalBossBTree_langren_03d_node3 : behaviac.Action 
    {
        private float method_p0;

        public Action_bt_NormalBossBTree_langren_03d_node3(): base()
        {
            this.m_resultOption = EBTStatus.BT_INVALID;

            this.method_p0 = 2.000000f;
        }

protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
{
    EBTStatus result = ((RootAgent)(pAgent)).IsTargetInVisionRange((float)(this.method_p0));
    return result;
}


    }

    [behaviac.GeneratedTypeMetaInfoAttribute()]
    internal class Action_bt_NormalBossBTree_langren_03d_node4 : behaviac.Action 
    {
        public Action_bt_NormalBossBTree_langren_03d_node4(): base()
        {
            this.m_resultOption = EBTStatus.BT_INVALID;
        }

protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
{
    EBTStatus result = ((RootAgent)(pAgent)).HeroIsFightting();
    return result;
}


    }

    /// <summary>
    /// Passes the int 1 and the double 5 to TimeSinceLastBeAttackTimeCmp. Whatever status the
    /// method returns, running included, passes through, unlike the Condition-based timing checks
    /// in the pet trees.
    /// </summary>
    [behaviac.GeneratedTypeMetaInfoAttribute()]
    internal class Action_bt_NormalBossBTree_langren_03d_node27 : behaviac.Action 
    {
        private int method_p0;

        private double method_p1;

        public Action_bt_NormalBossBTree_langren_03d_node27(): base()
        {
            this.m_resultOption = EBTStatus.BT_INVALID;

            this.method_p0 = 1;

            this.method_p1 = 5.000000;
        }

protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
{
    EBTStatus result = ((RootAgent)(pAgent)).TimeSinceLastBeAttackTimeCmp((int)(this.method_p0), (double)(this.method_p1));
    return result;
}


    }

    /// <summary>
    /// This is the third class calling MoveToTarget, alongside node16 and node13, each with its own
    /// class.
    /// </summary>
    [behaviac.GeneratedTypeMetaInfoAttribute()]
    internal class Action_bt_NormalBossBTree_langren_03d_node28 : behaviac.Action 
    {
        public Action_bt_NormalBossBTree_langren_03d_node28(): base()
        {
            this.m_resultOption = EBTStatus.BT_INVALID;
        }

protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
{
    EBTStatus result = ((RootAgent)(pAgent)).MoveToTarget();
    return result;
}


    }
}
