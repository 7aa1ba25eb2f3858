// Stand-in for the behaviac behaviour-tree runtime: the mark the exporter puts on generated types.

using System;

namespace behaviac
{
    [AttributeUsage(AttributeTargets.Class)]
    public class GeneratedTypeMetaInfoAttribute : Attribute
    {
    }
}
