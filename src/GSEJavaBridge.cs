/*
 * Calls static Java methods through Unity's JNI wrappers. Before a call, it attaches the calling
 * thread to the JVM if that thread differs from the last one recorded as attached. Only one thread
 * id is remembered, so alternating threads attach again each time. TryDetachJni detaches whichever
 * thread calls it whenever any thread is recorded. Failures are logged, not thrown.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Threading;
using System.Security.Cryptography;

public class GSEJavaBridge
{
	private static int lastAttachedThread = 0;

	public static void TryDetachJni()
    {
		if (lastAttachedThread != 0)
		{
			AndroidJNI.DetachCurrentThread();
			lastAttachedThread = 0;
		}
	}

	public static void CallStaticVoidMethod(string classpath, string methodName, params object[] args)
	{
		int r = 0;
		try
		{
			// If attaching throws, r stays 0, so the Java call is still attempted.
			if (lastAttachedThread != Thread.CurrentThread.ManagedThreadId)
			{
				r = AndroidJNI.AttachCurrentThread();

				if (r == 0)
				{
					lastAttachedThread = Thread.CurrentThread.ManagedThreadId;
				}
			}
		}
		catch
		{
		}

		if (r == 0)
		{
			try
			{
				// A new AndroidJavaClass is created for every call and disposed when the using
				// block ends.
				using (AndroidJavaClass javaClass = GetJavaClass(classpath))
				{
					if (javaClass != null)
					{
						javaClass.CallStatic(methodName, args);
					}
				}
			}
			catch (System.Exception e)
			{
				GSELogBase.LogErr("CallStaticVoidMethod failed " + classpath + "." + methodName);
				GSELogBase.LogErr(e.StackTrace);
				GSELogBase.LogErr(e.Message);
			}
		}
		else
		{
			GSELogBase.LogErr("CallStaticVoidMethod attach jni failed " + classpath + "." + methodName);
		}
	}

	[NoToLua]
	public static RetType CallStaticRetMethod<RetType>(string classpath, string methodName, params object[] args)
	{
		RetType result = default(RetType);
		int r = 0;

		try
		{
			if (lastAttachedThread != Thread.CurrentThread.ManagedThreadId)
			{
				r = AndroidJNI.AttachCurrentThread();

				if (r == 0)
				{
					lastAttachedThread = Thread.CurrentThread.ManagedThreadId;
				}
			}

			// Here the Java call runs whatever AttachCurrentThread returned, and any exception
			// yields default(RetType), for example 0 for int or null for string.
			using (AndroidJavaClass javaClass = GetJavaClass(classpath))
			{
				if (javaClass != null)
				{
					result = javaClass.CallStatic<RetType>(methodName, args);
				}
			}
		}
		catch
		{
			GSELogBase.LogErr("CallStaticVoidMethod failed " + classpath + "." + methodName);
		}

		return result;
	}

	private static AndroidJavaClass GetJavaClass(string classpath)
	{
		return new AndroidJavaClass(classpath);
	}

	static GSEJavaBridge sInst = new GSEJavaBridge();

	Dictionary<string, AndroidJavaClass> mClassCache = new Dictionary<string, AndroidJavaClass>();

	private static string androidArch = string.Empty;

	public static bool IsX86()
	{
		// The architecture string is fetched once and cached; an empty result is fetched again on
		// the next call.
		if(androidArch.Length == 0)
		{
			using(var cls = new AndroidJavaClass("java.lang.System"))
            {
				androidArch = cls.CallStatic<string>("getProperty", "os.arch");
				GSELogBase.LogImpt("IsX86 arch = " + androidArch);
            }
		}

		// "x86" and "x86_64" give true, while any value containing "arm" gives false even if it
		// also contains "86".
		return !androidArch.Contains("arm") && androidArch.Contains("86");
	}
}
