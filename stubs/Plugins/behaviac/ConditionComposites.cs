// Stand-in for the behaviac behaviour-tree runtime: the condition composites And and Or, which
// combine their conditions into BT_SUCCESS or BT_FAILURE within one tick.

namespace behaviac
{
    // BT_FAILURE at the first child that does not succeed, else BT_SUCCESS.
    public class And : ConditionBase
    {
        public override BehaviorTask CreateTask()
        {
            return new AndTask(this);
        }
    }

    public class AndTask : BranchTask
    {
        public AndTask(And node) : base(node)
        {
        }

        protected override EBTStatus update(Agent pAgent)
        {
            for (int i = 0; i < m_children.Count; ++i)
            {
                if (m_children[i].exec(pAgent) != EBTStatus.BT_SUCCESS)
                {
                    return EBTStatus.BT_FAILURE;
                }
            }
            return EBTStatus.BT_SUCCESS;
        }
    }

    // BT_SUCCESS at the first child that succeeds, else BT_FAILURE.
    public class Or : ConditionBase
    {
        public override BehaviorTask CreateTask()
        {
            return new OrTask(this);
        }
    }

    public class OrTask : BranchTask
    {
        public OrTask(Or node) : base(node)
        {
        }

        protected override EBTStatus update(Agent pAgent)
        {
            for (int i = 0; i < m_children.Count; ++i)
            {
                if (m_children[i].exec(pAgent) == EBTStatus.BT_SUCCESS)
                {
                    return EBTStatus.BT_SUCCESS;
                }
            }
            return EBTStatus.BT_FAILURE;
        }
    }
}
