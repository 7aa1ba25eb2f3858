// Stand-in for the behaviac behaviour-tree runtime: an action leaf. Its status is what its
// update_impl answers, unchanged.

namespace behaviac
{
    public class Action : BehaviorNode
    {
        // Set by the exported actions; it only applies to designer-bound methods, which this
        // replacement does not load.
        protected EBTStatus m_resultOption = EBTStatus.BT_INVALID;

        public override BehaviorTask CreateTask()
        {
            return new ActionTask(this);
        }
    }

    public class ActionTask : BehaviorTask
    {
        public ActionTask(Action node) : base(node)
        {
        }

        protected override EBTStatus update(Agent pAgent)
        {
            return m_node.Update(pAgent, EBTStatus.BT_RUNNING);
        }
    }
}
