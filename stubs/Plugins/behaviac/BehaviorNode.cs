// Stand-in for the behaviac behaviour-tree runtime: a node of a tree. Nodes are built once per tree
// and shared by all agents; what a node does for one agent lives in the BehaviorTask it creates.

using System.Collections.Generic;

namespace behaviac
{
    public abstract class BehaviorNode
    {
        private string m_className;
        private int m_id;
        private bool m_bHasEvents;
        protected List<BehaviorNode> m_children;

        public void SetClassNameString(string className)
        {
            m_className = className;
        }

        public void SetId(int id)
        {
            m_id = id;
        }

        public bool HasEvents()
        {
            return m_bHasEvents;
        }

        public void SetHasEvents(bool hasEvents)
        {
            m_bHasEvents = hasEvents;
        }

        public virtual void AddChild(BehaviorNode pChild)
        {
            if (m_children == null)
            {
                m_children = new List<BehaviorNode>();
            }
            m_children.Add(pChild);
        }

        public int GetChildrenCount()
        {
            return m_children == null ? 0 : m_children.Count;
        }

        public BehaviorNode GetChild(int index)
        {
            return m_children[index];
        }

        // The work of a leaf; the exported nodes override it.
        protected virtual EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
        {
            return EBTStatus.BT_FAILURE;
        }

        internal EBTStatus Update(Agent pAgent, EBTStatus childStatus)
        {
            return update_impl(pAgent, childStatus);
        }

        // A fresh task of this node, with tasks for its children.
        public abstract BehaviorTask CreateTask();
    }
}
