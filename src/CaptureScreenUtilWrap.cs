/*
 * Exposes CaptureScreenUtil to Lua scripts. Register binds a constructor, a type accessor, and
 * getter/setter pairs for capPictures and internalTime under the Lua name CaptureScreenUtil. Each
 * callback reads its arguments from the Lua stack at L and returns how many results it pushed. The
 * accessors share one pattern: take the target object from stack slot 1, raise a Lua error when
 * that yields null, then read or write the member.
 */
using System;
using LuaInterface;

public class CaptureScreenUtilWrap {
	public static void Register(IntPtr L) {
		// These methods become callable from Lua as CaptureScreenUtil.New and
		// CaptureScreenUtil.GetClassType.
		LuaMethod[] regs = new LuaMethod[]{
			new LuaMethod("New", _CreateCaptureScreenUtil),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Each field pairs a getter with a setter, so both members are readable and assignable
		// from Lua.
		LuaField[] fields = new LuaField[]{
			new LuaField("capPictures", get_capPictures, set_capPictures),
			new LuaField("internalTime", get_internalTime, set_internalTime),
		};

		LuaScriptMgr.RegisterLib(L, "CaptureScreenUtil", typeof(CaptureScreenUtil), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateCaptureScreenUtil(IntPtr L) {
		// Only a call with zero arguments builds an object. For example, New(5) gives count 1 and
		// takes the error branch.
		int count = LuaDLL.lua_gettop_32(L);

		if (count == 0)
		{
			CaptureScreenUtil obj = new CaptureScreenUtil();
			LuaScriptMgr.PushObject(L, obj);
			// Returning 1 tells Lua that one result, the new object, was pushed.
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: CaptureScreenUtil.New");
			return 0;
		}
	}

	static Type classType = typeof(CaptureScreenUtil);

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L) {
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_capPictures(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CaptureScreenUtil obj = (CaptureScreenUtil)o;
		if (obj == null) {
			// A table in slot 1 means the member name is unknown on it; anything else is reported
			// as indexing a nil value.
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name capPictures");
			} else {
				LuaDLL.luaL_error(L, "attempt to index capPictures on a nil value");
			}
		}
		LuaScriptMgr.PushObject(L, obj.capPictures);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_internalTime(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CaptureScreenUtil obj = (CaptureScreenUtil)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name internalTime");
			} else {
				LuaDLL.luaL_error(L, "attempt to index internalTime on a nil value");
			}
		}
		LuaScriptMgr.Push(L, obj.internalTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_capPictures(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CaptureScreenUtil obj = (CaptureScreenUtil)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);
			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name capPictures");
			} else {
				LuaDLL.luaL_error(L, "attempt to index capPictures on a nil value");
			}
		}
		// The assigned value is read from slot 3, not slot 2, and converted to a List of
		// RenderTexture.
		obj.capPictures = (System.Collections.Generic.List<UnityEngine.RenderTexture>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<UnityEngine.RenderTexture>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_internalTime(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CaptureScreenUtil obj = (CaptureScreenUtil)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);
			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name internalTime");
			} else {
				LuaDLL.luaL_error(L, "attempt to index internalTime on a nil value");
			}
		}
		// Lua numbers arrive as double and are narrowed to float here.
		obj.internalTime = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
}
