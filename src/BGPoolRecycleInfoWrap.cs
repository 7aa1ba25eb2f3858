/*
 * Exposes a plain record of pool recycling counters to Lua. Register builds a table of two methods
 * and eight fields and hands both to LuaScriptMgr.RegisterLib under the Lua name
 * BGPoolRecycleInfo. Each field is paired with a getter that pushes the current value and a setter
 * that writes a value taken from the Lua stack. All accessors share one shape: slot 1 holds the
 * wrapped object, a null result ends in a Lua error, and the return value tells Lua how many
 * results were pushed. Register must run on a Lua state before any script there can call New or
 * touch these fields.
 */
using System;
using LuaInterface;

public class BGPoolRecycleInfoWrap
{
	/// <summary>
	/// Called once per Lua state. The LuaMethod and LuaField arrays are the only link between Lua
	/// names and the static callbacks below, so a callback that is not listed here cannot be
	/// reached from Lua.
	/// </summary>
	public static void Register(IntPtr L)
	{
		LuaMethod[] array = new LuaMethod[2];
		array[0] = new LuaMethod("New", (LuaCSFunction)_CreateBGPoolRecycleInfo);
		array[1] = new LuaMethod("GetClassType", (LuaCSFunction)GetClassType);
		LuaMethod[] reg = array;
		
		// Eight entries, one per exposed member of the record. The string is the key a script
		// indexes, and the error messages in the matching accessors repeat that same name.
		LuaField[] array2 = new LuaField[8];
		array2[0] = new LuaField("hasRecycleDone", (LuaCSFunction)get_hasRecycleDone, (LuaCSFunction)set_hasRecycleDone);
		array2[1] = new LuaField("recycleItemCount", (LuaCSFunction)get_recycleItemCount, (LuaCSFunction)set_recycleItemCount);
		array2[2] = new LuaField("recyclePoolCount", (LuaCSFunction)get_recyclePoolCount, (LuaCSFunction)set_recyclePoolCount);
		array2[3] = new LuaField("loadSinceLastRecycle", (LuaCSFunction)get_loadSinceLastRecycle, (LuaCSFunction)set_loadSinceLastRecycle);
		array2[4] = new LuaField("instanceSinceLastRecycle", (LuaCSFunction)get_instanceSinceLastRecycle, (LuaCSFunction)set_instanceSinceLastRecycle);
		array2[5] = new LuaField("asyncLoadSinceLastRecycle", (LuaCSFunction)get_asyncLoadSinceLastRecycle, (LuaCSFunction)set_asyncLoadSinceLastRecycle);
		array2[6] = new LuaField("unloadSinceLastRecycle", (LuaCSFunction)get_unloadSinceLastRecycle, (LuaCSFunction)set_unloadSinceLastRecycle);
		array2[7] = new LuaField("totalAutoGCCount", (LuaCSFunction)get_totalAutoGCCount, (LuaCSFunction)set_totalAutoGCCount);
		LuaField[] fields = array2;
		
		// The final typeof(object) is the base type passed along; the collider binding passes
		// Collider2D in the same place.
		LuaScriptMgr.RegisterLib(L, "BGPoolRecycleInfo", typeof(BGPoolRecycleInfo), reg, fields, typeof(object));
	}

	/// <summary>
	/// Pushed by GetClassType so scripts can obtain the System.Type of the record.
	/// </summary>
	private static Type classType = typeof(BGPoolRecycleInfo);

