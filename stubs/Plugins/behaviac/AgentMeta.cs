// Stand-in for the behaviac behaviour-tree runtime: the registry of agent types with their
// properties and methods, keyed by the exporter's ids, as BehaviorLoaderImplement fills it. The
// exported C# trees call their agents directly; this registry is what a designer-bound method or
// property would be looked up in.

using System;
using System.Collections.Generic;
using System.Globalization;

namespace behaviac
{
    public interface IInstanceMember
    {
        object GetValueObject(Agent self);
    }

    public interface IProperty : IInstanceMember
    {
    }

    public interface IMethod : IInstanceMember
    {
        IMethod Clone();

        void Load(string instance, string[] paramStrs);

        void Run(Agent self);
    }

    public class AgentMeta
    {
        private static readonly Dictionary<uint, AgentMeta> ms_agentMetas = new Dictionary<uint, AgentMeta>();
        private static readonly Dictionary<string, Type> ms_agentTypes = new Dictionary<string, Type>();

        public static uint TotalSignature { get; set; }

        public static Dictionary<uint, AgentMeta> _AgentMetas_
        {
            get { return ms_agentMetas; }
        }

        private readonly uint m_signature;
        private readonly Dictionary<uint, IProperty> m_memberProperties = new Dictionary<uint, IProperty>();
        private readonly Dictionary<uint, IMethod> m_methods = new Dictionary<uint, IMethod>();

        public AgentMeta(uint signature)
        {
            m_signature = signature;
        }

        public void RegisterMemberProperty(uint propId, IProperty property)
        {
            m_memberProperties[propId] = property;
        }

        public void RegisterMethod(uint methodId, IMethod method)
        {
            m_methods[methodId] = method;
        }

        public static bool Register<T>(string typeName)
        {
            ms_agentTypes[typeName] = typeof(T);
            return true;
        }

        public static void UnRegister<T>(string typeName)
        {
            ms_agentTypes.Remove(typeName);
        }

        // A method argument as the designer writes it: "Self.Class::member" (a member of the agent,
        // read when the method runs) or a constant, optionally after its type name.
        public static IInstanceMember ParseProperty<T>(string value)
        {
            string text = value.Trim();
            int space = text.LastIndexOf(' ');
            string last = space >= 0 ? text.Substring(space + 1) : text;
            int sep = last.LastIndexOf("::", StringComparison.Ordinal);
            if (sep >= 0)
            {
                return new CAgentMemberValue(last.Substring(sep + 2));
            }
            if (typeof(T) == typeof(string) || typeof(T) == typeof(object))
            {
                return new CConstValue(last.Trim('"'));
            }
            return new CConstValue(Convert.ChangeType(last, typeof(T), CultureInfo.InvariantCulture));
        }

        private class CConstValue : IInstanceMember
        {
            private readonly object m_value;

            public CConstValue(object value)
            {
                m_value = value;
            }

            public object GetValueObject(Agent self)
            {
                return m_value;
            }
        }

        private class CAgentMemberValue : IInstanceMember
        {
            private readonly string m_name;

            public CAgentMemberValue(string name)
            {
                m_name = name;
            }

            public object GetValueObject(Agent self)
            {
                return AgentMetaVisitor.GetProperty(self, m_name);
            }
        }
    }
}
