/*
 * Binds the UIPageView component into Lua under the global name UIPageView, so scripts can read
 * and write its smoothing, auto-scroll, loop and page-change callback fields and call its
 * page-mark and scroll methods. Register builds a method table and a field table of static
 * callbacks and passes both to LuaScriptMgr.RegisterLib, with GSEMonoBehaviour as the base
 * type. Every callback works on the Lua stack through the state pointer L. Slot 1 is the component
 * and slot 2 is the key or the first argument. For field writes, slot 3 holds the new value.
 */
using System;
using LuaInterface;


public class UIPageViewWrap
{
	public static void Register(IntPtr L)
	{
		// Lua-callable methods. New and __eq are listed here so that construction and ==
		// comparisons made from Lua reach the callbacks below.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("SetPageMark", SetPageMark),
			new LuaMethod("ScrollToLastPage", ScrollToLastPage),
			new LuaMethod("ScrollToNextPage", ScrollToNextPage),
			new LuaMethod("New", _CreateUIPageView),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq",Lua_Eq),
		};

		// Each entry pairs a Lua property name with its getter and setter. Scripts must use these
		// exact names, including the spelling smooting.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("smooting", get_smooting, set_smooting),
			new LuaField("isAutoScrolling", get_isAutoScrolling, set_isAutoScrolling),
			new LuaField("autoScrollingTimeInterval", get_autoScrollingTimeInterval, set_autoScrollingTimeInterval),
			new LuaField("isLoop", get_isLoop, set_isLoop),
			new LuaField("OnPageChangedToLua", get_OnPageChangedToLua, set_OnPageChangedToLua),
		};

		LuaScriptMgr.RegisterLib(L, "UIPageView", typeof(UIPageView), regs, fields, typeof(GSEMonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUIPageView(IntPtr L)
	{
		// A Lua call to UIPageView.New always ends in a Lua error, so scripts can only work with
		// instances obtained some other way.
		LuaDLL.luaL_error(L, "UIPageView class does not have a constructor function");
		return 0;
	}

	/// <summary>
	/// Cached once, so GetClassType pushes the same System.Type object on every call.
	/// </summary>
	static Type classType = typeof(UIPageView);

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_smooting(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIPageView obj = (UIPageView)o;

		// A null here means slot 1 held no UIPageView. The error text separates two cases: a plain
		// Lua table is reported as lacking the member, and any other value is reported as indexing
		// nil. The other accessors repeat this pattern.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name smooting");
			else
				LuaDLL.luaL_error(L, "attempt to index smooting on a nil value");
		}

		LuaScriptMgr.Push(L, obj.smooting);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isAutoScrolling(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIPageView obj = (UIPageView)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name isAutoScrolling");
			else
				LuaDLL.luaL_error(L, "attempt to index isAutoScrolling on a nil value");
		}

		LuaScriptMgr.Push(L, obj.isAutoScrolling);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_autoScrollingTimeInterval(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIPageView obj = (UIPageView)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name autoScrollingTimeInterval");
			else
				LuaDLL.luaL_error(L, "attempt to index autoScrollingTimeInterval on a nil value");
		}

		LuaScriptMgr.Push(L, obj.autoScrollingTimeInterval);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isLoop(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIPageView obj = (UIPageView)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name isLoop");
			else
				LuaDLL.luaL_error(L, "attempt to index isLoop on a nil value");
		}

		LuaScriptMgr.Push(L, obj.isLoop);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnPageChangedToLua(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIPageView obj = (UIPageView)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name OnPageChangedToLua");
			else
				LuaDLL.luaL_error(L, "attempt to index OnPageChangedToLua on a nil value");
		}

		// The cast sends the push through the general delegate path. A callback that was set from
		// Lua comes back to scripts as the wrapping C# closure, not as the original Lua function.
		LuaScriptMgr.Push(L, (Delegate)obj.OnPageChangedToLua);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_smooting(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIPageView obj = (UIPageView)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name smooting");
			else
				LuaDLL.luaL_error(L, "attempt to index smooting on a nil value");
		}

		// A Lua assignment obj.smooting = v arrives as (obj, key, v), so the new value is read
		// from slot 3. The Lua number is then narrowed to float.
		obj.smooting = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isAutoScrolling(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIPageView obj = (UIPageView)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name isAutoScrolling");
			else
				LuaDLL.luaL_error(L, "attempt to index isAutoScrolling on a nil value");
		}

		obj.isAutoScrolling = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_autoScrollingTimeInterval(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIPageView obj = (UIPageView)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name autoScrollingTimeInterval");
			else
				LuaDLL.luaL_error(L, "attempt to index autoScrollingTimeInterval on a nil value");
		}

		obj.autoScrollingTimeInterval = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isLoop(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIPageView obj = (UIPageView)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name isLoop");
			else
				LuaDLL.luaL_error(L, "attempt to index isLoop on a nil value");
		}

		obj.isLoop = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OnPageChangedToLua(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIPageView obj = (UIPageView)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name OnPageChangedToLua");
			else
				LuaDLL.luaL_error(L, "attempt to index OnPageChangedToLua on a nil value");
		}

		// The value's Lua type picks the conversion. Anything other than a Lua function is taken
		// as an existing Action<int,int> from C#, while a Lua function is wrapped in a new
		// closure.
		LuaTypes funcType2 = LuaDLL.lua_type_32(L, 3);

		if (funcType2 != LuaTypes.LUA_TFUNCTION)
		{
			 obj.OnPageChangedToLua = (System.Action<System.Int32,System.Int32>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Action<System.Int32,System.Int32>));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
			// The closure captures func and the state L. A page change raised with, for example,
			// (3, 4) schedules a call that pushes 3 and then 4 and invokes the Lua function with
			// those two arguments.
			obj.OnPageChangedToLua = (param0,param1) =>
			{
				// The invocation is handed to LuaDelegateColletor.AddFuncDelegate as a
				// parameterless action instead of running inline when the C# side raises the
				// event.
				LuaDelegateColletor.AddFuncDelegate(()=>
				{
					// BeginPCall returns the stack top before the call. PCall and EndPCall take
					// that mark back so the pushed arguments and the results are cleared against
					// it.
					int top = func.BeginPCall();
					LuaScriptMgr.Push(L, param0);LuaScriptMgr.Push(L, param1);
					func.PCall(top, 2);
					func.EndPCall(top);
				});
			};
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetPageMark(IntPtr L)
	{
		// Exactly two values are required: the component as self and the page index.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UIPageView obj = (UIPageView)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIPageView");
		// The Lua number is truncated toward zero, so 2.9 becomes page 2 and -0.5 becomes 0.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.SetPageMark(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ScrollToLastPage(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UIPageView obj = (UIPageView)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIPageView");
		// Returns the int from UIPageView.ScrollToLastPage to the script as a single result.
		int o = obj.ScrollToLastPage();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ScrollToNextPage(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UIPageView obj = (UIPageView)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIPageView");
		// Like ScrollToLastPage, this pushes the returned int as the one Lua result.
		int o = obj.ScrollToNextPage();
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Values that are not a UnityEngine.Object become null through as, so comparing two such
		// values yields true. In all other cases Unity's overloaded == decides, and it also treats
		// a destroyed object as equal to null.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
