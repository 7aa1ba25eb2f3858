/*
 * Defines the leaf and decorator node classes for the NormalPetBTree_chuanshanjia_02 tree. Each
 * Action keeps its constant arguments in fields set by its constructor, and on every tick it casts
 * the agent to RootAgent, calls one method and returns that status as its own. Each Condition
 * makes a RootAgent call the same way but turns the result into a strict success or failure. The
 * decorator classes only set their DecorateWhenChildEnds flag; the inverting or forcing of success
 * comes from their behaviac base classes.
 */
namespace behaviac
{
    /// <summary>
    /// Leaf with no parameters. It calls RootAgent.HeroPathFinding and passes on whatever status
    /// that call returns, including running.
    /// </summary>
    [behaviac.GeneratedTypeMetaInfo()]
    internal class Action_bt_NormalPetBTree_chuanshanjia_02_node10 : behaviac.Action
    {

        public Action_bt_NormalPetBTree_chuanshanjia_02_node10()
        {
            // BT_INVALID as the result option leaves the method's returned status in place instead
            // of replacing it with a fixed outcome.
            m_resultOption = EBTStatus.BT_INVALID;
        }
    
        protected override EBTStatus update_impl(behaviac.Agent pAgent, EBTStatus childStatus)
        {
            // The agent must be a RootAgent. Any other type makes the cast throw
            // InvalidCastException.
            EBTStatus result = ((RootAgent)pAgent).HeroPathFinding();
            return result;
        }
    }

    /// <summary>
    /// Makes the same MoveToHero call as the node9 class. The two classes differ only in their
    /// name.
    /// </summary>
    [behaviac.GeneratedTypeMetaInfo()]
    internal class Action_bt_NormalPetBTree_chuanshanjia_02_node11 : behaviac.Action
    {

        public Action_bt_NormalPetBTree_chuanshanjia_02_node11()
        {
            m_resultOption = EBTStatus.BT_INVALID;
        }
    
        protected override EBTStatus update_impl(behaviac.Agent pAgent, EBTStatus childStatus)
        {
            EBTStatus result = ((RootAgent)pAgent).MoveToHero();
            return result;
        }
    }

    /// <summary>
    /// Passes 15 to IsPetFarAwayFromPlayer. Condition node8 passes 3 to the same method, so the two
    /// calls differ only in this argument.
    /// </summary>
    [behaviac.GeneratedTypeMetaInfo()]
    internal class Action_bt_NormalPetBTree_chuanshanjia_02_node39 : behaviac.Action
    {
        private int method_p0;
        

        public Action_bt_NormalPetBTree_chuanshanjia_02_node39()
        {
            m_resultOption = EBTStatus.BT_INVALID;
            this.method_p0 = 15;
        }
    
        protected override EBTStatus update_impl(behaviac.Agent pAgent, EBTStatus childStatus)
        {
            EBTStatus result = ((RootAgent)pAgent).IsPetFarAwayFromPlayer(this.method_p0);
            return result;
        }
    }

    /// <summary>
    /// Calls TransferToHero with no arguments. Its status, running included, becomes the node's
    /// status.
    /// </summary>
    [behaviac.GeneratedTypeMetaInfo()]
    internal class Action_bt_NormalPetBTree_chuanshanjia_02_node40 : behaviac.Action
    {

        public Action_bt_NormalPetBTree_chuanshanjia_02_node40()
        {
            m_resultOption = EBTStatus.BT_INVALID;
        }
    
        protected override EBTStatus update_impl(behaviac.Agent pAgent, EBTStatus childStatus)
        {
            EBTStatus result = ((RootAgent)pAgent).TransferToHero();
            return result;
        }
    }

    /// <summary>
    /// Passes the double 11 to IsPetTargetFarawayFromHero and reduces the answer to success or
    /// failure.
    /// </summary>
    [behaviac.GeneratedTypeMetaInfo()]
    internal class Condition_bt_NormalPetBTree_chuanshanjia_02_node65 : behaviac.Condition
    {
        private double opl_p0;

