/*
 * Wraps a native library's C functions that report device, system and network details, hash a
 * string and receive the Lua state. Each public getter checks the shared inited flag, runs init
 * once if needed, and calls the native function inside try/catch. It then turns the returned
 * pointer and length into a managed string through GetStrFromIntPtr. On failure the getters log
 * the exception, set dllInitFail and return an empty string, 0 or false instead of throwing.
 * InitLuaFunction hands native code the Lua state together with LockLuaScriptMgr and
 * UnLockLuaSctiptMgr, which take and release a monitor on the LuaScriptMgr instance.
 */
using System;
using System.Runtime.InteropServices;
using tordetra;
using LuaInterface;
namespace tordetra
{
	/// <summary>
	/// All members are static, so the init flags and the shared length field are process-wide and
	/// seen by every caller.
	/// </summary>
	public class Helper
	{
		private const string DLLNAME = "tordetra";

		/// <summary>
		/// Becomes true after the first init attempt whether or not it succeeded, so the native
		/// setup is attempted only once; repeat init calls answer from dllInitFail instead.
		/// </summary>
		private static bool inited = false;

		/// <summary>
		/// Set by init when native setup throws and by any getter whose native call throws; init
		/// reads it on repeat calls, so one failed getter makes every later init call return false.
		/// </summary>
		private static bool dllInitFail;

		/// <summary>
		/// Out-parameter target reused by most getters: each native call writes the string length
		/// here and the very next line reads it, so those two steps must stay together.
		/// </summary>
		private static int strLenFromTordeTraHelper;

		/// <summary>
		/// Native setup entry point, called only from init.
		/// </summary>
		[DllImport(DLLNAME, CallingConvention = CallingConvention.Cdecl)]
		public static extern void tordetraHelperInit();

		[DllImport(DLLNAME, CallingConvention = CallingConvention.Cdecl)]
		public static extern void tordetraAddPrintFunction(IntPtr fp);

