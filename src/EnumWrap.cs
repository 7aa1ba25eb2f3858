/*
 * Exposes System.Enum's static helpers and instance methods to Lua as "System.Enum", registered
 * under System.ValueType with no fields. Static helpers take the enum's System.Type in slot 1, and
 * instance methods take the enum value as self in slot 1. Each callback checks or dispatches on
 * the argument count, converts the Lua values through LuaScriptMgr, calls the .NET method and
 * pushes one result. A count that matches nothing ends in luaL_error naming the method.
 */
using System;
using LuaInterface;

public class EnumWrap
{
	static Type classType = typeof(System.Enum);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetName", GetName),
			new LuaMethod("GetNames", GetNames),
			new LuaMethod("GetUnderlyingType", GetUnderlyingType),
			new LuaMethod("IsDefined", IsDefined),
			new LuaMethod("Parse", Parse),
			new LuaMethod("CompareTo", CompareTo),
			new LuaMethod("ToString", ToString),
			new LuaMethod("Format", Format),
			new LuaMethod("ToObject", ToObject),
			new LuaMethod("New", _CreateEnum),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "System.Enum", typeof(System.Enum), regs, fields, typeof(System.ValueType));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateEnum(IntPtr L)
	{
		// Enum values come from Parse or ToObject instead, since New only raises an error.
		LuaDLL.luaL_error(L, "Enum class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetName(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Type arg0 = (System.Type)LuaScriptMgr.GetNetObject(L, 1, typeof(System.Type));
		// Enum.GetName returns null when no member of the type in slot 1 has the value in slot 2.
		object arg1 = LuaScriptMgr.GetVarObject(L, 2);
		string o = System.Enum.GetName(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetNames(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Type arg0 = (System.Type)LuaScriptMgr.GetNetObject(L, 1, typeof(System.Type));
		string[] o = System.Enum.GetNames(arg0);
		// The name array goes through PushArray rather than Push, as Font's fontNames getter does.
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetUnderlyingType(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Type arg0 = (System.Type)LuaScriptMgr.GetNetObject(L, 1, typeof(System.Type));
		System.Type o = System.Enum.GetUnderlyingType(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsDefined(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Type arg0 = (System.Type)LuaScriptMgr.GetNetObject(L, 1, typeof(System.Type));
		object arg1 = LuaScriptMgr.GetVarObject(L, 2);
		// IsDefined answers for a member name string or a numeric value. A value of a different
		// enum type makes .NET throw.
		bool o = System.Enum.IsDefined(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Parse(IntPtr L)
	{
		// Overloads are picked by count alone. Two values call Parse(type, text), and three add
		// the ignore-case flag, read as a Lua boolean. Any other count is an error.
		int count = LuaDLL.lua_gettop(L);

		if (count == 2)
		{
			System.Type arg0 = (System.Type)LuaScriptMgr.GetNetObject(L, 1, typeof(System.Type));
			string arg1 = LuaScriptMgr.GetLuaString(L, 2);
			// Enum.Parse accepts a member name, a numeric string, or comma-separated names for
			// flag combinations. An unknown name throws.
			object o = System.Enum.Parse(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		if (count == 3)
		{
			System.Type arg0 = (System.Type)LuaScriptMgr.GetNetObject(L, 1, typeof(System.Type));
			string arg1 = LuaScriptMgr.GetLuaString(L, 2);
			bool arg2 = LuaScriptMgr.GetBoolean(L, 3);
			object o = System.Enum.Parse(arg0, arg1, arg2);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: Enum.Parse");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CompareTo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Self must be an Enum, and the other value is compared by underlying number. For example,
		// a value of 2 against 5 gives a negative result.
		System.Enum obj = (System.Enum)LuaScriptMgr.GetNetObjectSelf(L, 1, "Enum");
		object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		int o = obj.CompareTo(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ToString(IntPtr L)
	{
		// Exactly two values are required, so the parameterless ToString is not reachable here.
		// Slot 2 is the format string, such as "G", "D", "X" or "F".
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Enum obj = (System.Enum)LuaScriptMgr.GetNetObjectSelf(L, 1, "Enum");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		string o = obj.ToString(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Format(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		System.Type arg0 = (System.Type)LuaScriptMgr.GetNetObject(L, 1, typeof(System.Type));
		object arg1 = LuaScriptMgr.GetVarObject(L, 2);
		string arg2 = LuaScriptMgr.GetLuaString(L, 3);
		// Formats the value in slot 2 as the enum type in slot 1, using the format in slot 3. For
		// example, format "D" gives the decimal number.
		string o = System.Enum.Format(arg0, arg1, arg2);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ToObject(IntPtr L)
	{
		// Overloads are tried in a fixed order: sbyte, short, int, byte, ushort, uint, long,
		// ulong, then object. The first CheckTypes match wins, and the Lua number is cast to that
		// type before Enum.ToObject converts it to the enum in slot 1.
		int count = LuaDLL.lua_gettop(L);

		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.Type), typeof(sbyte)))
		{
			System.Type arg0 = (System.Type)LuaScriptMgr.GetNetObject(L, 1, typeof(System.Type));
			sbyte arg1 = (sbyte)LuaScriptMgr.GetNumber(L, 2);
			object o = System.Enum.ToObject(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.Type), typeof(short)))
		{
			System.Type arg0 = (System.Type)LuaScriptMgr.GetNetObject(L, 1, typeof(System.Type));
			short arg1 = (short)LuaScriptMgr.GetNumber(L, 2);
			object o = System.Enum.ToObject(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.Type), typeof(int)))
		{
			System.Type arg0 = (System.Type)LuaScriptMgr.GetNetObject(L, 1, typeof(System.Type));
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
			object o = System.Enum.ToObject(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.Type), typeof(byte)))
		{
			System.Type arg0 = (System.Type)LuaScriptMgr.GetNetObject(L, 1, typeof(System.Type));
			byte arg1 = (byte)LuaScriptMgr.GetNumber(L, 2);
			object o = System.Enum.ToObject(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.Type), typeof(ushort)))
		{
			System.Type arg0 = (System.Type)LuaScriptMgr.GetNetObject(L, 1, typeof(System.Type));
			ushort arg1 = (ushort)LuaScriptMgr.GetNumber(L, 2);
			object o = System.Enum.ToObject(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.Type), typeof(uint)))
		{
			System.Type arg0 = (System.Type)LuaScriptMgr.GetNetObject(L, 1, typeof(System.Type));
			uint arg1 = (uint)LuaScriptMgr.GetNumber(L, 2);
			object o = System.Enum.ToObject(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.Type), typeof(long)))
		{
			System.Type arg0 = (System.Type)LuaScriptMgr.GetNetObject(L, 1, typeof(System.Type));
			long arg1 = (long)LuaScriptMgr.GetNumber(L, 2);
			object o = System.Enum.ToObject(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.Type), typeof(ulong)))
		{
			System.Type arg0 = (System.Type)LuaScriptMgr.GetNetObject(L, 1, typeof(System.Type));
			ulong arg1 = (ulong)LuaScriptMgr.GetNumber(L, 2);
			object o = System.Enum.ToObject(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		// Fallback for any other value, for example a boxed enum, which is passed through
		// GetVarObject unchanged.
		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.Type), typeof(object)))
		{
			System.Type arg0 = (System.Type)LuaScriptMgr.GetNetObject(L, 1, typeof(System.Type));
			object arg1 = LuaScriptMgr.GetVarObject(L, 2);
			object o = System.Enum.ToObject(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		// Reached when the count is not two or when no overload accepted the types.
		LuaDLL.luaL_error(L, "invalid arguments to method: Enum.ToObject");
		return 0;
	}
}
