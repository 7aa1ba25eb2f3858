/*
 * Exposes AsyncPoolLoadAssetRequest to Lua through LuaScriptMgr under the Lua name
 * "AsyncPoolLoadAssetRequest", with BaseAsyncPoolLoadAssetRequest as its base type. Register maps
 * the method names and the id field to the static callbacks below. Each callback takes the
 * instance from stack index 1, forwards to the C# member and returns the number of values pushed
 * back to Lua.
 */
using System;
using LuaInterface;

public class AsyncPoolLoadAssetRequestWrap
{
	/// <summary>
	/// Cached once per type and pushed unchanged by GetClassType.
	/// </summary>
	private static Type classType = typeof(AsyncPoolLoadAssetRequest);

	#region Register LuaBinder
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("IsDone", IsDone),
			new LuaMethod("Update", Update),
			new LuaMethod("Abort", Abort),
			new LuaMethod("GetAsset", GetAsset),
			new LuaMethod("New", _CreateAsyncPoolLoadAssetRequest),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("id", get_id, set_id),
		};

		LuaScriptMgr.RegisterLib(L, "AsyncPoolLoadAssetRequest", typeof(AsyncPoolLoadAssetRequest), regs, fields, typeof(BaseAsyncPoolLoadAssetRequest));
	}

	/// <summary>
	/// Lua-side "New". It accepts exactly 3 arguments: a source, a string and a
	/// BGObjectPoolManager.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static Int32 _CreateAsyncPoolLoadAssetRequest(IntPtr L)
	{
		Int32 count = LuaDLL.lua_gettop_32(L);

		// BaseABAsyncLoadAssetOperation is tried first and UnityEngine.Object second. The first
		// shape whose types match decides which constructor runs.
		if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(BaseABAsyncLoadAssetOperation), typeof(System.String), typeof(BGObjectPoolManager)))
		{
			BaseABAsyncLoadAssetOperation arg0 = (BaseABAsyncLoadAssetOperation)LuaScriptMgr.GetNetObject(L, 1, typeof(BaseABAsyncLoadAssetOperation));
			System.String arg1 = LuaScriptMgr.GetString(L, 2);
			BGObjectPoolManager arg2 = (BGObjectPoolManager)LuaScriptMgr.GetNetObject(L, 3, typeof(BGObjectPoolManager));
			AsyncPoolLoadAssetRequest obj = new AsyncPoolLoadAssetRequest(arg0, arg1, arg2);
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(UnityEngine.Object), typeof(System.String), typeof(BGObjectPoolManager)))
		{
			// GetUnityObject is used for the Unity-object source, while the other arguments go
			// through GetString and GetNetObject.
			UnityEngine.Object arg0 = LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.Object));
			System.String arg1 = LuaScriptMgr.GetString(L, 2);
			BGObjectPoolManager arg2 = (BGObjectPoolManager)LuaScriptMgr.GetNetObject(L, 3, typeof(BGObjectPoolManager));
			AsyncPoolLoadAssetRequest obj = new AsyncPoolLoadAssetRequest(arg0, arg1, arg2);
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		// Any other count or type combination ends in a Lua error. The 0 return is only a
		// fallback.
		LuaDLL.luaL_error(L, "invalid arguments to method: AsyncPoolLoadAssetRequest.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static Int32 GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
	#endregion

	#region Register LuaField
	/// <summary>
	/// Getter for the id field. A null instance raises one message if index 1 is a table and
	/// another otherwise.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static Int32 get_id(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		AsyncPoolLoadAssetRequest obj = (AsyncPoolLoadAssetRequest)o;

		if (obj == null)
		{
			LuaTypes lt = LuaDLL.lua_type_32(L, 1);

			if (lt == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name id");
			else
				LuaDLL.luaL_error(L, "attempt to index id on a nil value");
		}

		LuaScriptMgr.Push(L, obj.id);
		return 1;
	}

	/// <summary>
	/// Setter for id. Following the assignment convention, the new value is read from index 3, not
	/// index 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static Int32 set_id(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		AsyncPoolLoadAssetRequest obj = (AsyncPoolLoadAssetRequest)o;

		if (obj == null)
		{
			LuaTypes lt = LuaDLL.lua_type_32(L, 1);

			if (lt == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name id");
			else
				LuaDLL.luaL_error(L, "attempt to index id on a nil value");
		}

		// The Lua number is cast to Int32, truncating toward zero, so 5.9 becomes 5.
		obj.id = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
	#endregion

	#region Register LuaFunction
	/// <summary>
	/// Takes only the instance and returns IsDone's Boolean result to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static Int32 IsDone(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		AsyncPoolLoadAssetRequest obj = (AsyncPoolLoadAssetRequest)LuaScriptMgr.GetNetObjectSelf(L, 1, "AsyncPoolLoadAssetRequest");
		System.Boolean o = obj.IsDone();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static Int32 Update(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		AsyncPoolLoadAssetRequest obj = (AsyncPoolLoadAssetRequest)LuaScriptMgr.GetNetObjectSelf(L, 1, "AsyncPoolLoadAssetRequest");
		System.Boolean o = obj.Update();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static Int32 Abort(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		AsyncPoolLoadAssetRequest obj = (AsyncPoolLoadAssetRequest)LuaScriptMgr.GetNetObjectSelf(L, 1, "AsyncPoolLoadAssetRequest");
		// Abort produces no result, so nothing is pushed and 0 is returned.
		obj.Abort();
		return 0;
	}

	/// <summary>
	/// Pushes the UnityEngine.Object returned by GetAsset as a single value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static Int32 GetAsset(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		AsyncPoolLoadAssetRequest obj = (AsyncPoolLoadAssetRequest)LuaScriptMgr.GetNetObjectSelf(L, 1, "AsyncPoolLoadAssetRequest");
		UnityEngine.Object o = obj.GetAsset();
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	#endregion
}