		/// <summary>
		/// The string functions return a pointer to characters and report their length through
		/// strLen; this code reads that memory but never frees it.
		/// </summary>
		[DllImport(DLLNAME, CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr tordetraHelperGetUDID(out int strLen);

		[DllImport(DLLNAME, CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr tordetraHelperGetRegion(out int strLen);

		[DllImport(DLLNAME, CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr tordetraHelperGetLanguage(out int strLen);

		[DllImport(DLLNAME, CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr tordetraHelperGetManufacturer(out int strLen);

		[DllImport(DLLNAME, CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr tordetraHelperGetDeviceModel(out int strLen);

		[DllImport(DLLNAME, CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr tordetraHelperGetDeviceProduct(out int strLen);

		[DllImport(DLLNAME, CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr tordetraHelperGetPlatform(out int strLen);

		[DllImport(DLLNAME, CallingConvention = CallingConvention.Cdecl)]
		private static extern int tordetraHelperGetTzOffset();

		[DllImport(DLLNAME, CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr tordetraHelperGetOS(out int strLen);

		[DllImport(DLLNAME, CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr tordetraHelperGetOSVer(out int strLen);

		[DllImport(DLLNAME, CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr tordetraHelperGetISP(out int strLen);

		[DllImport(DLLNAME, CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr tordetraHelperGetNetworkType(out int strLen);

		[DllImport(DLLNAME, CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr tordetraHelperGetMacAddr(out int strLen);

		[DllImport(DLLNAME, CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr tordetraHelperGetIpAddr(out int strLen);

		[DllImport(DLLNAME, CallingConvention = CallingConvention.Cdecl)]
		private static extern int tordetraHelperIs64Bit();

		[DllImport(DLLNAME, CallingConvention = CallingConvention.Cdecl)]
		private static extern int tordetraHelperIsRoot();

		[DllImport(DLLNAME, CallingConvention = CallingConvention.Cdecl)]
		private static extern int tordetraHelperGetScreenWidth();

		[DllImport(DLLNAME, CallingConvention = CallingConvention.Cdecl)]
		private static extern int tordetraHelperGetScreenHeight();

		/// <summary>
		/// Called only from getMD5, which rejects null data before reaching it.
		/// </summary>
		[DllImport(DLLNAME, CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr tordetraHelperGetMD5(string data, out int strLen);

		[DllImport(DLLNAME, CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr tordetraHelperGetBundleID(out int strLen);

		/// <summary>
		/// Receives the raw Lua state pointer plus the two callbacks, whose signature is the
		/// delegate declared at the end of this class.
		/// </summary>
		[DllImport(DLLNAME, CallingConvention = CallingConvention.Cdecl)]
		private static extern void tordetraNetworkHelperInitLuaFunction(IntPtr l, Helper.LuaScriptMgrCallbackDelegate lockLua, Helper.LuaScriptMgrCallbackDelegate unlockLua);

		/// <summary>
		/// Copies strlen characters from p as ANSI and falls back to a UTF-16 read only if the ANSI
		/// read yields null. A zero pointer, or null from both reads, gives an empty string, so
		/// callers never receive null. For example, a pointer to the bytes of "en" with strlen 2
		/// returns "en".
		/// </summary>
		[NoToLua]
		private static string GetStrFromIntPtr(IntPtr p, int strlen)
		{
			string result;
			if (p != IntPtr.Zero)
			{
				string text = Marshal.PtrToStringAnsi(p, strlen);
				if (text == null)
				{
					text = Marshal.PtrToStringUni(p, strlen);
				}
				if (text != null)
				{
					result = text;
				}
				else
				{
					result = string.Empty;
				}
			}
			else
			{
				result = string.Empty;
			}
			return result;
		}

		/// <summary>
		/// The first call returns true if the native setup ran and false if it threw. After that,
		/// inited stays true, so later calls only return !dllInitFail and never retry the setup.
		/// </summary>
		public static bool init()
		{
			bool result;
			if (inited)
			{
				result = !dllInitFail;
			}
			else
			{
				try
				{
					tordetraHelperInit();
					GSELog.LogImpt("tordetra.Helper.init success");
					inited = true;
					result = true;
					return result;
				}
				catch (Exception ex)
				{
					dllInitFail = true;
					GSELogBase.LogErr(ex.ToString());
				}
				inited = true;
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Pattern shared by the string getters: init runs only while inited is false. Once inited
		/// is set, even by a failed init, the native function is called directly and any exception
		/// is caught, logged and turned into an empty string.
		/// </summary>
		public static string getUDID()
		{
			string result;
			if (!inited && !init())
			{
				result = string.Empty;
			}
			else
			{
				try
				{
					IntPtr p = tordetraHelperGetUDID(out strLenFromTordeTraHelper);
					result = GetStrFromIntPtr(p, strLenFromTordeTraHelper);
					return result;
				}
				catch (Exception ex)
				{
					// Recording the failure here makes any later init call return false; the
					// getters themselves consult init only while inited is false.
					dllInitFail = true;
					GSELogBase.LogErr(ex.ToString());
				}
				result = string.Empty;
			}
			return result;
		}

		public static string getRegion()
		{
			string result;
			if (!inited && !init())
			{
				result = string.Empty;
			}
			else
			{
				try
				{
					IntPtr p = tordetraHelperGetRegion(out strLenFromTordeTraHelper);
					result = GetStrFromIntPtr(p, strLenFromTordeTraHelper);
					return result;
				}
				catch (Exception ex)
				{
					dllInitFail = true;
					GSELogBase.LogErr(ex.ToString());
				}
				result = string.Empty;
			}
			return result;
		}

		public static string getLanguage()
		{
			string result;
			if (!inited && !init())
			{
				result = string.Empty;
			}
			else
			{
				try
				{
					IntPtr p = tordetraHelperGetLanguage(out strLenFromTordeTraHelper);
					result = GetStrFromIntPtr(p, strLenFromTordeTraHelper);
					return result;
				}
				catch (Exception ex)
				{
					dllInitFail = true;
					GSELogBase.LogErr(ex.ToString());
				}
				result = string.Empty;
			}
			return result;
		}

		public static string getDeviceModel()
		{
			string result;
			if (!inited && !init())
			{
				result = string.Empty;
			}
			else
			{
				try
				{
					IntPtr p = tordetraHelperGetDeviceModel(out strLenFromTordeTraHelper);
					result = GetStrFromIntPtr(p, strLenFromTordeTraHelper);
					return result;
				}
				catch (Exception ex)
				{
					dllInitFail = true;
					GSELogBase.LogErr(ex.ToString());
				}
				result = string.Empty;
			}
			return result;
		}

		/// <summary>
		/// Like the other getters, this checks init first and catches any exception from the native
		/// call, returning an empty string on failure.
		/// </summary>
		public static string getDeviceProduct()
		{
			string result;
			if (!inited && !init())
			{
				result = string.Empty;
			}
			else
			{
				try
				{
					IntPtr p = tordetraHelperGetDeviceProduct(out strLenFromTordeTraHelper);
					result = GetStrFromIntPtr(p, strLenFromTordeTraHelper);
					return result;
				}
				catch (Exception ex)
				{
					dllInitFail = true;
					GSELogBase.LogErr(ex.ToString());
				}
				result = string.Empty;
			}
			return result;
		}

		/// <summary>
		/// Returns a fixed value without calling tordetraHelperGetPlatform or touching the init flags.
		/// </summary>
		public static string getPlatform()
		{
			return "android";
		}

		/// <summary>
		/// Passes the native offset through unchanged; 0 is also the failure result, so a zero
		/// cannot tell a failed call from a zero offset.
		/// </summary>
		public static int getTzOffset()
		{
			int result;
			if (!inited && !init())
			{
				result = 0;
			}
			else
			{
				try
				{
					result = tordetraHelperGetTzOffset();
					return result;
				}
				catch (Exception ex)
				{
					dllInitFail = true;
					GSELogBase.LogErr(ex.ToString());
				}
				result = 0;
			}
			return result;
		}

		public static string getOS()
		{
			string result;
			if (!inited && !init())
			{
				result = string.Empty;
			}
			else
			{
				try
				{
					IntPtr p = tordetraHelperGetOS(out strLenFromTordeTraHelper);
					result = GetStrFromIntPtr(p, strLenFromTordeTraHelper);
					return result;
				}
				catch (Exception ex)
				{
					dllInitFail = true;
					GSELogBase.LogErr(ex.ToString());
				}
				result = string.Empty;
			}
			return result;
		}

		public static string getOSVer()
		{
			string result;
			if (!inited && !init())
			{
				result = string.Empty;
			}
			else
			{
				try
				{
					IntPtr p = tordetraHelperGetOSVer(out strLenFromTordeTraHelper);
					result = GetStrFromIntPtr(p, strLenFromTordeTraHelper);
					return result;
				}
				catch (Exception ex)
				{
					dllInitFail = true;
					GSELogBase.LogErr(ex.ToString());
				}
				result = string.Empty;
			}
			return result;
		}

		public static string getISP()
		{
			string result;
			if (!inited && !init())
			{
				result = string.Empty;
			}
			else
			{
				try
				{
					IntPtr p = tordetraHelperGetISP(out strLenFromTordeTraHelper);
					result = GetStrFromIntPtr(p, strLenFromTordeTraHelper);
					return result;
				}
				catch (Exception ex)
				{
					dllInitFail = true;
					GSELogBase.LogErr(ex.ToString());
				}
				result = string.Empty;
			}
			return result;
		}

		public static string getNetworkType()
		{
			string result;
			if (!inited && !init())
			{
				result = string.Empty;
			}
			else
			{
				try
				{
					IntPtr p = tordetraHelperGetNetworkType(out strLenFromTordeTraHelper);
					result = GetStrFromIntPtr(p, strLenFromTordeTraHelper);
					return result;
				}
				catch (Exception ex)
				{
					dllInitFail = true;
					GSELogBase.LogErr(ex.ToString());
				}
				result = string.Empty;
			}
			return result;
		}

		public static string getMacAddr()
		{
			string result;
			if (!inited && !init())
			{
				result = string.Empty;
			}
			else
			{
				try
				{
					IntPtr p = tordetraHelperGetMacAddr(out strLenFromTordeTraHelper);
					result = GetStrFromIntPtr(p, strLenFromTordeTraHelper);
					return result;
				}
				catch (Exception ex)
				{
					dllInitFail = true;
					GSELogBase.LogErr(ex.ToString());
				}
				result = string.Empty;
			}
			return result;
		}

		/// <summary>
		/// Any positive native result counts as true; 0, negative results and failures all give
		/// false.
		/// </summary>
		public static bool isRoot()
		{
			bool result;
			if (!inited && !init())
			{
				result = false;
			}
			else
			{
				try
				{
					result = (tordetraHelperIsRoot() > 0);
					return result;
				}
				catch (Exception ex)
				{
					dllInitFail = true;
					GSELogBase.LogErr(ex.ToString());
				}
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Width and height come straight from native code as ints, and 0 is returned when init or
		/// the call fails.
		/// </summary>
		public static int getScreenWidth()
		{
			int result;
			if (!inited && !init())
			{
				result = 0;
			}
			else
			{
				try
				{
					result = tordetraHelperGetScreenWidth();
					return result;
				}
				catch (Exception ex)
				{
					dllInitFail = true;
					GSELogBase.LogErr(ex.ToString());
				}
				result = 0;
			}
			return result;
		}

		public static int getScreenHeight()
		{
			int result;
			if (!inited && !init())
			{
				result = 0;
			}
			else
			{
				try
				{
					result = tordetraHelperGetScreenHeight();
					return result;
				}
				catch (Exception ex)
				{
					dllInitFail = true;
					GSELogBase.LogErr(ex.ToString());
				}
				result = 0;
			}
			return result;
		}

		/// <summary>
		/// Null data is logged and answered with an empty string before any native call. The length
		/// arrives in a local rather than the shared field. The result is whatever text the native
		/// hash writes, read through GetStrFromIntPtr.
		/// </summary>
		public static string getMD5(string data)
		{
			string result;
			if (!inited && !init())
			{
				result = string.Empty;
			}
			else if (data == null)
			{
				GSELogBase.LogErr("Helper.getMD5 has null params");
				result = string.Empty;
			}
			else
			{
				try
				{
					int strLen;
					IntPtr p = tordetraHelperGetMD5(data, out strLen);
					result = GetStrFromIntPtr(p, strLen);
					return result;
				}
				catch (Exception ex)
				{
					dllInitFail = true;
					GSELogBase.LogErr(ex.ToString());
				}
				result = string.Empty;
			}
			return result;
		}

		public static string getBundleID()
		{
			string result;
			if (!inited && !init())
			{
				result = string.Empty;
			}
			else
			{
				try
				{
					IntPtr p = tordetraHelperGetBundleID(out strLenFromTordeTraHelper);
					result = GetStrFromIntPtr(p, strLenFromTordeTraHelper);
					return result;
				}
				catch (Exception ex)
				{
					dllInitFail = true;
					GSELogBase.LogErr(ex.ToString());
				}
				result = string.Empty;
			}
			return result;
		}

		/// <summary>
		/// Does nothing if init fails. Otherwise it passes the state from
		/// LuaScriptMgr.Instance.GetL() with the lock and unlock callbacks. A null instance or a
		/// native error throws inside the try and is logged, with dllInitFail set.
		/// </summary>
		public static void InitLuaFunction()
		{
			if (inited || init())
			{
				try
				{
					tordetraNetworkHelperInitLuaFunction(LuaScriptMgr.Instance.GetL(), LockLuaScriptMgr, UnLockLuaSctiptMgr);
				}
				catch (Exception ex)
				{
					dllInitFail = true;
					GSELogBase.LogErr(ex.ToString());
				}
			}
		}

		/// <summary>
		/// Native-callable lock that enters the monitor of LuaScriptMgr.Instance, or just returns
		/// true when there is no instance. MonoPInvokeCallback marks the static method so
		/// ahead-of-time compiled Unity builds can hand it to native code as a function pointer.
		/// Each successful enter must be matched by one UnLockLuaSctiptMgr call on the same thread.
		/// </summary>
		[MonoPInvokeCallback(typeof(Helper.LuaScriptMgrCallbackDelegate))]
		public static bool LockLuaScriptMgr()
		{
			bool result = true;
			try
			{
				if (LuaScriptMgr.Instance != null)
				{
					System.Threading.Monitor.Enter(LuaScriptMgr.Instance);
				}
			}
			catch (Exception ex)
			{
				GSELogBase.LogErr(ex.StackTrace);
				result = false;
				throw;
			}
			return result;
		}

		[MonoPInvokeCallback(typeof(Helper.LuaScriptMgrCallbackDelegate))]
		public static bool UnLockLuaSctiptMgr()
		{
			bool result = true;
			try
			{
				if (LuaScriptMgr.Instance != null)
				{
					System.Threading.Monitor.Exit(LuaScriptMgr.Instance);
				}
			}
			catch (Exception ex)
			{
				GSELogBase.LogErr(ex.StackTrace);
				result = false;
				throw;
			}
			return result;
		}

		/// <summary>
		/// Signature both lock callbacks present to native code: no arguments and a bool result,
		/// which P/Invoke marshals by default as a 4-byte value.
		/// </summary>
		public delegate bool LuaScriptMgrCallbackDelegate();
	}
}
