#pragma warning disable 109

using System;   // Action
using System.Collections.Generic;   // List
using System.Reflection;            // MethodInfo
using UnityEngine;                  // Debug
using behaviac;
namespace behaviac
{
    /// <summary>
    /// Gate of the hero-skill branch: the status of HasHeroSkillToCast decides whether Sequence
    /// node1 goes on to Selector node10.
    /// </summary>
    [behaviac.GeneratedTypeMetaInfoAttribute()]
    internal class Action_bt_HeroBTree_node3 : behaviac.Action 
    {
        public Action_bt_HeroBTree_node3(): base()
        {
            // Every action here sets m_resultOption to BT_INVALID, and its update_impl returns the
            // agent method's status unchanged.
            this.m_resultOption = EBTStatus.BT_INVALID;
        }

protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
{
    // The cast throws InvalidCastException if the tree runs on an agent that is not a RootAgent;
    // the same holds for every leaf below.
    EBTStatus result = ((RootAgent)(pAgent)).HasHeroSkillToCast();
    return result;
}


    }

    /// <summary>
    /// Head of Sequence node8. When it fails, Selector node10 falls back to node9, which triggers
    /// the skill with no range check or movement.
    /// </summary>
    [behaviac.GeneratedTypeMetaInfoAttribute()]
    internal class Action_bt_HeroBTree_node4 : behaviac.Action 
    {
        public Action_bt_HeroBTree_node4(): base()
        {
            this.m_resultOption = EBTStatus.BT_INVALID;
        }

protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
{
    EBTStatus result = ((RootAgent)(pAgent)).HeroSkillNeedReachTargetToCast();
    return result;
}


    }

    [behaviac.GeneratedTypeMetaInfoAttribute()]
    internal class Action_bt_HeroBTree_node6 : behaviac.Action 
    {
        public Action_bt_HeroBTree_node6(): base()
        {
            this.m_resultOption = EBTStatus.BT_INVALID;
        }

protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
{
    // Success leads to the TriggerHeroSkill call in node7. Failure here, or in node7, makes
    // Selector node2 run the MoveToTarget call in node0 instead.
    EBTStatus result = ((RootAgent)(pAgent)).TargetInHeroSkillRange();
    return result;
}


    }

    [behaviac.GeneratedTypeMetaInfoAttribute()]
    internal class Action_bt_HeroBTree_node7 : behaviac.Action 
    {
        public Action_bt_HeroBTree_node7(): base()
        {
            this.m_resultOption = EBTStatus.BT_INVALID;
        }

protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
{
    EBTStatus result = ((RootAgent)(pAgent)).TriggerHeroSkill();
    return result;
}


    }

    [behaviac.GeneratedTypeMetaInfoAttribute()]
    internal class Action_bt_HeroBTree_node0 : behaviac.Action 
    {
        public Action_bt_HeroBTree_node0(): base()
        {
            this.m_resultOption = EBTStatus.BT_INVALID;
        }

protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
{
    // Movement fallback of Selector node2, reached only when Sequence node5 fails.
    EBTStatus result = ((RootAgent)(pAgent)).MoveToTarget();
    return result;
}


    }

    [behaviac.GeneratedTypeMetaInfoAttribute()]
    internal class Action_bt_HeroBTree_node9 : behaviac.Action 
    {
        public Action_bt_HeroBTree_node9(): base()
        {
            this.m_resultOption = EBTStatus.BT_INVALID;
        }

protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
{
    // Runs whenever Sequence node8 fails, either because node4 failed or because both node5 and
    // MoveToTarget failed.
    EBTStatus result = ((RootAgent)(pAgent)).TriggerHeroSkill();
    return result;
}


    }

    [behaviac.GeneratedTypeMetaInfoAttribute()]
    internal class Action_bt_HeroBTree_node17 : behaviac.Action 
    {
        public Action_bt_HeroBTree_node17(): base()
        {
            this.m_resultOption = EBTStatus.BT_INVALID;
        }

protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
{
    // Gate of the interaction branch, tried only after the whole hero-skill Sequence node1 has
    // failed.
    EBTStatus result = ((RootAgent)(pAgent)).HasInteractTarget();
    return result;
}


    }

