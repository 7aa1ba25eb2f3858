// Stand-in for the behaviac behaviour-tree runtime: decorators, which change the status of their
// one child. With m_bDecorateWhenChildEnds set, a running child passes BT_RUNNING up unchanged.

namespace behaviac
{
    public abstract class DecoratorNode : BehaviorNode
    {
        public bool m_bDecorateWhenChildEnds;

        protected abstract EBTStatus decorate(EBTStatus status);

        internal EBTStatus Decorate(EBTStatus status)
        {
            return decorate(status);
        }

        public override BehaviorTask CreateTask()
        {
            return new DecoratorTask(this);
        }
    }

    public class DecoratorTask : BranchTask
    {
        public DecoratorTask(DecoratorNode node) : base(node)
        {
        }

        protected override EBTStatus update(Agent pAgent)
        {
            EBTStatus status = m_children[0].exec(pAgent);
            DecoratorNode node = (DecoratorNode)m_node;
            if (node.m_bDecorateWhenChildEnds && status == EBTStatus.BT_RUNNING)
            {
                return status;
            }
            return node.Decorate(status);
        }
    }

    // Swaps BT_SUCCESS and BT_FAILURE.
    public class DecoratorNot : DecoratorNode
    {
        protected override EBTStatus decorate(EBTStatus status)
        {
            if (status == EBTStatus.BT_SUCCESS)
            {
                return EBTStatus.BT_FAILURE;
            }
            if (status == EBTStatus.BT_FAILURE)
            {
                return EBTStatus.BT_SUCCESS;
            }
            return status;
        }
    }

    public class DecoratorAlwaysSuccess : DecoratorNode
    {
        protected override EBTStatus decorate(EBTStatus status)
        {
            return EBTStatus.BT_SUCCESS;
        }
    }
}
