/*
 * Exposes the static members of tordetra.Helper to Lua scripts as a library named
 * "tordetra.Helper". Register builds a table that pairs each Lua-visible name with a wrapper
 * callback and passes it to LuaScriptMgr.RegisterLib, with no fields and object as the base type.
 * Each callback checks how many arguments are on the Lua stack, reads any argument, forwards the
 * call to the matching Helper member and pushes the result. It then returns how many values it
 * left for Lua. Register has to run before Lua code can call any of these names.
 */
using System;
using tordetra;
using LuaInterface;

public class tordetra_HelperWrap
{
	/// <summary>
	/// Lua names usually match the wrapper names, except New, which maps to _Creategssdk_Helper, so
	/// Lua writes tordetra.Helper.New() to construct an instance.
	/// </summary>
	public static void Register(IntPtr L)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("tordetraHelperInit", tordetraHelperInit),
			new LuaMethod("tordetraAddPrintFunction", tordetraAddPrintFunction),
			new LuaMethod("init", init),
			new LuaMethod("getUDID", getUDID),
			new LuaMethod("getRegion", getRegion),
			new LuaMethod("getLanguage", getLanguage),
			new LuaMethod("getDeviceModel", getDeviceModel),
			new LuaMethod("getDeviceProduct", getDeviceProduct),
			new LuaMethod("getPlatform", getPlatform),
			new LuaMethod("getTzOffset", getTzOffset),
			new LuaMethod("getOS", getOS),
			new LuaMethod("getOSVer", getOSVer),
			new LuaMethod("getISP", getISP),
			new LuaMethod("getNetworkType", getNetworkType),
			new LuaMethod("getMacAddr", getMacAddr),
			new LuaMethod("isRoot", isRoot),
			new LuaMethod("getScreenWidth", getScreenWidth),
			new LuaMethod("getScreenHeight", getScreenHeight),
			new LuaMethod("getMD5", getMD5),
			new LuaMethod("getBundleID", getBundleID),
			new LuaMethod("InitLuaFunction", InitLuaFunction),
			new LuaMethod("LockLuaScriptMgr", LockLuaScriptMgr),
			new LuaMethod("UnLockLuaSctiptMgr", UnLockLuaSctiptMgr),
			new LuaMethod("New", _Creategssdk_Helper),
			new LuaMethod("GetClassType", GetClassType),
		};

		// No fields are published, so Lua sees only the methods listed above.
		LuaField[] fields = new LuaField[0];

		LuaScriptMgr.RegisterLib(L, "tordetra.Helper", typeof(tordetra.Helper), methods, fields, typeof(object));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _Creategssdk_Helper(IntPtr L)
	{
		// The stack top equals the number of arguments passed, so New() gives 0 and New(5) gives
		// 1, which takes the error branch.
		int count = LuaDLL.lua_gettop_32(L);

		if (count == 0)
		{
			tordetra.Helper obj = new tordetra.Helper();
			LuaScriptMgr.PushObject(L, obj);
			// One value, the new object, is handed back to Lua.
			return 1;
		}
        else
        {
            // Reports the wrong argument count to the Lua caller as an error instead of building
            // an object.
            LuaDLL.luaL_error(L, "invalid arguments to method: tordetra.Helper.New");
            return 0;
        }
    }

	/// <summary>
	/// Kept in one static field, so every GetClassType call pushes this same Type object.
	/// </summary>
	static Type classType = typeof(tordetra.Helper);

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int tordetraHelperInit(IntPtr L)
	{
		// CheckArgsCount rejects a call made with any arguments. The method returns 0 because it
		// pushes nothing back to Lua.
		LuaScriptMgr.CheckArgsCount(L, 0);
		tordetra.Helper.tordetraHelperInit();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int tordetraAddPrintFunction(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The first Lua argument is read as a number and converted to IntPtr before it is
		// forwarded, so Lua must pass the pointer value as a plain number.
		IntPtr arg0 = (IntPtr)LuaScriptMgr.GetNumber(L, 1);
		tordetra.Helper.tordetraAddPrintFunction(arg0);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int init(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		// Pattern shared by the getters below: the Helper result is pushed as one Lua value, and 1
		// is returned as the result count.
		System.Boolean o = tordetra.Helper.init();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int getUDID(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.String o = tordetra.Helper.getUDID();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int getRegion(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.String o = tordetra.Helper.getRegion();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int getLanguage(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.String o = tordetra.Helper.getLanguage();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int getDeviceModel(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.String o = tordetra.Helper.getDeviceModel();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int getDeviceProduct(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.String o = tordetra.Helper.getDeviceProduct();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int getPlatform(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.String o = tordetra.Helper.getPlatform();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int getTzOffset(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		// Int32 results such as this one reach Lua as numbers, while Boolean results reach it as
		// Lua booleans.
		System.Int32 o = tordetra.Helper.getTzOffset();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int getOS(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.String o = tordetra.Helper.getOS();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int getOSVer(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.String o = tordetra.Helper.getOSVer();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int getISP(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.String o = tordetra.Helper.getISP();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int getNetworkType(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.String o = tordetra.Helper.getNetworkType();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int getMacAddr(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.String o = tordetra.Helper.getMacAddr();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int isRoot(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.Boolean o = tordetra.Helper.isRoot();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int getScreenWidth(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.Int32 o = tordetra.Helper.getScreenWidth();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int getScreenHeight(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.Int32 o = tordetra.Helper.getScreenHeight();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int getMD5(IntPtr L)
	{
		// This is the only getter that takes an argument. CheckArgsCount demands exactly one, and
		// that argument is read as a string from stack slot 1.
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.String o = tordetra.Helper.getMD5(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int getBundleID(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.String o = tordetra.Helper.getBundleID();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int InitLuaFunction(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		// Like tordetraHelperInit, this pushes nothing, so the Lua call yields no values.
		tordetra.Helper.InitLuaFunction();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int LockLuaScriptMgr(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		// The Boolean from Helper is passed back to Lua unchanged as the single result, and its
		// meaning is decided inside Helper.
		System.Boolean o = tordetra.Helper.LockLuaScriptMgr();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UnLockLuaSctiptMgr(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		// Registered in the method table under exactly this name, so Lua code must call it with
		// the same spelling. Like LockLuaScriptMgr, it returns one Boolean.
		System.Boolean o = tordetra.Helper.UnLockLuaSctiptMgr();
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
