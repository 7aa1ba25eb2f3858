// Stand-in for the behaviac behaviour-tree runtime: the agent a tree runs on. Each agent keeps its
// own execution state for every tree it has loaded; btexec ticks the current one.

using System;
using System.Collections;
using System.Collections.Generic;

namespace behaviac
{
    public class Agent
    {
        private static uint ms_idMask = 0xffffffff;

        private uint m_idFlag = 0xffffffff;
        private string m_name;
        private readonly Dictionary<string, BehaviorTreeTask> m_behaviorTreeTasks = new Dictionary<string, BehaviorTreeTask>();
        private BehaviorTreeTask m_currentBT;

        public Agent()
        {
            m_name = GetType().FullName;
        }

        // Only agents whose id flag shares a bit with the mask are run by btexec.
        public static void SetIdMask(uint idMask)
        {
            ms_idMask = idMask;
        }

        public void SetIdFlag(uint idFlag)
        {
            m_idFlag = idFlag;
        }

        public bool IsMasked()
        {
            return (m_idFlag & ms_idMask) != 0;
        }

        public void SetName(string instanceName)
        {
            m_name = instanceName;
        }

        public string GetName()
        {
            return m_name;
        }

        // Loads the tree by name (see Workspace.LoadBehaviorTree) and makes this agent's task for it.
        public bool btload(string relativePath)
        {
            if (m_behaviorTreeTasks.ContainsKey(relativePath))
            {
                return true;
            }
            BehaviorTree bt = Workspace.Instance.LoadBehaviorTree(relativePath);
            if (bt == null)
            {
                return false;
            }
            m_behaviorTreeTasks[relativePath] = (BehaviorTreeTask)bt.CreateTask();
            return true;
        }

        public void btunload(string relativePath)
        {
            BehaviorTreeTask task;
            if (m_behaviorTreeTasks.TryGetValue(relativePath, out task))
            {
                if (task == m_currentBT)
                {
                    m_currentBT = null;
                }
                m_behaviorTreeTasks.Remove(relativePath);
            }
            Workspace.Instance.UnLoad(relativePath);
        }

        // Makes the tree current, loading it if needed; a tree left running is stopped.
        public void btsetcurrent(string relativePath)
        {
            BehaviorTreeTask task = null;
            if (btload(relativePath))
            {
                task = m_behaviorTreeTasks[relativePath];
            }
            if (m_currentBT != null && m_currentBT != task)
            {
                m_currentBT.reset();
            }
            m_currentBT = task;
        }

        // One tick of the current tree from its root, or from the node left running last tick.
        public virtual EBTStatus btexec()
        {
            if (m_currentBT == null || !IsMasked())
            {
                return EBTStatus.BT_INVALID;
            }
            return m_currentBT.exec(this);
        }

        public static void LogMessage(string message)
        {
            Console.WriteLine(message);
        }

        internal static void LogError(string message)
        {
            Console.Error.WriteLine(message);
        }

        public static void VectorAdd(IList vector, object element)
        {
            vector.Add(element);
        }

        public static void VectorClear(IList vector)
        {
            vector.Clear();
        }

        public static bool VectorContains(IList vector, object element)
        {
            return vector.Contains(element);
        }

        public static int VectorLength(IList vector)
        {
            return vector.Count;
        }

        public static void VectorRemove(IList vector, object element)
        {
            vector.Remove(element);
        }
    }
}
