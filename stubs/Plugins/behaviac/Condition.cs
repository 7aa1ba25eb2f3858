// Stand-in for the behaviac behaviour-tree runtime: condition leaves. A condition ends in
// BT_SUCCESS when its update_impl answers BT_SUCCESS, and in BT_FAILURE otherwise.

namespace behaviac
{
    public abstract class ConditionBase : BehaviorNode
    {
    }

    public class Condition : ConditionBase
    {
        public override BehaviorTask CreateTask()
        {
            return new ConditionTask(this);
        }
    }

    public class ConditionTask : BehaviorTask
    {
        public ConditionTask(Condition node) : base(node)
        {
        }

        protected override EBTStatus update(Agent pAgent)
        {
            return m_node.Update(pAgent, EBTStatus.BT_INVALID) == EBTStatus.BT_SUCCESS ? EBTStatus.BT_SUCCESS : EBTStatus.BT_FAILURE;
        }
    }
}
