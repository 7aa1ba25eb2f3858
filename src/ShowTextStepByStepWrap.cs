/*
 * Lets Lua scripts drive a ShowTextStepByStep component through the LuaInterface binding. Register
 * must run first: it puts the SetText, New, GetClassType and __eq methods and the showTime field
 * into the ShowTextStepByStep library, with MonoBehaviour as its base. The callbacks read their
 * arguments from the Lua stack, act on the component and return how many results they pushed.
 */
using System;
using LuaInterface;
using UnityEngine;

public class ShowTextStepByStepWrap
{
	public static void Register(IntPtr L)
	{
		// Each entry maps a Lua-visible name to its callback; "__eq" is a metamethod, so Lua's ==
		// operator on two wrapped objects calls Lua_Eq.
		LuaMethod[] array = new LuaMethod[]
		{
			new LuaMethod("SetText", new LuaCSFunction(ShowTextStepByStepWrap.SetText)),
			new LuaMethod("New", new LuaCSFunction(ShowTextStepByStepWrap._CreateShowTextStepByStep)),
			new LuaMethod("GetClassType", new LuaCSFunction(ShowTextStepByStepWrap.GetClassType)),
			new LuaMethod("__eq", new LuaCSFunction(ShowTextStepByStepWrap.Lua_Eq))
		};
		LuaField[] array2 = new LuaField[]
		{
			new LuaField("showTime", new LuaCSFunction(ShowTextStepByStepWrap.get_showTime), new LuaCSFunction(ShowTextStepByStepWrap.set_showTime))
		};
		LuaScriptMgr.RegisterLib(L, "ShowTextStepByStep", typeof(ShowTextStepByStep), array, array2, typeof(MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateShowTextStepByStep(IntPtr L)
	{
		// Lua can never construct this component, so New only raises a Lua error.
		LuaDLL.luaL_error(L, "ShowTextStepByStep class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		// Pushes the cached Type in classType, which gives Lua one result.
		LuaScriptMgr.Push(L, ShowTextStepByStepWrap.classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_showTime(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		ShowTextStepByStep showTextStepByStep = (ShowTextStepByStep)luaObject;
		// The object in slot 1 did not resolve to a ShowTextStepByStep. A table there gets the
		// unknown-member message, and any other value gets the nil-index message.
		if (showTextStepByStep == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name showTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index showTime on a nil value");
			}
		}
		LuaScriptMgr.Push(L, showTextStepByStep.showTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_showTime(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		ShowTextStepByStep showTextStepByStep = (ShowTextStepByStep)luaObject;
		if (showTextStepByStep == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name showTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index showTime on a nil value");
			}
		}
		// The new value is read from slot 3, and slot 2 is never read. The Lua number is narrowed
		// from double to float.
		showTextStepByStep.showTime = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetText(IntPtr L)
	{
		int num = LuaDLL.lua_gettop_32(L);
		// The overload is picked by argument count, with self counted. For example,
		// obj:SetText("hi") gives a top of 2 and calls SetText(text), while obj:SetText("hi", 0.5)
		// gives 3 and also passes 0.5 as showTime.
		if (num == 2)
		{
			ShowTextStepByStep showTextStepByStep = (ShowTextStepByStep)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ShowTextStepByStep");
			string luaString = LuaScriptMgr.GetLuaString(L, 2);
			showTextStepByStep.SetText(luaString);
			return 0;
		}
		if (num == 3)
		{
			ShowTextStepByStep showTextStepByStep2 = (ShowTextStepByStep)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ShowTextStepByStep");
			string luaString2 = LuaScriptMgr.GetLuaString(L, 2);
			float showTime = (float)LuaScriptMgr.GetNumber(L, 3);
			showTextStepByStep2.SetText(luaString2, showTime);
			return 0;
		}
		LuaDLL.luaL_error(L, "invalid arguments to method: ShowTextStepByStep.SetText");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object x = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object y = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Unity's overloaded == is used, and a slot holding no UnityEngine.Object becomes null
		// through the as cast.
		bool flag = x == y;
		LuaScriptMgr.Push(L, flag);
		return 1;
	}

	private static Type classType = typeof(ShowTextStepByStep);
}