    [behaviac.GeneratedTypeMetaInfoAttribute()]
    internal class Action_bt_HeroBTree_node19 : behaviac.Action 
    {
        /// <summary>
        /// Fixed argument handed to HasReachInteractTarget on every tick; it is set once in the
        /// constructor.
        /// </summary>
        private double method_p0;

        public Action_bt_HeroBTree_node19(): base()
        {
            this.m_resultOption = EBTStatus.BT_INVALID;

            this.method_p0 = 6.000000;
        }

protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
{
    // With the stored 6.0, success lets node21 trigger the interaction; failure makes Selector
    // node22 run the MoveToInteractTarget call in node20.
    EBTStatus result = ((RootAgent)(pAgent)).HasReachInteractTarget((double)(this.method_p0));
    return result;
}


    }

    [behaviac.GeneratedTypeMetaInfoAttribute()]
    internal class Action_bt_HeroBTree_node21 : behaviac.Action 
    {
        public Action_bt_HeroBTree_node21(): base()
        {
            this.m_resultOption = EBTStatus.BT_INVALID;
        }

protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
{
    EBTStatus result = ((RootAgent)(pAgent)).TriggerInteract();
    return result;
}


    }

    [behaviac.GeneratedTypeMetaInfoAttribute()]
    internal class Action_bt_HeroBTree_node20 : behaviac.Action 
    {
        public Action_bt_HeroBTree_node20(): base()
        {
            this.m_resultOption = EBTStatus.BT_INVALID;
        }

protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
{
    EBTStatus result = ((RootAgent)(pAgent)).MoveToInteractTarget();
    return result;
}


    }

    [behaviac.GeneratedTypeMetaInfoAttribute()]
    internal class Action_bt_HeroBTree_node13 : behaviac.Action 
    {
        public Action_bt_HeroBTree_node13(): base()
        {
            this.m_resultOption = EBTStatus.BT_INVALID;
        }

protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
{
    // Gate of the live-skill branch. Node13, node14 and node15 run strictly in order, so
    // SelectLiveSkillTarget must succeed before TriggerLiveSkill is reached.
    EBTStatus result = ((RootAgent)(pAgent)).HasLiveSkillToCast();
    return result;
}


    }

    [behaviac.GeneratedTypeMetaInfoAttribute()]
    internal class Action_bt_HeroBTree_node14 : behaviac.Action 
    {
        public Action_bt_HeroBTree_node14(): base()
        {
            this.m_resultOption = EBTStatus.BT_INVALID;
        }

protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
{
    EBTStatus result = ((RootAgent)(pAgent)).SelectLiveSkillTarget();
    return result;
}


    }

    [behaviac.GeneratedTypeMetaInfoAttribute()]
    internal class Action_bt_HeroBTree_node15 : behaviac.Action 
    {
        public Action_bt_HeroBTree_node15(): base()
        {
            this.m_resultOption = EBTStatus.BT_INVALID;
        }

protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
{
    EBTStatus result = ((RootAgent)(pAgent)).TriggerLiveSkill();
    return result;
}


    }

    [behaviac.GeneratedTypeMetaInfoAttribute()]
    internal class Action_bt_HeroBTree_node24 : behaviac.Action 
    {
        public Action_bt_HeroBTree_node24(): base()
        {
            this.m_resultOption = EBTStatus.BT_INVALID;
        }

protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
{
    // Gate of the last branch, tried only after the hero-skill, interaction and live-skill
    // branches have all failed.
    EBTStatus result = ((RootAgent)(pAgent)).HasPosTarget();
    return result;
}


    }

    [behaviac.GeneratedTypeMetaInfoAttribute()]
    internal class Action_bt_HeroBTree_node27 : behaviac.Action 
    {
        private double method_p0;