        public Condition_bt_NormalPetBTree_chuanshanjia_02_node65()
        {
            this.opl_p0 = 11d;
        }

        protected override EBTStatus update_impl(behaviac.Agent pAgent, EBTStatus childStatus)
        {
            // Starts as BT_INVALID but is always overwritten in the block below, so a Condition
            // never returns BT_INVALID.
            EBTStatus result = EBTStatus.BT_INVALID;
            {
                EBTStatus opr_cond = ((RootAgent)pAgent).IsPetTargetFarawayFromHero(this.opl_p0);
                const EBTStatus opr_rh = EBTStatus.BT_SUCCESS;
                ;
                // Only an exact BT_SUCCESS passes. BT_RUNNING, BT_FAILURE and BT_INVALID from the
                // call all become BT_FAILURE, so a condition never leaves its parent waiting.
                bool opr_result = (opr_cond == opr_rh);
                result = ((opr_result) ? (EBTStatus.BT_SUCCESS) : (EBTStatus.BT_FAILURE));

            }
            return result;
        }
    }

    /// <summary>
    /// Makes the same call as the node39 action, but with 3 instead of 15, and as a Condition, so a
    /// running result here counts as failure.
    /// </summary>
    [behaviac.GeneratedTypeMetaInfo()]
    internal class Condition_bt_NormalPetBTree_chuanshanjia_02_node8 : behaviac.Condition
    {
        private int opl_p0;

        public Condition_bt_NormalPetBTree_chuanshanjia_02_node8()
        {
            this.opl_p0 = 3;
        }

        protected override EBTStatus update_impl(behaviac.Agent pAgent, EBTStatus childStatus)
        {
            EBTStatus result = EBTStatus.BT_INVALID;
            {
                EBTStatus opr_cond = ((RootAgent)pAgent).IsPetFarAwayFromPlayer(this.opl_p0);
                const EBTStatus opr_rh = EBTStatus.BT_SUCCESS;
                ;
                bool opr_result = (opr_cond == opr_rh);
                result = ((opr_result) ? (EBTStatus.BT_SUCCESS) : (EBTStatus.BT_FAILURE));

            }
            return result;
        }
    }

    [behaviac.GeneratedTypeMetaInfo()]
    internal class Action_bt_NormalPetBTree_chuanshanjia_02_node9 : behaviac.Action
    {

        public Action_bt_NormalPetBTree_chuanshanjia_02_node9()
        {
            m_resultOption = EBTStatus.BT_INVALID;
        }
    
        protected override EBTStatus update_impl(behaviac.Agent pAgent, EBTStatus childStatus)
        {
            EBTStatus result = ((RootAgent)pAgent).MoveToHero();
            return result;
        }
    }

    /// <summary>
    /// Passes 2, 0 and 0 in that order to IsTargetInSpecialRange. The node32 class passes the same
    /// three values, so the two nodes make identical calls.
    /// </summary>
    [behaviac.GeneratedTypeMetaInfo()]
    internal class Action_bt_NormalPetBTree_chuanshanjia_02_node3 : behaviac.Action
    {
        private double method_p0;
        private double method_p1;
        private int method_p2;
        

        public Action_bt_NormalPetBTree_chuanshanjia_02_node3()
        {
            m_resultOption = EBTStatus.BT_INVALID;
            this.method_p0 = 2d;
            this.method_p1 = 0d;
            this.method_p2 = 0;
        }
    
        protected override EBTStatus update_impl(behaviac.Agent pAgent, EBTStatus childStatus)
        {
            EBTStatus result = ((RootAgent)pAgent).IsTargetInSpecialRange(this.method_p0, this.method_p1, this.method_p2);
            return result;
        }
    }

    /// <summary>
    /// Swaps its child's success and failure. With the flag false it acts on every child update,
    /// and a running status passes through unchanged.
    /// </summary>
    [behaviac.GeneratedTypeMetaInfo()]
    internal class DecoratorNot_bt_NormalPetBTree_chuanshanjia_02_node22 : behaviac.DecoratorNot
    {

