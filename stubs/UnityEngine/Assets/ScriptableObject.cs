// Headless stand-in for the Unity engine: ScriptableObject, a plain data object (new or CreateInstance).
using System;

namespace UnityEngine
{
    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject { return (T)CreateInstance(typeof(T)); }
        public static ScriptableObject CreateInstance(Type type) { return (ScriptableObject)Activator.CreateInstance(type, true); }
        public static ScriptableObject CreateInstance(string className) { return CreateInstance(AssetFile.FindType(className)); }
    }
}
