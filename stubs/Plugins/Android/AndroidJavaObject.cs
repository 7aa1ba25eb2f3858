// Stand-in for the Android platform SDK bridge (Unity's AndroidJavaObject, AndroidJavaClass, AndroidJNI).
// No Java VM runs here: attaching a thread succeeds, calls to android.util.Log print to the console as logcat
// would, and every other Java call does nothing and returns the type's default value.
using System;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        protected string m_ClassName;

        public AndroidJavaObject(string className, params object[] args)
        {
            m_ClassName = className;
        }

        public void Call(string methodName, params object[] args)
        {
        }

        public ReturnType Call<ReturnType>(string methodName, params object[] args)
        {
            return default(ReturnType);
        }

        public void CallStatic(string methodName, params object[] args)
        {
            CallStatic<int>(methodName, args);
        }

        public ReturnType CallStatic<ReturnType>(string methodName, params object[] args)
        {
            if (m_ClassName == "android.util.Log" && args.Length == 2)
            {
                Console.WriteLine(methodName.ToUpperInvariant() + "/" + args[0] + ": " + args[1]);
            }
            return default(ReturnType);
        }

        public FieldType GetStatic<FieldType>(string fieldName)
        {
            return default(FieldType);
        }

        public void Dispose()
        {
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className)
        {
        }
    }

    public static class AndroidJNI
    {
        public static int AttachCurrentThread()
        {
            return 0;
        }

        public static int DetachCurrentThread()
        {
            return 0;
        }
    }
}
