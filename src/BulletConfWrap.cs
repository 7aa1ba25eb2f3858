/*
 * Exposes the BulletConf type to Lua scripts by registering a constructor named New, a
 * GetClassType function and fourteen readable and writable fields with the script runtime.
 * Register must run on a Lua state before scripts can use any of these. Afterwards each entry
 * point is a static callback that Lua invokes with the state pointer, and it reads its arguments
 * from the Lua stack. Getters read the target object from stack slot 1 and push one field value.
 * Setters read the target from slot 1 and the new value from slot 3, then push nothing. The static
 * classType field is the only state the callbacks share.
 */
using System;
using LuaInterface;

public class BulletConfWrap
{
	/// <summary>
	/// Builds two tables and hands them to RegisterLib under the script name "BulletConf", with
	/// System.Object given as the base type. The function table holds the New constructor and
	/// GetClassType. The field table binds each script-visible name to a getter and setter pair.
	/// The strings are what scripts index with, so renaming an entry here changes the Lua-side name
	/// even though the C# member keeps its own name.
	/// </summary>
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateBulletConf),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Fourteen entries, each naming a BulletConf member with the same spelling. Each entry's
		// getter and setter must handle the same member and agree on its type: Vector3, string,
		// int, float or bool.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("startPos", get_startPos, set_startPos),
			new LuaField("targetPos", get_targetPos, set_targetPos),
			new LuaField("hitEfx", get_hitEfx, set_hitEfx),
			new LuaField("bulletEfx", get_bulletEfx, set_bulletEfx),
			new LuaField("atkerInstID", get_atkerInstID, set_atkerInstID),
			new LuaField("targetInstID", get_targetInstID, set_targetInstID),
			new LuaField("flySpd", get_flySpd, set_flySpd),
			new LuaField("bulletEffectLevel", get_bulletEffectLevel, set_bulletEffectLevel),
			new LuaField("hitEffectLevel", get_hitEffectLevel, set_hitEffectLevel),
			new LuaField("hitEfxFollowAnchor", get_hitEfxFollowAnchor, set_hitEfxFollowAnchor),
			new LuaField("uniqID", get_uniqID, set_uniqID),
			new LuaField("skillInstID", get_skillInstID, set_skillInstID),
			new LuaField("skillID", get_skillID, set_skillID),
			new LuaField("mBulletType", get_mBulletType, set_mBulletType),
		};

		// Call this only after both arrays are complete. The registration receives the arrays as
		// they are at this point, so any entry added afterwards would not be seen by scripts.
		LuaScriptMgr.RegisterLib(L, "BulletConf", typeof(BulletConf), regs, fields, typeof(System.Object));
	}

	/// <summary>
	/// Marks the static method as a native-callable callback, so it can be handed to the Lua
	/// runtime under ahead-of-time compilation. Every callback in this class carries the same
	/// attribute.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateBulletConf(IntPtr L)
	{
		// lua_gettop reports how many arguments the script passed. The choice of constructor
		// depends only on this count, never on the argument types.
		int count = LuaDLL.lua_gettop_32(L);

		// A single argument is read as an existing BulletConf from slot 1 and passed to the
		// one-argument constructor. For example, BulletConf.New(other) takes this branch.
		if (count == 1)
		{
			BulletConf arg0 = (BulletConf)LuaScriptMgr.GetNetObject(L, 1, typeof(BulletConf));
			BulletConf obj = new BulletConf(arg0);
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else if (count == 13)
		{
			// With exactly 13 arguments, the slots are read in fixed positional order: two Vector3
			// values, two strings, two ints, a float, five ints and a bool. The Lua call must
			// supply values in this same order, because nothing here matches them by name.
			UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 1);
			UnityEngine.Vector3 arg1 = LuaScriptMgr.GetVector3(L, 2);
			string arg2 = LuaScriptMgr.GetString(L, 3);
			string arg3 = LuaScriptMgr.GetString(L, 4);
			// Lua numbers arrive as double, and the (int) cast truncates toward zero, so 4.9
			// becomes 4 and -4.9 becomes -4. If the double is outside the int range, the result in
			// an unchecked context is not defined by the C# specification.
			int arg4 = (int)LuaScriptMgr.GetNumber(L, 5);
			int arg5 = (int)LuaScriptMgr.GetNumber(L, 6);
			// The double is narrowed to float, so a value such as 0.1 is stored as the nearest
			// float rather than exactly.
			float arg6 = (float)LuaScriptMgr.GetNumber(L, 7);
			int arg7 = (int)LuaScriptMgr.GetNumber(L, 8);
			int arg8 = (int)LuaScriptMgr.GetNumber(L, 9);
			int arg9 = (int)LuaScriptMgr.GetNumber(L, 10);
			int arg10 = (int)LuaScriptMgr.GetNumber(L, 11);
			int arg11 = (int)LuaScriptMgr.GetNumber(L, 12);
			bool arg12 = LuaScriptMgr.GetBoolean(L, 13);
			BulletConf obj = new BulletConf(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9, arg10, arg11, arg12);
			// The new object is pushed to the Lua stack, and returning 1 tells Lua that one result
			// was produced.
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		// Any other count falls through to here, including 0, 2 and 12. In standard Lua,
		// luaL_error raises an error and does not return to the caller.
		LuaDLL.luaL_error(L, "invalid arguments to method: BulletConf.New");
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the static classType, which holds typeof(BulletConf), so scripts can obtain the
		// C# type of this binding.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_startPos(IntPtr L)
	{
		// Slot 1 holds the object being indexed. It is fetched as a plain object and cast to
		// BulletConf. The cast leaves obj null if slot 1 holds no object.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BulletConf obj = (BulletConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			// A null obj gets one of two messages, chosen by the Lua type of slot 1. A table in
			// slot 1 gives "unknown member name". Any other value, including nil, a number or a
			// string, gives "attempt to index ... on a nil value".
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name startPos");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index startPos on a nil value");
			}
		}

		// Reached only with a non-null obj, because the error raised above does not return in
		// standard Lua. One value is pushed, and the function returns 1 as its result count.
		LuaScriptMgr.Push(L, obj.startPos);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_targetPos(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BulletConf obj = (BulletConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name targetPos");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index targetPos on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.targetPos);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_hitEfx(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BulletConf obj = (BulletConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name hitEfx");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index hitEfx on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.hitEfx);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_bulletEfx(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BulletConf obj = (BulletConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name bulletEfx");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index bulletEfx on a nil value");
			}
		}

		// Same lookup and error split as get_startPos. Only the member name in the messages and
		// the pushed field differ.
		LuaScriptMgr.Push(L, obj.bulletEfx);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_atkerInstID(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BulletConf obj = (BulletConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name atkerInstID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index atkerInstID on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.atkerInstID);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_targetInstID(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BulletConf obj = (BulletConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name targetInstID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index targetInstID on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.targetInstID);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_flySpd(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BulletConf obj = (BulletConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name flySpd");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index flySpd on a nil value");
			}
		}

		// flySpd is pushed from a float. On the Lua side it arrives widened to a number, so a
		// stored value of 0.1f reads back as roughly 0.100000001.
		LuaScriptMgr.Push(L, obj.flySpd);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_bulletEffectLevel(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BulletConf obj = (BulletConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name bulletEffectLevel");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index bulletEffectLevel on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.bulletEffectLevel);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_hitEffectLevel(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BulletConf obj = (BulletConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name hitEffectLevel");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index hitEffectLevel on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.hitEffectLevel);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_hitEfxFollowAnchor(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BulletConf obj = (BulletConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name hitEfxFollowAnchor");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index hitEfxFollowAnchor on a nil value");
			}
		}

		// The pushed value is a bool, so scripts receive true or false rather than a number.
		LuaScriptMgr.Push(L, obj.hitEfxFollowAnchor);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_uniqID(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BulletConf obj = (BulletConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name uniqID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index uniqID on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.uniqID);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_skillInstID(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BulletConf obj = (BulletConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name skillInstID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index skillInstID on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.skillInstID);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_skillID(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BulletConf obj = (BulletConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name skillID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index skillID on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.skillID);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_mBulletType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BulletConf obj = (BulletConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mBulletType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mBulletType on a nil value");
			}
		}

		// Last getter. All fourteen getters follow the same pattern, so a change to the error
		// handling must be repeated in each one to keep the messages consistent.
		LuaScriptMgr.Push(L, obj.mBulletType);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_startPos(IntPtr L)
	{
		// Setters use the same slot-1 lookup as the getters. The new value is taken from slot 3,
		// and slot 2 is never read.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BulletConf obj = (BulletConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name startPos");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index startPos on a nil value");
			}
		}

		// The Vector3 is read from slot 3 and assigned to the field. Nothing is pushed, so the
		// setter returns 0 results.
		obj.startPos = LuaScriptMgr.GetVector3(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_targetPos(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BulletConf obj = (BulletConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name targetPos");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index targetPos on a nil value");
			}
		}

		obj.targetPos = LuaScriptMgr.GetVector3(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_hitEfx(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BulletConf obj = (BulletConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name hitEfx");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index hitEfx on a nil value");
			}
		}

		// The string in slot 3 is assigned as-is. No length or content check is made here.
		obj.hitEfx = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_bulletEfx(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BulletConf obj = (BulletConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name bulletEfx");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index bulletEfx on a nil value");
			}
		}

		obj.bulletEfx = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_atkerInstID(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BulletConf obj = (BulletConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name atkerInstID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index atkerInstID on a nil value");
			}
		}

		// The same truncating cast as the constructor applies here, so assigning 7.8 from Lua
		// stores 7.
		obj.atkerInstID = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_targetInstID(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BulletConf obj = (BulletConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name targetInstID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index targetInstID on a nil value");
			}
		}

		obj.targetInstID = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_flySpd(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BulletConf obj = (BulletConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name flySpd");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index flySpd on a nil value");
			}
		}

		// The value is narrowed from double to float before it is stored. A later read through
		// get_flySpd can therefore differ slightly from what the script assigned.
		obj.flySpd = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_bulletEffectLevel(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BulletConf obj = (BulletConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name bulletEffectLevel");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index bulletEffectLevel on a nil value");
			}
		}

		obj.bulletEffectLevel = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_hitEffectLevel(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BulletConf obj = (BulletConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name hitEffectLevel");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index hitEffectLevel on a nil value");
			}
		}

		obj.hitEffectLevel = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_hitEfxFollowAnchor(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BulletConf obj = (BulletConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name hitEfxFollowAnchor");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index hitEfxFollowAnchor on a nil value");
			}
		}

		// The boolean is read from slot 3 through GetBoolean, the same helper the 13-argument
		// constructor uses for its last slot.
		obj.hitEfxFollowAnchor = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_uniqID(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BulletConf obj = (BulletConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name uniqID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index uniqID on a nil value");
			}
		}

		// Truncation applies as for the other integer setters, so 2.5 is stored as 2.
		obj.uniqID = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_skillInstID(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BulletConf obj = (BulletConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name skillInstID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index skillInstID on a nil value");
			}
		}

		obj.skillInstID = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_skillID(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BulletConf obj = (BulletConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name skillID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index skillID on a nil value");
			}
		}

		obj.skillID = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_mBulletType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BulletConf obj = (BulletConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mBulletType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mBulletType on a nil value");
			}
		}

		// Last setter. All fourteen setters share the same lookup and error messages as their
		// matching getters, and they differ only in the conversion applied to slot 3.
		obj.mBulletType = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// The type object that GetClassType pushes. It is set by the static initializer and never
	/// reassigned in this class.
	/// </summary>
	static System.Type classType = typeof(BulletConf);
}
