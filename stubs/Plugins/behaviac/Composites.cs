// Stand-in for the behaviac behaviour-tree runtime: the composites Sequence, Selector and IfElse.
// A child left BT_RUNNING is resumed on the next tick; the children before it are not run again.

namespace behaviac
{
    // Runs its children in order while they succeed; ends with the first other status.
    public class Sequence : BehaviorNode
    {
        public override BehaviorTask CreateTask()
        {
            return new SequenceTask(this);
        }
    }

    public class SequenceTask : BranchTask
    {
        public SequenceTask(Sequence node) : base(node)
        {
        }

        protected override EBTStatus update(Agent pAgent)
        {
            for (; m_activeChildIndex < m_children.Count; ++m_activeChildIndex)
            {
                EBTStatus status = m_children[m_activeChildIndex].exec(pAgent);
                if (status != EBTStatus.BT_SUCCESS)
                {
                    return status;
                }
            }
            return EBTStatus.BT_SUCCESS;
        }
    }

    // Runs its children in order while they fail; ends with the first other status.
    public class Selector : BehaviorNode
    {
        public override BehaviorTask CreateTask()
        {
            return new SelectorTask(this);
        }
    }

    public class SelectorTask : BranchTask
    {
        public SelectorTask(Selector node) : base(node)
        {
        }

        protected override EBTStatus update(Agent pAgent)
        {
            for (; m_activeChildIndex < m_children.Count; ++m_activeChildIndex)
            {
                EBTStatus status = m_children[m_activeChildIndex].exec(pAgent);
                if (status != EBTStatus.BT_FAILURE)
                {
                    return status;
                }
            }
            return EBTStatus.BT_FAILURE;
        }
    }

    // Three children: a condition, then the child run when it succeeds, then the one run when it
    // fails. Any other status of the condition is the result.
    public class IfElse : BehaviorNode
    {
        public override BehaviorTask CreateTask()
        {
            return new IfElseTask(this);
        }
    }

    public class IfElseTask : BranchTask
    {
        public IfElseTask(IfElse node) : base(node)
        {
        }

        protected override EBTStatus update(Agent pAgent)
        {
            if (m_activeChildIndex == 0)
            {
                EBTStatus condition = m_children[0].exec(pAgent);
                if (condition == EBTStatus.BT_SUCCESS)
                {
                    m_activeChildIndex = 1;
                }
                else if (condition == EBTStatus.BT_FAILURE)
                {
                    m_activeChildIndex = 2;
                }
                else
                {
                    return condition;
                }
            }
            return m_children[m_activeChildIndex].exec(pAgent);
        }
    }
}