        public Action_bt_HeroBTree_node27(): base()
        {
            this.m_resultOption = EBTStatus.BT_INVALID;

            this.method_p0 = 1.000000;
        }

protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
{
    // Called with 1.0 before the transfer check, so node30 reads transferID after this call has
    // had its chance to change it.
    EBTStatus result = ((RootAgent)(pAgent)).UpdateTransferID((double)(this.method_p0));
    return result;
}


    }

    [behaviac.GeneratedTypeMetaInfoAttribute()]
    internal class Condition_bt_HeroBTree_node30 : behaviac.Condition 
    {
        public Condition_bt_HeroBTree_node30(): base()
        {
        }

protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
{
    // Reads the agent property named transferID and succeeds when it is zero or more. For example,
    // -1 gives BT_FAILURE and 0 gives BT_SUCCESS.
    int opr_l = 0;
    // The unboxing cast needs the stored value to be a boxed int; any other boxed type throws
    // InvalidCastException.
    opr_l = (int)(behaviac.AgentMetaVisitor.GetProperty(pAgent, "transferID"));
    int opr_r = 0;
    bool opr_exp = (opr_l >= opr_r);
    return opr_exp ? EBTStatus.BT_SUCCESS : EBTStatus.BT_FAILURE;
}


    }

    [behaviac.GeneratedTypeMetaInfoAttribute()]
    internal class Action_bt_HeroBTree_node28 : behaviac.Action 
    {
        public Action_bt_HeroBTree_node28(): base()
        {
            this.m_resultOption = EBTStatus.BT_INVALID;
        }

protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
{
    // Runs only after node30 succeeds. If either of them fails, Selector node25 falls back to
    // node29.
    EBTStatus result = ((RootAgent)(pAgent)).Transfer();
    return result;
}


    }

    [behaviac.GeneratedTypeMetaInfoAttribute()]
    internal class Action_bt_HeroBTree_node29 : behaviac.Action 
    {
        private double method_p0;

