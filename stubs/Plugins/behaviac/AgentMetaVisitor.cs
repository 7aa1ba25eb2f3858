// Stand-in for the behaviac behaviour-tree runtime: reads a member of an agent by its name, public
// or not, declared on the agent's type or on a base type.

using System;
using System.Reflection;

namespace behaviac
{
    public static class AgentMetaVisitor
    {
        private const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        public static object GetProperty(Agent agent, string propertyName)
        {
            for (Type type = agent.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(propertyName, Flags);
                if (field != null)
                {
                    return field.GetValue(agent);
                }
                PropertyInfo property = type.GetProperty(propertyName, Flags);
                if (property != null)
                {
                    return property.GetValue(agent, null);
                }
            }
            return null;
        }
    }
}
