// Stand-in for the behaviac behaviour-tree runtime: the per-agent execution state of a node. A task
// left BT_RUNNING resumes where it stopped on the next tick; any other result ends it, and the next
// tick enters it afresh.

using System.Collections.Generic;

namespace behaviac
{
    public abstract class BehaviorTask
    {
        protected readonly BehaviorNode m_node;
        private EBTStatus m_status = EBTStatus.BT_INVALID;

        protected BehaviorTask(BehaviorNode node)
        {
            m_node = node;
        }

        public EBTStatus exec(Agent pAgent)
        {
            if (m_status != EBTStatus.BT_RUNNING)
            {
                onenter();
            }
            m_status = update(pAgent);
            return m_status;
        }

        // Drops any running state, here and below.
        public virtual void reset()
        {
            m_status = EBTStatus.BT_INVALID;
        }

        protected virtual void onenter()
        {
        }

        protected abstract EBTStatus update(Agent pAgent);
    }

    // A task of a node with children: one task per child and the index of the child being run.
    public abstract class BranchTask : BehaviorTask
    {
        protected readonly List<BehaviorTask> m_children = new List<BehaviorTask>();
        protected int m_activeChildIndex;

        protected BranchTask(BehaviorNode node) : base(node)
        {
            for (int i = 0; i < node.GetChildrenCount(); ++i)
            {
                m_children.Add(node.GetChild(i).CreateTask());
            }
        }

        public override void reset()
        {
            base.reset();
            for (int i = 0; i < m_children.Count; ++i)
            {
                m_children[i].reset();
            }
        }

        protected override void onenter()
        {
            m_activeChildIndex = 0;
            for (int i = 0; i < m_children.Count; ++i)
            {
                m_children[i].reset();
            }
        }
    }
}
