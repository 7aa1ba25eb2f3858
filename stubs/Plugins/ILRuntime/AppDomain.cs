/*
 * Stand-in for the ILRuntime plug-in's AppDomain: loads a .NET assembly from a file and invokes its
 * static or instance methods by type and method name, through the runtime's own reflection.
 */
using System;
using System.IO;
using System.Reflection;

namespace ILRuntime.Runtime.Enviorment
{
    public class AppDomain
    {
        Assembly assembly;

        public void LoadAssemblyFile(string path)
        {
            assembly = Assembly.Load(File.ReadAllBytes(path));
        }

        public object Invoke(string type, string method, object instance, params object[] p)
        {
            Type t = assembly.GetType(type, true);
            MethodInfo m = t.GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance);
            return m.Invoke(instance, p);
        }
    }
}
