/*
 * Exposes AsyncPoolCreateObjectRequest to Lua scripts through LuaScriptMgr. Register builds one
 * table of callable methods and one table of fields and registers them under the Lua name
 * "AsyncPoolCreateObjectRequest", with BaseAsyncPoolLoadAssetRequest as the base type. Each
 * callback reads its arguments from the Lua stack of L, with the instance at index 1, and calls
 * the matching C# member. It returns how many values it pushed back. The onPreOrder setter turns a
 * Lua function into a PreOrderDel that runs that Lua function from C#.
 */
using System;
using LuaInterface;

public class AsyncPoolCreateObjectRequestWrap
{
	/// <summary>
	/// Cached once per type and pushed unchanged by GetClassType.
	/// </summary>
	private static Type classType = typeof(AsyncPoolCreateObjectRequest);

	#region Register LuaBinder
	/// <summary>
	/// The LuaMethod and LuaField arrays pair each Lua-visible name with the static callback below
	/// that handles it.
	/// </summary>
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("Update", Update),
			new LuaMethod("IsDone", IsDone),
			new LuaMethod("Abort", Abort),
			new LuaMethod("GetObject", GetObject),
			new LuaMethod("DelayDestroy", DelayDestroy),
			new LuaMethod("New", _CreateAsyncPoolCreateObjectRequest),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("onPreOrder", get_onPreOrder, set_onPreOrder),
		};

		// Naming BaseAsyncPoolLoadAssetRequest here tells RegisterLib which registered base type
		// this Lua type is tied to.
		LuaScriptMgr.RegisterLib(L, "AsyncPoolCreateObjectRequest", typeof(AsyncPoolCreateObjectRequest), regs, fields, typeof(BaseAsyncPoolLoadAssetRequest));
	}

	/// <summary>
	/// Lua-side "New". It accepts exactly 6 arguments in one of two shapes and pushes the new
	/// request.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static Int32 _CreateAsyncPoolCreateObjectRequest(IntPtr L)
	{
		Int32 count = LuaDLL.lua_gettop_32(L);

		// Overloads are tested in order, and the first whose argument count and types match wins.
		// The two shapes differ only in argument 1: a GameObject here, a
		// BaseABAsyncLoadAssetOperation below.
		if (count == 6 && LuaScriptMgr.CheckTypes(L, 1, typeof(UnityEngine.GameObject), typeof(System.String), typeof(BGPoolEntry.KeepType), typeof(BGPoolEntry.ResType), typeof(BGObjectPoolManager), typeof(Int32)))
		{
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
			System.String arg1 = LuaScriptMgr.GetString(L, 2);
			BGPoolEntry.KeepType arg2 = (BGPoolEntry.KeepType)LuaScriptMgr.GetNetObject(L, 3, typeof(BGPoolEntry.KeepType));
			BGPoolEntry.ResType arg3 = (BGPoolEntry.ResType)LuaScriptMgr.GetNetObject(L, 4, typeof(BGPoolEntry.ResType));
			BGObjectPoolManager arg4 = (BGObjectPoolManager)LuaScriptMgr.GetNetObject(L, 5, typeof(BGObjectPoolManager));
			// Lua numbers arrive as doubles, and the cast truncates toward zero, so 2.7 becomes 2.
			System.Int32 arg5 = (System.Int32)LuaScriptMgr.GetNumber(L, 6);
			AsyncPoolCreateObjectRequest obj = new AsyncPoolCreateObjectRequest(arg0, arg1, arg2, arg3, arg4, arg5);
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else if (count == 6 && LuaScriptMgr.CheckTypes(L, 1, typeof(BaseABAsyncLoadAssetOperation), typeof(System.String), typeof(BGPoolEntry.KeepType), typeof(BGPoolEntry.ResType), typeof(BGObjectPoolManager), typeof(Int32)))
		{
			BaseABAsyncLoadAssetOperation arg0 = (BaseABAsyncLoadAssetOperation)LuaScriptMgr.GetNetObject(L, 1, typeof(BaseABAsyncLoadAssetOperation));
			System.String arg1 = LuaScriptMgr.GetString(L, 2);
			BGPoolEntry.KeepType arg2 = (BGPoolEntry.KeepType)LuaScriptMgr.GetNetObject(L, 3, typeof(BGPoolEntry.KeepType));
			BGPoolEntry.ResType arg3 = (BGPoolEntry.ResType)LuaScriptMgr.GetNetObject(L, 4, typeof(BGPoolEntry.ResType));
			BGObjectPoolManager arg4 = (BGObjectPoolManager)LuaScriptMgr.GetNetObject(L, 5, typeof(BGObjectPoolManager));
			System.Int32 arg5 = (System.Int32)LuaScriptMgr.GetNumber(L, 6);
			AsyncPoolCreateObjectRequest obj = new AsyncPoolCreateObjectRequest(arg0, arg1, arg2, arg3, arg4, arg5);
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		// Reached for any other count or type combination. luaL_error raises a Lua error, so the 0
		// return is only a fallback.
		LuaDLL.luaL_error(L, "invalid arguments to method: AsyncPoolCreateObjectRequest.New");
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
	/// Field getter for obj.onPreOrder. Only the instance at index 1 is read.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static Int32 get_onPreOrder(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		AsyncPoolCreateObjectRequest obj = (AsyncPoolCreateObjectRequest)o;

		// A null instance is reported differently depending on whether index 1 holds a Lua table
		// or something else.
		if (obj == null)
		{
			LuaTypes lt = LuaDLL.lua_type_32(L, 1);

			if (lt == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name onPreOrder");
			else
				LuaDLL.luaL_error(L, "attempt to index onPreOrder on a nil value");
		}

		LuaScriptMgr.Push(L, obj.onPreOrder);
		return 1;
	}

	/// <summary>
	/// Field setter: index 1 is the instance, index 2 the key and index 3 the value being assigned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static Int32 set_onPreOrder(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		AsyncPoolCreateObjectRequest obj = (AsyncPoolCreateObjectRequest)o;

		if (obj == null)
		{
			LuaTypes lt = LuaDLL.lua_type_32(L, 1);

			if (lt == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name onPreOrder");
			else
				LuaDLL.luaL_error(L, "attempt to index onPreOrder on a nil value");
		}

		// A value that is not a Lua function is expected to already be a .NET PreOrderDel.
		LuaTypes funcType = LuaDLL.lua_type_32(L, 3);

		if (funcType != LuaTypes.LUA_TFUNCTION)
		{
			 obj.onPreOrder = (PreOrderDel)LuaScriptMgr.GetNetObject(L, 3, typeof(PreOrderDel));
		}
		else
		{
			// A Lua function is wrapped in a C# closure that captures func and this L. Each
			// invocation hands the call to LuaDelegateColletor.AddFuncDelegate rather than calling
			// it inline.
			LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
			obj.onPreOrder = (UnityEngine.Object param0)=>
			{
				LuaDelegateColletor.AddFuncDelegate(()=>{
				// BeginPCall marks the stack top, one argument (param0) is pushed, and PCall is
				// told there is 1 argument. EndPCall then restores the stack to top.
				int top = func.BeginPCall();
				LuaScriptMgr.Push(L, param0);
				func.PCall(top, 1);
				func.EndPCall(top);
				});
			};
		}

		return 0;
	}
	#endregion

	#region Register LuaFunction
	/// <summary>
	/// Takes only the instance, calls Update and returns its Boolean result to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static Int32 Update(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		AsyncPoolCreateObjectRequest obj = (AsyncPoolCreateObjectRequest)LuaScriptMgr.GetNetObjectSelf(L, 1, "AsyncPoolCreateObjectRequest");
		System.Boolean o = obj.Update();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static Int32 IsDone(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		AsyncPoolCreateObjectRequest obj = (AsyncPoolCreateObjectRequest)LuaScriptMgr.GetNetObjectSelf(L, 1, "AsyncPoolCreateObjectRequest");
		System.Boolean o = obj.IsDone();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static Int32 Abort(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		AsyncPoolCreateObjectRequest obj = (AsyncPoolCreateObjectRequest)LuaScriptMgr.GetNetObjectSelf(L, 1, "AsyncPoolCreateObjectRequest");
		obj.Abort();
		return 0;
	}

	/// <summary>
	/// Pushes whatever UnityEngine.Object GetObject returns.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static Int32 GetObject(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		AsyncPoolCreateObjectRequest obj = (AsyncPoolCreateObjectRequest)LuaScriptMgr.GetNetObjectSelf(L, 1, "AsyncPoolCreateObjectRequest");
		UnityEngine.Object o = obj.GetObject();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Takes 2 arguments: the instance and a Lua number, which is narrowed to float before being
	/// passed to DelayDestroy.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static Int32 DelayDestroy(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		AsyncPoolCreateObjectRequest obj = (AsyncPoolCreateObjectRequest)LuaScriptMgr.GetNetObjectSelf(L, 1, "AsyncPoolCreateObjectRequest");
		System.Single arg0 = (System.Single)LuaScriptMgr.GetNumber(L, 2);
		obj.DelayDestroy(arg0);
		return 0;
	}
	#endregion
}