	/// <summary>
	/// Backs BGPoolRecycleInfo.New. Only a call with no arguments builds a record, so New() yields
	/// a fresh object and New(1) raises an error instead.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateBGPoolRecycleInfo(IntPtr L)
	{
		// lua_gettop counts the values on the stack, which for a called C function are exactly the
		// arguments it received.
		int num = LuaDLL.lua_gettop(L);
		if (num == 0)
		{
			BGPoolRecycleInfo obj = new BGPoolRecycleInfo();
			// Hands the new record to Lua; the 1 returned tells Lua that one result is on the
			// stack.
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		// luaL_error raises a Lua error, which under the Lua C API does not return normally, so
		// the return 0 after it is not the usual exit.
		LuaDLL.luaL_error(L, "invalid arguments to method: BGPoolRecycleInfo.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Getter pattern shared by all eight fields: read the record from slot 1, and if it is
	/// missing, choose the message by the Lua type of that slot. A table gives unknown member name,
	/// and anything else gives the nil-value message.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_hasRecycleDone(IntPtr L)
	{
		// The direct cast means a non-null object of some other type throws InvalidCastException
		// rather than reaching the null branch.
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		BGPoolRecycleInfo bGPoolRecycleInfo = (BGPoolRecycleInfo)luaObject;
		if (bGPoolRecycleInfo == null)
		{
			// For example, reading hasRecycleDone from a plain table gives unknown member name
			// hasRecycleDone, while reading it from nil gives the nil-value message.
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name hasRecycleDone");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index hasRecycleDone on a nil value");
			}
		}
		// Pushes the bool as a Lua boolean; returning 1 makes it the result of the field read.
		LuaScriptMgr.Push(L, bGPoolRecycleInfo.hasRecycleDone);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_recycleItemCount(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		BGPoolRecycleInfo bGPoolRecycleInfo = (BGPoolRecycleInfo)luaObject;
		if (bGPoolRecycleInfo == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name recycleItemCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index recycleItemCount on a nil value");
			}
		}
		// The int is pushed to Lua, where it becomes a Lua number.
		LuaScriptMgr.Push(L, bGPoolRecycleInfo.recycleItemCount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_recyclePoolCount(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		BGPoolRecycleInfo bGPoolRecycleInfo = (BGPoolRecycleInfo)luaObject;
		if (bGPoolRecycleInfo == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name recyclePoolCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index recyclePoolCount on a nil value");
			}
		}
		LuaScriptMgr.Push(L, bGPoolRecycleInfo.recyclePoolCount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_loadSinceLastRecycle(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		BGPoolRecycleInfo bGPoolRecycleInfo = (BGPoolRecycleInfo)luaObject;
		if (bGPoolRecycleInfo == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name loadSinceLastRecycle");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index loadSinceLastRecycle on a nil value");
			}
		}
		// Each getter reads the field at the moment of the call, so a script holding the record
		// sees later changes made from C#.
		LuaScriptMgr.Push(L, bGPoolRecycleInfo.loadSinceLastRecycle);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_instanceSinceLastRecycle(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		BGPoolRecycleInfo bGPoolRecycleInfo = (BGPoolRecycleInfo)luaObject;
		if (bGPoolRecycleInfo == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name instanceSinceLastRecycle");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index instanceSinceLastRecycle on a nil value");
			}
		}
		LuaScriptMgr.Push(L, bGPoolRecycleInfo.instanceSinceLastRecycle);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_asyncLoadSinceLastRecycle(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		BGPoolRecycleInfo bGPoolRecycleInfo = (BGPoolRecycleInfo)luaObject;
		if (bGPoolRecycleInfo == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name asyncLoadSinceLastRecycle");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index asyncLoadSinceLastRecycle on a nil value");
			}
		}
		LuaScriptMgr.Push(L, bGPoolRecycleInfo.asyncLoadSinceLastRecycle);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_unloadSinceLastRecycle(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		BGPoolRecycleInfo bGPoolRecycleInfo = (BGPoolRecycleInfo)luaObject;
		if (bGPoolRecycleInfo == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name unloadSinceLastRecycle");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index unloadSinceLastRecycle on a nil value");
			}
		}
		LuaScriptMgr.Push(L, bGPoolRecycleInfo.unloadSinceLastRecycle);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_totalAutoGCCount(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		BGPoolRecycleInfo bGPoolRecycleInfo = (BGPoolRecycleInfo)luaObject;
		if (bGPoolRecycleInfo == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name totalAutoGCCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index totalAutoGCCount on a nil value");
			}
		}
		// Like every other field, totalAutoGCCount is exposed read-write, so a script can also
		// reset it by assigning 0.
		LuaScriptMgr.Push(L, bGPoolRecycleInfo.totalAutoGCCount);
		return 1;
	}

	/// <summary>
	/// Setter pattern: the same slot-1 lookup and error choice as the getters, then the new value
	/// is taken from slot 3. It sits after the object and the field name, the order in which a Lua
	/// __newindex call passes them. Returning 0 leaves no results.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_hasRecycleDone(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		BGPoolRecycleInfo bGPoolRecycleInfo = (BGPoolRecycleInfo)luaObject;
		if (bGPoolRecycleInfo == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name hasRecycleDone");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index hasRecycleDone on a nil value");
			}
		}
		// The value is stored directly on the shared C# object, so every Lua reference to this
		// record sees the change.
		bGPoolRecycleInfo.hasRecycleDone = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_recycleItemCount(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		BGPoolRecycleInfo bGPoolRecycleInfo = (BGPoolRecycleInfo)luaObject;
		if (bGPoolRecycleInfo == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name recycleItemCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index recycleItemCount on a nil value");
			}
		}
		// Lua numbers arrive as double, and the int cast truncates toward zero: assigning 3.9
		// stores 3, and assigning -2.7 stores -2.
		bGPoolRecycleInfo.recycleItemCount = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_recyclePoolCount(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		BGPoolRecycleInfo bGPoolRecycleInfo = (BGPoolRecycleInfo)luaObject;
		if (bGPoolRecycleInfo == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name recyclePoolCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index recyclePoolCount on a nil value");
			}
		}
		bGPoolRecycleInfo.recyclePoolCount = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_loadSinceLastRecycle(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		BGPoolRecycleInfo bGPoolRecycleInfo = (BGPoolRecycleInfo)luaObject;
		if (bGPoolRecycleInfo == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name loadSinceLastRecycle");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index loadSinceLastRecycle on a nil value");
			}
		}
		// Uses the same truncating conversion as recycleItemCount, so a script that wants rounding
		// must round before assigning.
		bGPoolRecycleInfo.loadSinceLastRecycle = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_instanceSinceLastRecycle(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		BGPoolRecycleInfo bGPoolRecycleInfo = (BGPoolRecycleInfo)luaObject;
		if (bGPoolRecycleInfo == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name instanceSinceLastRecycle");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index instanceSinceLastRecycle on a nil value");
			}
		}
		bGPoolRecycleInfo.instanceSinceLastRecycle = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_asyncLoadSinceLastRecycle(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		BGPoolRecycleInfo bGPoolRecycleInfo = (BGPoolRecycleInfo)luaObject;
		if (bGPoolRecycleInfo == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name asyncLoadSinceLastRecycle");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index asyncLoadSinceLastRecycle on a nil value");
			}
		}
		bGPoolRecycleInfo.asyncLoadSinceLastRecycle = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_unloadSinceLastRecycle(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		BGPoolRecycleInfo bGPoolRecycleInfo = (BGPoolRecycleInfo)luaObject;
		if (bGPoolRecycleInfo == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name unloadSinceLastRecycle");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index unloadSinceLastRecycle on a nil value");
			}
		}
		bGPoolRecycleInfo.unloadSinceLastRecycle = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_totalAutoGCCount(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		BGPoolRecycleInfo bGPoolRecycleInfo = (BGPoolRecycleInfo)luaObject;
		if (bGPoolRecycleInfo == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name totalAutoGCCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index totalAutoGCCount on a nil value");
			}
		}
		// As with the other counter setters, a fractional count such as 0.5 is stored as 0 by the
		// cast.
		bGPoolRecycleInfo.totalAutoGCCount = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
}
