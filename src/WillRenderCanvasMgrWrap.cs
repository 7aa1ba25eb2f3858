/*
 * Binds WillRenderCanvasMgr to Lua so scripts can add and remove callbacks through Regist and
 * UnRegist, and compare instances with an equality metamethod. Both methods accept either a ready
 * C# delegate or a plain Lua function. A Lua function is first wrapped in a WillRenderCanvases
 * delegate, and the delegate is forwarded together with an integer third argument.
 */
using System;
using LuaInterface;

public class WillRenderCanvasMgrWrap
{
	static Type classType = typeof(WillRenderCanvasMgr);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("Regist", Regist),
			new LuaMethod("UnRegist", UnRegist),
			new LuaMethod("New", _CreateWillRenderCanvasMgr),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "WillRenderCanvasMgr", typeof(WillRenderCanvasMgr), regs, fields, typeof(U1MonoSingleton<WillRenderCanvasMgr>));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateWillRenderCanvasMgr(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		WillRenderCanvasMgr obj = new WillRenderCanvasMgr();
		LuaScriptMgr.Push(L, obj);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Regist(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		WillRenderCanvasMgr obj = (WillRenderCanvasMgr)LuaScriptMgr.GetUnityObjectSelf(L, 1, "WillRenderCanvasMgr");
		UnityEngine.Canvas.WillRenderCanvases arg0 = null;
		LuaTypes funcType0 = LuaDLL.lua_type(L, 2);

		// Any value other than a Lua function is read as an existing delegate object at index 2.
		if (funcType0 != LuaTypes.LUA_TFUNCTION)
		{
			arg0 = (UnityEngine.Canvas.WillRenderCanvases)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.Canvas.WillRenderCanvases));
		}
		else
		{
			LuaFunction func0 = LuaScriptMgr.GetLuaFunction(L, 2);
			// When the wrapper fires, the Lua function is not called at once. A closure is handed
			// to LuaDelegateColletor.AddFuncDelegate, and that closure calls the function with no
			// arguments, then restores the stack top through EndPCall.
			arg0 = () =>
			{
				LuaDelegateColletor.AddFuncDelegate(() =>
				{
					int oldTop = func0.BeginPCall();
					func0.PCall(oldTop, 0);
					func0.EndPCall(oldTop);
				});
			};
		}

		// Lua numbers arrive as doubles, and the cast truncates toward zero, so 2.9 becomes 2.
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		obj.Regist(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnRegist(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		WillRenderCanvasMgr obj = (WillRenderCanvasMgr)LuaScriptMgr.GetUnityObjectSelf(L, 1, "WillRenderCanvasMgr");
		UnityEngine.Canvas.WillRenderCanvases arg0 = null;
		LuaTypes funcType0 = LuaDLL.lua_type(L, 2);

		// Uses the same conversion as Regist: a Lua function is wrapped, and anything else is read
		// as a delegate object.
		if (funcType0 != LuaTypes.LUA_TFUNCTION)
		{
			arg0 = (UnityEngine.Canvas.WillRenderCanvases)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.Canvas.WillRenderCanvases));
		}
		else
		{
			LuaFunction func0 = LuaScriptMgr.GetLuaFunction(L, 2);
			arg0 = () =>
			{
				LuaDelegateColletor.AddFuncDelegate(() =>
				{
					int oldTop = func0.BeginPCall();
					func0.PCall(oldTop, 0);
					func0.EndPCall(oldTop);
				});
			};
		}

		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		obj.UnRegist(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Both sides use the UnityEngine.Object equality operator. Values that are not Unity
		// objects become null through as, so two such values compare equal, and a destroyed object
		// also equals null.
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