        public DecoratorNot_bt_NormalPetBTree_chuanshanjia_02_node22()
        {
            this.m_bDecorateWhenChildEnds = false;
        }
    }

    [behaviac.GeneratedTypeMetaInfo()]
    internal class Action_bt_NormalPetBTree_chuanshanjia_02_node20 : behaviac.Action
    {

        public Action_bt_NormalPetBTree_chuanshanjia_02_node20()
        {
            m_resultOption = EBTStatus.BT_INVALID;
        }
    
        protected override EBTStatus update_impl(behaviac.Agent pAgent, EBTStatus childStatus)
        {
            EBTStatus result = ((RootAgent)pAgent).IsTargetPassiveMonster();
            return result;
        }
    }

    /// <summary>
    /// With the flag false, the decorator reports success on every child update, so even a running
    /// or failed child reports success to its parent.
    /// </summary>
    [behaviac.GeneratedTypeMetaInfo()]
    internal class DecoratorAlwaysSuccess_bt_NormalPetBTree_chuanshanjia_02_node63 : behaviac.DecoratorAlwaysSuccess
    {

        public DecoratorAlwaysSuccess_bt_NormalPetBTree_chuanshanjia_02_node63()
        {
            this.m_bDecorateWhenChildEnds = false;
        }
    }

    /// <summary>
    /// The integer is given to CastSkill as it is. The node46 class passes 305201 instead, and that
    /// value is the only difference between the two classes.
    /// </summary>
    [behaviac.GeneratedTypeMetaInfo()]
    internal class Action_bt_NormalPetBTree_chuanshanjia_02_node4 : behaviac.Action
    {
        private int method_p0;
        

        public Action_bt_NormalPetBTree_chuanshanjia_02_node4()
        {
            m_resultOption = EBTStatus.BT_INVALID;
            this.method_p0 = 305202;
        }
    
        protected override EBTStatus update_impl(behaviac.Agent pAgent, EBTStatus childStatus)
        {
            EBTStatus result = ((RootAgent)pAgent).CastSkill(this.method_p0);
            return result;
        }
    }

    /// <summary>
    /// Passes 5, 2 and 0 to IsTargetInSpecialRange. This differs from the node3 and node32 classes
    /// in the first two arguments only.
    /// </summary>
    [behaviac.GeneratedTypeMetaInfo()]
    internal class Action_bt_NormalPetBTree_chuanshanjia_02_node44 : behaviac.Action
    {
        private double method_p0;
        private double method_p1;
        private int method_p2;
        

        public Action_bt_NormalPetBTree_chuanshanjia_02_node44()
        {
            m_resultOption = EBTStatus.BT_INVALID;
            this.method_p0 = 5d;
            this.method_p1 = 2d;
            this.method_p2 = 0;
        }
    
        protected override EBTStatus update_impl(behaviac.Agent pAgent, EBTStatus childStatus)
        {
            EBTStatus result = ((RootAgent)pAgent).IsTargetInSpecialRange(this.method_p0, this.method_p1, this.method_p2);
            return result;
        }
    }

    /// <summary>
    /// Another Not with the same flag as node22, so it also lets a running child pass through
    /// without inversion.
    /// </summary>
    [behaviac.GeneratedTypeMetaInfo()]
    internal class DecoratorNot_bt_NormalPetBTree_chuanshanjia_02_node45 : behaviac.DecoratorNot
    {

        public DecoratorNot_bt_NormalPetBTree_chuanshanjia_02_node45()
        {
            this.m_bDecorateWhenChildEnds = false;
        }
    }

    /// <summary>
    /// One of four classes here (nodes 20, 21, 26 and 47) that make the identical
    /// IsTargetPassiveMonster call. Changing one of them leaves the other three as they are.
    /// </summary>
    [behaviac.GeneratedTypeMetaInfo()]
    internal class Action_bt_NormalPetBTree_chuanshanjia_02_node47 : behaviac.Action
    {

