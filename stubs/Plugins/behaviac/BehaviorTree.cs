// Stand-in for the behaviac behaviour-tree runtime: a whole tree. Its child is the root node; its
// task is what an agent keeps per loaded tree.

namespace behaviac
{
    public class BehaviorTree : BehaviorNode
    {
        private string m_name;

        public bool IsFSM { get; set; }

        public void SetName(string name)
        {
            m_name = name;
        }

        public override BehaviorTask CreateTask()
        {
            return new BehaviorTreeTask(this);
        }
    }

    public class BehaviorTreeTask : BranchTask
    {
        public BehaviorTreeTask(BehaviorTree tree) : base(tree)
        {
        }

        protected override EBTStatus update(Agent pAgent)
        {
            if (m_children.Count == 0)
            {
                return EBTStatus.BT_FAILURE;
            }
            return m_children[0].exec(pAgent);
        }
    }
}