        public Action_bt_HeroBTree_node29(): base()
        {
            this.m_resultOption = EBTStatus.BT_INVALID;

            this.method_p0 = 0.000000;
        }

protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
{
    // Fallback of Selector node25, called with the stored 0.0.
    EBTStatus result = ((RootAgent)(pAgent)).MoveToPosTarget((double)(this.method_p0));
    return result;
}


    }

public static class bt_HeroBTree
{
    /// <summary>
    /// Builds the tree into bt and always returns true. Each node gets a class name string and an
    /// id matching its class suffix, and the order of AddChild calls sets the order in which
    /// Selectors and Sequences try their children.
    /// </summary>
    public static bool build_behavior_tree(behaviac.BehaviorTree bt) 
    {
        bt.SetClassNameString("BehaviorTree");
        // The tree itself takes id -1, and its nodes take the numbered ids.
        bt.SetId(-1);
        bt.SetName("HeroBTree");
        bt.IsFSM = false;
        // Root Selector node11 holds the four branches, added below in priority order.
        behaviac.Selector node11 = new behaviac.Selector();
        node11.SetClassNameString("Selector");
        node11.SetId(11);
        bt.AddChild(node11);
        behaviac.Sequence node1 = new behaviac.Sequence();
        node1.SetClassNameString("Sequence");
        node1.SetId(1);
        node11.AddChild(node1);
        behaviac.Action_bt_HeroBTree_node3 node3 = new behaviac.Action_bt_HeroBTree_node3();
        node3.SetClassNameString("Action");
        node3.SetId(3);
        node1.AddChild(node3);
        // After each AddChild the parent ORs in the child's HasEvents flag. A composite is folded
        // into its own parent only after its last child, so the flag climbs the tree bottom-up.
        node1.SetHasEvents(node1.HasEvents() | node3.HasEvents());
        behaviac.Selector node10 = new behaviac.Selector();
        node10.SetClassNameString("Selector");
        node10.SetId(10);
        node1.AddChild(node10);
        behaviac.Sequence node8 = new behaviac.Sequence();
        node8.SetClassNameString("Sequence");
        node8.SetId(8);
        node10.AddChild(node8);
        behaviac.Action_bt_HeroBTree_node4 node4 = new behaviac.Action_bt_HeroBTree_node4();
        node4.SetClassNameString("Action");
        node4.SetId(4);
        node8.AddChild(node4);
        node8.SetHasEvents(node8.HasEvents() | node4.HasEvents());
        behaviac.Selector node2 = new behaviac.Selector();
        node2.SetClassNameString("Selector");
        node2.SetId(2);
        node8.AddChild(node2);
        behaviac.Sequence node5 = new behaviac.Sequence();
        node5.SetClassNameString("Sequence");
        node5.SetId(5);
        node2.AddChild(node5);
        behaviac.Action_bt_HeroBTree_node6 node6 = new behaviac.Action_bt_HeroBTree_node6();
        node6.SetClassNameString("Action");
        node6.SetId(6);
        node5.AddChild(node6);
        node5.SetHasEvents(node5.HasEvents() | node6.HasEvents());
        behaviac.Action_bt_HeroBTree_node7 node7 = new behaviac.Action_bt_HeroBTree_node7();
        node7.SetClassNameString("Action");
        node7.SetId(7);
        node5.AddChild(node7);
        node5.SetHasEvents(node5.HasEvents() | node7.HasEvents());
        // Node5 is folded into node2 only here, after both of its leaves, so its flag already
        // covers them.
        node2.SetHasEvents(node2.HasEvents() | node5.HasEvents());
        behaviac.Action_bt_HeroBTree_node0 node0 = new behaviac.Action_bt_HeroBTree_node0();
        node0.SetClassNameString("Action");
        node0.SetId(0);
        node2.AddChild(node0);
        node2.SetHasEvents(node2.HasEvents() | node0.HasEvents());
        node8.SetHasEvents(node8.HasEvents() | node2.HasEvents());
        node10.SetHasEvents(node10.HasEvents() | node8.HasEvents());
        behaviac.Action_bt_HeroBTree_node9 node9 = new behaviac.Action_bt_HeroBTree_node9();
        node9.SetClassNameString("Action");
        node9.SetId(9);
        node10.AddChild(node9);
        node10.SetHasEvents(node10.HasEvents() | node9.HasEvents());
        node1.SetHasEvents(node1.HasEvents() | node10.HasEvents());
        node11.SetHasEvents(node11.HasEvents() | node1.HasEvents());
        // Second branch: the interaction target.
        behaviac.Sequence node16 = new behaviac.Sequence();
        node16.SetClassNameString("Sequence");
        node16.SetId(16);
        node11.AddChild(node16);
        behaviac.Action_bt_HeroBTree_node17 node17 = new behaviac.Action_bt_HeroBTree_node17();
        node17.SetClassNameString("Action");
        node17.SetId(17);
        node16.AddChild(node17);
        node16.SetHasEvents(node16.HasEvents() | node17.HasEvents());
        behaviac.Selector node22 = new behaviac.Selector();
        node22.SetClassNameString("Selector");
        node22.SetId(22);
        node16.AddChild(node22);
        behaviac.Sequence node18 = new behaviac.Sequence();
        node18.SetClassNameString("Sequence");
        node18.SetId(18);
        node22.AddChild(node18);
        behaviac.Action_bt_HeroBTree_node19 node19 = new behaviac.Action_bt_HeroBTree_node19();
        node19.SetClassNameString("Action");
        node19.SetId(19);
        node18.AddChild(node19);
        node18.SetHasEvents(node18.HasEvents() | node19.HasEvents());
        behaviac.Action_bt_HeroBTree_node21 node21 = new behaviac.Action_bt_HeroBTree_node21();
        node21.SetClassNameString("Action");
        node21.SetId(21);
        node18.AddChild(node21);
        node18.SetHasEvents(node18.HasEvents() | node21.HasEvents());
        node22.SetHasEvents(node22.HasEvents() | node18.HasEvents());
        behaviac.Action_bt_HeroBTree_node20 node20 = new behaviac.Action_bt_HeroBTree_node20();
        node20.SetClassNameString("Action");
        node20.SetId(20);
        node22.AddChild(node20);
        node22.SetHasEvents(node22.HasEvents() | node20.HasEvents());
        node16.SetHasEvents(node16.HasEvents() | node22.HasEvents());
        node11.SetHasEvents(node11.HasEvents() | node16.HasEvents());
        // Third branch: the live skill.
        behaviac.Sequence node12 = new behaviac.Sequence();
        node12.SetClassNameString("Sequence");
        node12.SetId(12);
        node11.AddChild(node12);
        behaviac.Action_bt_HeroBTree_node13 node13 = new behaviac.Action_bt_HeroBTree_node13();
        node13.SetClassNameString("Action");
        node13.SetId(13);
        node12.AddChild(node13);
        node12.SetHasEvents(node12.HasEvents() | node13.HasEvents());
        behaviac.Action_bt_HeroBTree_node14 node14 = new behaviac.Action_bt_HeroBTree_node14();
        node14.SetClassNameString("Action");
        node14.SetId(14);
        node12.AddChild(node14);
        node12.SetHasEvents(node12.HasEvents() | node14.HasEvents());
        behaviac.Action_bt_HeroBTree_node15 node15 = new behaviac.Action_bt_HeroBTree_node15();
        node15.SetClassNameString("Action");
        node15.SetId(15);
        node12.AddChild(node15);
        node12.SetHasEvents(node12.HasEvents() | node15.HasEvents());
        node11.SetHasEvents(node11.HasEvents() | node12.HasEvents());
        // Fourth branch: the position target, which updates the transfer id, then tries a transfer
        // before falling back to movement.
        behaviac.Sequence node23 = new behaviac.Sequence();
        node23.SetClassNameString("Sequence");
        node23.SetId(23);
        node11.AddChild(node23);
        behaviac.Action_bt_HeroBTree_node24 node24 = new behaviac.Action_bt_HeroBTree_node24();
        node24.SetClassNameString("Action");
        node24.SetId(24);
        node23.AddChild(node24);
        node23.SetHasEvents(node23.HasEvents() | node24.HasEvents());
        behaviac.Action_bt_HeroBTree_node27 node27 = new behaviac.Action_bt_HeroBTree_node27();
        node27.SetClassNameString("Action");
        node27.SetId(27);
        node23.AddChild(node27);
        node23.SetHasEvents(node23.HasEvents() | node27.HasEvents());
        behaviac.Selector node25 = new behaviac.Selector();
        node25.SetClassNameString("Selector");
        node25.SetId(25);
        node23.AddChild(node25);
        behaviac.Sequence node26 = new behaviac.Sequence();
        node26.SetClassNameString("Sequence");
        node26.SetId(26);
        node25.AddChild(node26);
        behaviac.Condition_bt_HeroBTree_node30 node30 = new behaviac.Condition_bt_HeroBTree_node30();
        node30.SetClassNameString("Condition");
        node30.SetId(30);
        node26.AddChild(node30);
        node26.SetHasEvents(node26.HasEvents() | node30.HasEvents());
        behaviac.Action_bt_HeroBTree_node28 node28 = new behaviac.Action_bt_HeroBTree_node28();
        node28.SetClassNameString("Action");
        node28.SetId(28);
        node26.AddChild(node28);
        node26.SetHasEvents(node26.HasEvents() | node28.HasEvents());
        node25.SetHasEvents(node25.HasEvents() | node26.HasEvents());
        behaviac.Action_bt_HeroBTree_node29 node29 = new behaviac.Action_bt_HeroBTree_node29();
        node29.SetClassNameString("Action");
        node29.SetId(29);
        node25.AddChild(node29);
        node25.SetHasEvents(node25.HasEvents() | node29.HasEvents());
        node23.SetHasEvents(node23.HasEvents() | node25.HasEvents());
        node11.SetHasEvents(node11.HasEvents() | node23.HasEvents());
        // The tree's own flag is set last, once node11 has absorbed every branch.
        bt.SetHasEvents(bt.HasEvents() | node11.HasEvents());
        return true;
    }
}
}