        public Action_bt_NormalPetBTree_chuanshanjia_02_node47()
        {
            m_resultOption = EBTStatus.BT_INVALID;
        }
    
        protected override EBTStatus update_impl(behaviac.Agent pAgent, EBTStatus childStatus)
        {
            EBTStatus result = ((RootAgent)pAgent).IsTargetPassiveMonster();
            return result;
        }
    }

    [behaviac.GeneratedTypeMetaInfo()]
    internal class Action_bt_NormalPetBTree_chuanshanjia_02_node46 : behaviac.Action
    {
        private int method_p0;
        

        public Action_bt_NormalPetBTree_chuanshanjia_02_node46()
        {
            m_resultOption = EBTStatus.BT_INVALID;
            this.method_p0 = 305201;
        }
    
        protected override EBTStatus update_impl(behaviac.Agent pAgent, EBTStatus childStatus)
        {
            EBTStatus result = ((RootAgent)pAgent).CastSkill(this.method_p0);
            return result;
        }
    }

    /// <summary>
    /// The argument is the float literal 2f, while the range checks above take doubles. The
    /// literal's type must convert to the parameter type of IsTargetInVisionRange for this to
    /// compile.
    /// </summary>
    [behaviac.GeneratedTypeMetaInfo()]
    internal class Action_bt_NormalPetBTree_chuanshanjia_02_node5 : behaviac.Action
    {
        private float method_p0;
        

        public Action_bt_NormalPetBTree_chuanshanjia_02_node5()
        {
            m_resultOption = EBTStatus.BT_INVALID;
            this.method_p0 = 2f;
        }
    
        protected override EBTStatus update_impl(behaviac.Agent pAgent, EBTStatus childStatus)
        {
            EBTStatus result = ((RootAgent)pAgent).IsTargetInVisionRange(this.method_p0);
            return result;
        }
    }

    /// <summary>
    /// A third Not with the same settings as nodes 22 and 45.
    /// </summary>
    [behaviac.GeneratedTypeMetaInfo()]
    internal class DecoratorNot_bt_NormalPetBTree_chuanshanjia_02_node23 : behaviac.DecoratorNot
    {

        public DecoratorNot_bt_NormalPetBTree_chuanshanjia_02_node23()
        {
            this.m_bDecorateWhenChildEnds = false;
        }
    }

    [behaviac.GeneratedTypeMetaInfo()]
    internal class Action_bt_NormalPetBTree_chuanshanjia_02_node21 : behaviac.Action
    {

        public Action_bt_NormalPetBTree_chuanshanjia_02_node21()
        {
            m_resultOption = EBTStatus.BT_INVALID;
        }
    
        protected override EBTStatus update_impl(behaviac.Agent pAgent, EBTStatus childStatus)
        {
            EBTStatus result = ((RootAgent)pAgent).IsTargetPassiveMonster();
            return result;
        }
    }

    /// <summary>
    /// Calls MoveToTarget. Because the status passes straight through, a running move stays running
    /// until the call reports success or failure.
    /// </summary>
    [behaviac.GeneratedTypeMetaInfo()]
    internal class Action_bt_NormalPetBTree_chuanshanjia_02_node6 : behaviac.Action
    {

        public Action_bt_NormalPetBTree_chuanshanjia_02_node6()
        {
            m_resultOption = EBTStatus.BT_INVALID;
        }
    
        protected override EBTStatus update_impl(behaviac.Agent pAgent, EBTStatus childStatus)
        {
            EBTStatus result = ((RootAgent)pAgent).MoveToTarget();
            return result;
        }
    }

    /// <summary>
    /// Same call and the same 2, 0, 0 arguments as the node3 class.
    /// </summary>
    [behaviac.GeneratedTypeMetaInfo()]
    internal class Action_bt_NormalPetBTree_chuanshanjia_02_node32 : behaviac.Action
    {
        private double method_p0;
        private double method_p1;
        private int method_p2;
        

