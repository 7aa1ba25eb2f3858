// Stand-in for the behaviac behaviour-tree runtime: the workspace that loads trees by name and keeps
// them. Trees come only from the exported C# form: the class behaviac.bt_<name> with its static
// build_behavior_tree(BehaviorTree). The designer's xml/bson files are not read by this replacement.

using System;
using System.Collections.Generic;
using System.Reflection;

namespace behaviac
{
    public class Workspace
    {
        public enum EFileFormat
        {
            EFF_xml = 1,
            EFF_bson = 2,
            EFF_cs = 4,
            EFF_default = EFF_xml | EFF_bson | EFF_cs,
        }

        private static Workspace ms_instance;

        public static Workspace Instance
        {
            get
            {
                if (ms_instance == null)
                {
                    ms_instance = new Workspace();
                }
                return ms_instance;
            }
        }

        private bool m_bExecAgents = true;
        private string m_filePath = "";
        private EFileFormat m_fileFormat = EFileFormat.EFF_default;
        private bool m_bMetaLoaded = false;
        private readonly Dictionary<string, BehaviorTree> m_behaviortrees = new Dictionary<string, BehaviorTree>();

        // Whether agents are ticked by the workspace. This replacement has no update loop of its own:
        // agents run when their owner calls btexec.
        public bool IsExecAgents
        {
            get { return m_bExecAgents; }
            set { m_bExecAgents = value; }
        }

        public string FilePath
        {
            get { return m_filePath; }
            set { m_filePath = value; }
        }

        public EFileFormat FileFormat
        {
            get { return m_fileFormat; }
            set { m_fileFormat = value; }
        }

        public bool Load(string relativePath)
        {
            return LoadBehaviorTree(relativePath) != null;
        }

        // Gives the cached tree of that name, building it the first time.
        public BehaviorTree LoadBehaviorTree(string relativePath)
        {
            BehaviorTree bt;
            if (m_behaviortrees.TryGetValue(relativePath, out bt))
            {
                return bt;
            }

            LoadMeta();

            if ((m_fileFormat & EFileFormat.EFF_cs) == 0)
            {
                Agent.LogError(string.Format("behaviac: tree '{0}' not loaded, only exported C# trees are supported (file format {1})", relativePath, m_fileFormat));
                return null;
            }

            MethodInfo build = FindBuilder("behaviac.bt_" + relativePath.Replace('/', '_'));
            if (build == null)
            {
                Agent.LogError(string.Format("behaviac: no behavior tree '{0}'", relativePath));
                return null;
            }

            bt = new BehaviorTree();
            if (!(bool)build.Invoke(null, new object[] { bt }))
            {
                Agent.LogError(string.Format("behaviac: building behavior tree '{0}' failed", relativePath));
                return null;
            }
            m_behaviortrees[relativePath] = bt;
            return bt;
        }

        public void UnLoad(string relativePath)
        {
            m_behaviortrees.Remove(relativePath);
        }

        private static MethodInfo FindBuilder(string className)
        {
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type type = assembly.GetType(className, false);
                if (type != null)
                {
                    return type.GetMethod("build_behavior_tree", BindingFlags.Public | BindingFlags.Static, null, new Type[] { typeof(BehaviorTree) }, null);
                }
            }
            return null;
        }

        // The agent types' meta is registered by the exported behaviac.BehaviorLoaderImplement.
        private void LoadMeta()
        {
            if (m_bMetaLoaded)
            {
                return;
            }
            m_bMetaLoaded = true;

            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type type = assembly.GetType("behaviac.BehaviorLoaderImplement", false);
                if (type != null && typeof(BehaviorLoader).IsAssignableFrom(type))
                {
                    ((BehaviorLoader)Activator.CreateInstance(type)).Load();
                    return;
                }
            }
        }
    }
}