        public Action_bt_NormalPetBTree_chuanshanjia_02_node32()
        {
            m_resultOption = EBTStatus.BT_INVALID;
            this.method_p0 = 2d;
            this.method_p1 = 0d;
            this.method_p2 = 0;
        }
    
        protected override EBTStatus update_impl(behaviac.Agent pAgent, EBTStatus childStatus)
        {
            EBTStatus result = ((RootAgent)pAgent).IsTargetInSpecialRange(this.method_p0, this.method_p1, this.method_p2);
            return result;
        }
    }

    /// <summary>
    /// Same IsTargetPassiveMonster call as nodes 20, 21 and 47. Here the result is returned
    /// directly, without a Not.
    /// </summary>
    [behaviac.GeneratedTypeMetaInfo()]
    internal class Action_bt_NormalPetBTree_chuanshanjia_02_node26 : behaviac.Action
    {

        public Action_bt_NormalPetBTree_chuanshanjia_02_node26()
        {
            m_resultOption = EBTStatus.BT_INVALID;
        }
    
        protected override EBTStatus update_impl(behaviac.Agent pAgent, EBTStatus childStatus)
        {
            EBTStatus result = ((RootAgent)pAgent).IsTargetPassiveMonster();
            return result;
        }
    }

    /// <summary>
    /// Passes the int 1 and the double 5 to TargetTimeSinceLastBeAttackTimeCmp. The node35 class
    /// passes the same pair to TargetTimeSinceLastAttackTimeCmp, so the two differ only in the
    /// method they call.
    /// </summary>
    [behaviac.GeneratedTypeMetaInfo()]
    internal class Condition_bt_NormalPetBTree_chuanshanjia_02_node34 : behaviac.Condition
    {
        private int opl_p0;
        private double opl_p1;

        public Condition_bt_NormalPetBTree_chuanshanjia_02_node34()
        {
            this.opl_p0 = 1;
            this.opl_p1 = 5d;
        }

        protected override EBTStatus update_impl(behaviac.Agent pAgent, EBTStatus childStatus)
        {
            EBTStatus result = EBTStatus.BT_INVALID;
            {
                // Both arguments are passed on unchanged, and only this call's status decides the
                // condition.
                EBTStatus opr_cond = ((RootAgent)pAgent).TargetTimeSinceLastBeAttackTimeCmp(this.opl_p0, this.opl_p1);
                const EBTStatus opr_rh = EBTStatus.BT_SUCCESS;
                ;
                bool opr_result = (opr_cond == opr_rh);
                result = ((opr_result) ? (EBTStatus.BT_SUCCESS) : (EBTStatus.BT_FAILURE));

            }
            return result;
        }
    }

    /// <summary>
    /// Same argument pair and the same strict success test as node34, applied to
    /// TargetTimeSinceLastAttackTimeCmp.
    /// </summary>
    [behaviac.GeneratedTypeMetaInfo()]
    internal class Condition_bt_NormalPetBTree_chuanshanjia_02_node35 : behaviac.Condition
    {
        private int opl_p0;
        private double opl_p1;

        public Condition_bt_NormalPetBTree_chuanshanjia_02_node35()
        {
            this.opl_p0 = 1;
            this.opl_p1 = 5d;
        }

        protected override EBTStatus update_impl(behaviac.Agent pAgent, EBTStatus childStatus)
        {
            EBTStatus result = EBTStatus.BT_INVALID;
            {
                EBTStatus opr_cond = ((RootAgent)pAgent).TargetTimeSinceLastAttackTimeCmp(this.opl_p0, this.opl_p1);
                const EBTStatus opr_rh = EBTStatus.BT_SUCCESS;
                ;
                bool opr_result = (opr_cond == opr_rh);
                result = ((opr_result) ? (EBTStatus.BT_SUCCESS) : (EBTStatus.BT_FAILURE));

            }
            return result;
        }
    }
}
