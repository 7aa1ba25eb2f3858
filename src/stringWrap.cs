/*
 * Exposes System.String to Lua. Register installs a table of static callbacks and two read-only
 * fields under the library name System.String. A callback reads its arguments from the Lua stack
 * and picks an overload by argument count. Where counts clash, it also picks by CheckTypes on the
 * Lua values. It then calls the matching .NET string member, pushes any result and returns the
 * number of values pushed. Instance-style members read the string itself from stack index 1, so
 * Lua callers pass it first, usually with colon syntax. Overloaded callbacks raise luaL_error when
 * no branch matches.
 */
using System;
using LuaInterface;

public class stringWrap
{
	/// <summary>
	/// Type object that GetClassType pushes, so Lua code can get the System.Type of string without
	/// a value.
	/// </summary>
	static Type classType = typeof(string);

	/// <summary>
	/// Must run once against a Lua state before any script uses System.String. Until it runs, none
	/// of the callbacks below are reachable from Lua.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Lua-side names on the left map to the static callbacks below. New maps to _CreateString,
		// and the Lua equality metamethod name __eq maps to Lua_Eq.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("Intern", Intern),
			new LuaMethod("IsInterned", IsInterned),
			new LuaMethod("Compare", Compare),
			new LuaMethod("CompareOrdinal", CompareOrdinal),
			new LuaMethod("CompareTo", CompareTo),
			new LuaMethod("EndsWith", EndsWith),
			new LuaMethod("Equals", Equals),
			new LuaMethod("StartsWith", StartsWith),
			new LuaMethod("Clone", Clone),
			new LuaMethod("CopyTo", CopyTo),
			new LuaMethod("ToCharArray", ToCharArray),
			new LuaMethod("IsNullOrEmpty", IsNullOrEmpty),
			new LuaMethod("IsNullOrWhiteSpace", IsNullOrWhiteSpace),
			new LuaMethod("IsNormalized", IsNormalized),
			new LuaMethod("Normalize", Normalize),
			new LuaMethod("Concat", Concat),
			new LuaMethod("Format", Format),
			new LuaMethod("Insert", Insert),
			new LuaMethod("Join", Join),
			new LuaMethod("PadLeft", PadLeft),
			new LuaMethod("PadRight", PadRight),
			new LuaMethod("Remove", Remove),
			new LuaMethod("Replace", Replace),
			new LuaMethod("ReplaceLineEndings", ReplaceLineEndings),
			new LuaMethod("Split", Split),
			new LuaMethod("Substring", Substring),
			new LuaMethod("ToLower", ToLower),
			new LuaMethod("ToLowerInvariant", ToLowerInvariant),
			new LuaMethod("ToUpper", ToUpper),
			new LuaMethod("ToUpperInvariant", ToUpperInvariant),
			new LuaMethod("Trim", Trim),
			new LuaMethod("TrimStart", TrimStart),
			new LuaMethod("TrimEnd", TrimEnd),
			new LuaMethod("Contains", Contains),
			new LuaMethod("IndexOf", IndexOf),
			new LuaMethod("IndexOfAny", IndexOfAny),
			new LuaMethod("LastIndexOf", LastIndexOf),
			new LuaMethod("LastIndexOfAny", LastIndexOfAny),
			new LuaMethod("New", _CreateString),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Both fields have only a getter; the setter slot is null, so Lua can read Empty and
		// Length but gets no setter for them.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("Empty", get_Empty, null),
			new LuaField("Length", get_Length, null),
		};

		// Registers the tables under System.String for the .NET type string, with object passed as
		// the base type.
		LuaScriptMgr.RegisterLib(L, "System.String", typeof(string), regs, fields, typeof(object));
	}

	/// <summary>
	/// The attribute marks the method as a LuaCSFunction callback that native Lua code may call
	/// directly. Every callback in this class carries it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateString(IntPtr L)
	{
		// Picks a string constructor by argument count alone, with no type checks. One argument
		// builds from a char array, two repeat one char, and three take a slice of a char array.
		int count = LuaDLL.lua_gettop(L);

		if (count == 1)
		{
			// The Lua table at index 1 is converted to char[] through its numeric entries.
			char[] arg0 = LuaScriptMgr.GetArrayNumber<char>(L, 1);
			string obj = new string(arg0);
			LuaScriptMgr.Push(L, obj);
			return 1;
		}

		if (count == 2)
		{
			// Lua numbers are cast to char and int, which truncates any fraction. For example,
			// New(c, 3.9) repeats char c three times.
			char arg0 = (char)LuaScriptMgr.GetNumber(L, 1);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
			string obj = new string(arg0, arg1);
			LuaScriptMgr.Push(L, obj);
			return 1;
		}

		if (count == 3)
		{
			// Three-argument form: char array, start index and length. An out-of-range slice makes
			// the string constructor throw ArgumentOutOfRangeException.
			char[] arg0 = LuaScriptMgr.GetArrayNumber<char>(L, 1);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
			int arg2 = (int)LuaScriptMgr.GetNumber(L, 3);
			string obj = new string(arg0, arg1, arg2);
			LuaScriptMgr.Push(L, obj);
			return 1;
		}

		// Reached for zero arguments or more than three.
		LuaDLL.luaL_error(L, "invalid arguments to method: String.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the cached Type rather than calling typeof on each call.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Empty(IntPtr L)
	{
		// Backs the Empty field: pushes string.Empty.
		LuaScriptMgr.Push(L, string.Empty);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Length(IntPtr L)
	{
		// Backs the Length field. The value at index 1 is fetched as a .NET object and cast to
		// string; a non-string object makes the cast throw InvalidCastException.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		string obj = (string)o;

		// When the lookup yields null, the Lua type picks the message. A table means Length is not
		// a known member; anything else is reported as indexing a nil value.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Length");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Length on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.Length);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Intern(IntPtr L)
	{
		// Intern and IsInterned both require exactly one argument, read as a Lua string.
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		// string.Intern returns the pooled instance, adding arg0 to the pool if it is not there
		// yet.
		string o = string.Intern(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsInterned(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		// IsInterned does not add to the pool; it returns null when the string is not already
		// pooled, and that null is what gets pushed.
		string o = string.IsInterned(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Compare(IntPtr L)
	{
		// Dispatch is by count only. Two arguments give a culture-sensitive compare, three add an
		// ignoreCase flag, five compare substrings (strA, indexA, strB, indexB, length), and six
		// add ignoreCase to that. Four arguments match nothing and fall to the error.
		int count = LuaDLL.lua_gettop(L);

		if (count == 2)
		{
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			string arg1 = LuaScriptMgr.GetLuaString(L, 2);
			int o = string.Compare(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		if (count == 3)
		{
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			string arg1 = LuaScriptMgr.GetLuaString(L, 2);
			bool arg2 = LuaScriptMgr.GetBoolean(L, 3);
			// The pushed result is an int whose sign orders the strings: negative when arg0 sorts
			// first, zero when equal, positive otherwise.
			int o = string.Compare(arg0, arg1, arg2);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		if (count == 5)
		{
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			// Index and length arguments come from Lua numbers truncated toward zero; 2.7 becomes
			// 2.
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
			string arg2 = LuaScriptMgr.GetLuaString(L, 3);
			int arg3 = (int)LuaScriptMgr.GetNumber(L, 4);
			int arg4 = (int)LuaScriptMgr.GetNumber(L, 5);
			int o = string.Compare(arg0, arg1, arg2, arg3, arg4);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		if (count == 6)
		{
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
			string arg2 = LuaScriptMgr.GetLuaString(L, 3);
			int arg3 = (int)LuaScriptMgr.GetNumber(L, 4);
			int arg4 = (int)LuaScriptMgr.GetNumber(L, 5);
			bool arg5 = LuaScriptMgr.GetBoolean(L, 6);
			int o = string.Compare(arg0, arg1, arg2, arg3, arg4, arg5);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: String.Compare");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CompareOrdinal(IntPtr L)
	{
		// Ordinal comparison of UTF-16 code units, ignoring culture. Two arguments compare whole
		// strings; five compare length units starting at indexA and indexB.
		int count = LuaDLL.lua_gettop(L);

		if (count == 2)
		{
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			string arg1 = LuaScriptMgr.GetLuaString(L, 2);
			// The result is a signed difference, so callers should test only its sign, not its
			// size.
			int o = string.CompareOrdinal(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		if (count == 5)
		{
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
			string arg2 = LuaScriptMgr.GetLuaString(L, 3);
			int arg3 = (int)LuaScriptMgr.GetNumber(L, 4);
			int arg4 = (int)LuaScriptMgr.GetNumber(L, 5);
			int o = string.CompareOrdinal(arg0, arg1, arg2, arg3, arg4);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: String.CompareOrdinal");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CompareTo(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Both branches take two arguments, and the string-typed check runs first. A Lua string as
		// the second value uses CompareTo(string).
		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(string), typeof(string)))
		{
			string obj = (string)LuaScriptMgr.GetNetObjectSelf(L, 1, "String");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			int o = obj.CompareTo(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		// Any other value reaches CompareTo(object). That call throws ArgumentException when the
		// value is neither null nor a string.
		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(string), typeof(object)))
		{
			string obj = (string)LuaScriptMgr.GetNetObjectSelf(L, 1, "String");
			object arg0 = LuaScriptMgr.GetVarObject(L, 2);
			int o = obj.CompareTo(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: String.CompareTo");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EndsWith(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// The char check is tried before the string check. A value that passes it is read as a
		// number and cast to one UTF-16 code unit.
		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(string), typeof(char)))
		{
			string obj = (string)LuaScriptMgr.GetNetObjectSelf(L, 1, "String");
			char arg0 = (char)LuaScriptMgr.GetNumber(L, 2);
			bool o = obj.EndsWith(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(string), typeof(string)))
		{
			string obj = (string)LuaScriptMgr.GetNetObjectSelf(L, 1, "String");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			// EndsWith(string) with no comparison argument uses the current culture, while the
			// char overload above compares the single code unit exactly.
			bool o = obj.EndsWith(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: String.EndsWith");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Equals(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Instance Equals with a string argument is an ordinal, case-sensitive comparison.
		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(string), typeof(string)))
		{
			string obj = (string)LuaScriptMgr.GetNetObjectSelf(L, 1, "String");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			bool o = obj.Equals(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(string), typeof(string)))
		{
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			string arg1 = LuaScriptMgr.GetLuaString(L, 2);
			bool o = string.Equals(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: String.Equals");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StartsWith(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Same char-then-string order as EndsWith; StartsWith(string) is likewise
		// culture-sensitive.
		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(string), typeof(char)))
		{
			string obj = (string)LuaScriptMgr.GetNetObjectSelf(L, 1, "String");
			char arg0 = (char)LuaScriptMgr.GetNumber(L, 2);
			bool o = obj.StartsWith(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(string), typeof(string)))
		{
			string obj = (string)LuaScriptMgr.GetNetObjectSelf(L, 1, "String");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			bool o = obj.StartsWith(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: String.StartsWith");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Clone(IntPtr L)
	{
		// Clone takes exactly one argument. String.Clone returns the same instance rather than a
		// new copy, and it is pushed as an object.
		LuaScriptMgr.CheckArgsCount(L, 1);
		string obj = (string)LuaScriptMgr.GetNetObjectSelf(L, 1, "String");
		object o = obj.Clone();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CopyTo(IntPtr L)
	{
		// Needs exactly five values: the string, sourceIndex, a Lua table converted to char[],
		// destinationIndex and count. It copies count chars into that array and returns no values
		// to Lua.
		LuaScriptMgr.CheckArgsCount(L, 5);
		string obj = (string)LuaScriptMgr.GetNetObjectSelf(L, 1, "String");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		char[] arg1 = LuaScriptMgr.GetArrayNumber<char>(L, 3);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
		int arg3 = (int)LuaScriptMgr.GetNumber(L, 5);
		obj.CopyTo(arg0, arg1, arg2, arg3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ToCharArray(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// With one argument the whole string becomes a char array. With three, the arguments are
		// startIndex and length, so ("hello", 1, 3) yields the chars of "ell".
		if (count == 1)
		{
			string obj = (string)LuaScriptMgr.GetNetObjectSelf(L, 1, "String");
			char[] o = obj.ToCharArray();
			// PushArray sends the char[] back as one Lua value.
			LuaScriptMgr.PushArray(L, o);
			return 1;
		}

		if (count == 3)
		{
			string obj = (string)LuaScriptMgr.GetNetObjectSelf(L, 1, "String");
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			char[] o = obj.ToCharArray(arg0, arg1);
			LuaScriptMgr.PushArray(L, o);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: String.ToCharArray");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsNullOrEmpty(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		// True when the Lua argument converts to null or has zero length.
		bool o = string.IsNullOrEmpty(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsNullOrWhiteSpace(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		// Also true when every character is white space.
		bool o = string.IsNullOrWhiteSpace(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsNormalized(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string obj = (string)LuaScriptMgr.GetNetObjectSelf(L, 1, "String");
		// The parameterless IsNormalized and Normalize both use Unicode normalization form C.
		bool o = obj.IsNormalized();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Normalize(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string obj = (string)LuaScriptMgr.GetNetObjectSelf(L, 1, "String");
		string o = obj.Normalize();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Concat(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// A single value of any type is concatenated alone, so the result is its string form; a
		// null value gives an empty string.
		if (count == 1)
		{
			object arg0 = LuaScriptMgr.GetVarObject(L, 1);
			string o = string.Concat(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		// Two or three arguments try the all-string overload first, then the object overload,
		// which converts each value through ToString.
		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(string), typeof(string)))
		{
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			string arg1 = LuaScriptMgr.GetLuaString(L, 2);
			string o = string.Concat(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(object), typeof(object)))
		{
			object arg0 = LuaScriptMgr.GetVarObject(L, 1);
			object arg1 = LuaScriptMgr.GetVarObject(L, 2);
			string o = string.Concat(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(string), typeof(string), typeof(string)))
		{
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			string arg1 = LuaScriptMgr.GetLuaString(L, 2);
			string arg2 = LuaScriptMgr.GetLuaString(L, 3);
			string o = string.Concat(arg0, arg1, arg2);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(object), typeof(object), typeof(object)))
		{
			object arg0 = LuaScriptMgr.GetVarObject(L, 1);
			object arg1 = LuaScriptMgr.GetVarObject(L, 2);
			object arg2 = LuaScriptMgr.GetVarObject(L, 3);
			string o = string.Concat(arg0, arg1, arg2);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		// Exactly four arguments are read as strings without a type check.
		if (count == 4)
		{
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			string arg1 = LuaScriptMgr.GetLuaString(L, 2);
			string arg2 = LuaScriptMgr.GetLuaString(L, 3);
			string arg3 = LuaScriptMgr.GetLuaString(L, 4);
			string o = string.Concat(arg0, arg1, arg2, arg3);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		// Any other count gathers every stack value into an object array. For example, Concat("a",
		// 1, "b", 2, "c") yields "a1b2c".
		if (count >= 0)
		{
			object[] arg0 = LuaScriptMgr.GetParamsObject(L, 1, count - 0);
			string o = string.Concat(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		if (count >= 0)
		{
			string[] arg0 = LuaScriptMgr.GetParamsString(L, 1, count - 0);
			string o = string.Concat(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: String.Concat");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Format(IntPtr L)
	{
		// Two to four arguments are read as a format string plus one to three objects. For
		// example, Format("{0}-{1}", 3, 4) takes the three-argument branch and yields "3-4".
		int count = LuaDLL.lua_gettop(L);

		if (count == 2)
		{
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			object arg1 = LuaScriptMgr.GetVarObject(L, 2);
			string o = string.Format(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		if (count == 3)
		{
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			object arg1 = LuaScriptMgr.GetVarObject(L, 2);
			object arg2 = LuaScriptMgr.GetVarObject(L, 3);
			string o = string.Format(arg0, arg1, arg2);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		if (count == 4)
		{
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			object arg1 = LuaScriptMgr.GetVarObject(L, 2);
			object arg2 = LuaScriptMgr.GetVarObject(L, 3);
			object arg3 = LuaScriptMgr.GetVarObject(L, 4);
			string o = string.Format(arg0, arg1, arg2, arg3);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		// Larger counts, or a lone format string, pass the remaining values as an object array. A
		// lone string therefore formats with zero arguments, and any placeholder in it makes
		// string.Format throw FormatException.
		if (count >= 1 && LuaScriptMgr.CheckTypes(L, 1, typeof(string)))
		{
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			object[] arg1 = LuaScriptMgr.GetParamsObject(L, 2, count - 1);
			string o = string.Format(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: String.Format");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Insert(IntPtr L)
	{
		// Exactly three values: the string, an index and the text to insert. The index must lie
		// between 0 and the string length, or ArgumentOutOfRangeException is thrown.
		LuaScriptMgr.CheckArgsCount(L, 3);
		string obj = (string)LuaScriptMgr.GetNetObjectSelf(L, 1, "String");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		string o = obj.Insert(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Join(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Four arguments matching separator, string table, startIndex and count join only that
		// slice of the table. A char separator is checked before a string one.
		if (count == 4 && LuaScriptMgr.CheckTypes(L, 1, typeof(char), typeof(string[]), typeof(int), typeof(int)))
		{
			char arg0 = (char)LuaScriptMgr.GetNumber(L, 1);
			string[] arg1 = LuaScriptMgr.GetArrayString(L, 2);
			int arg2 = (int)LuaScriptMgr.GetNumber(L, 3);
			int arg3 = (int)LuaScriptMgr.GetNumber(L, 4);
			string o = string.Join(arg0, arg1, arg2, arg3);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		if (count == 4 && LuaScriptMgr.CheckTypes(L, 1, typeof(string), typeof(string[]), typeof(int), typeof(int)))
		{
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			string[] arg1 = LuaScriptMgr.GetArrayString(L, 2);
			int arg2 = (int)LuaScriptMgr.GetNumber(L, 3);
			int arg3 = (int)LuaScriptMgr.GetNumber(L, 4);
			string o = string.Join(arg0, arg1, arg2, arg3);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		// Otherwise the separator at index 1 is followed by loose values collected as params. For
		// example, Join(",", "a", "b") yields "a,b".
		if (count >= 1 && LuaScriptMgr.CheckTypes(L, 1, typeof(char)))
		{
			char arg0 = (char)LuaScriptMgr.GetNumber(L, 1);
			string[] arg1 = LuaScriptMgr.GetParamsString(L, 2, count - 1);
			string o = string.Join(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		if (count >= 1 && LuaScriptMgr.CheckTypes(L, 1, typeof(string)))
		{
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			string[] arg1 = LuaScriptMgr.GetParamsString(L, 2, count - 1);
			string o = string.Join(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		if (count >= 1 && LuaScriptMgr.CheckTypes(L, 1, typeof(char)))
		{
			char arg0 = (char)LuaScriptMgr.GetNumber(L, 1);
			object[] arg1 = LuaScriptMgr.GetParamsObject(L, 2, count - 1);
			string o = string.Join(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		if (count >= 1 && LuaScriptMgr.CheckTypes(L, 1, typeof(string)))
		{
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			object[] arg1 = LuaScriptMgr.GetParamsObject(L, 2, count - 1);
			string o = string.Join(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: String.Join");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PadLeft(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Two arguments pad with spaces to the given total width. A width at or below the current
		// length returns the string unchanged.
		if (count == 2)
		{
			string obj = (string)LuaScriptMgr.GetNetObjectSelf(L, 1, "String");
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			string o = obj.PadLeft(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		if (count == 3)
		{
			string obj = (string)LuaScriptMgr.GetNetObjectSelf(L, 1, "String");
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			char arg1 = (char)LuaScriptMgr.GetNumber(L, 3);
			// The third argument is the padding char, cast from a Lua number. With total width 3,
			// "7" gains two pad chars on its left.
			string o = obj.PadLeft(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: String.PadLeft");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PadRight(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 2)
		{
			string obj = (string)LuaScriptMgr.GetNetObjectSelf(L, 1, "String");
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			// Mirror of PadLeft: padding goes after the text, to the same total width.
			string o = obj.PadRight(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		if (count == 3)
		{
			string obj = (string)LuaScriptMgr.GetNetObjectSelf(L, 1, "String");
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			char arg1 = (char)LuaScriptMgr.GetNumber(L, 3);
			string o = obj.PadRight(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: String.PadRight");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Remove(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Two arguments remove everything from the index to the end; with three, the last is a
		// count. For example, "hello" with (1, 3) becomes "ho".
		if (count == 2)
		{
			string obj = (string)LuaScriptMgr.GetNetObjectSelf(L, 1, "String");
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			string o = obj.Remove(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		if (count == 3)
		{
			string obj = (string)LuaScriptMgr.GetNetObjectSelf(L, 1, "String");
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			string o = obj.Remove(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: String.Remove");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Replace(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// The char pair is checked before the string pair. Both overloads replace every
		// occurrence, and the string overload compares ordinally.
		if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(string), typeof(char), typeof(char)))
		{
			string obj = (string)LuaScriptMgr.GetNetObjectSelf(L, 1, "String");
			char arg0 = (char)LuaScriptMgr.GetNumber(L, 2);
			char arg1 = (char)LuaScriptMgr.GetNumber(L, 3);
			string o = obj.Replace(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(string), typeof(string), typeof(string)))
		{
			string obj = (string)LuaScriptMgr.GetNetObjectSelf(L, 1, "String");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			string arg1 = LuaScriptMgr.GetLuaString(L, 3);
			string o = obj.Replace(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: String.Replace");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReplaceLineEndings(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 1)
		{
			string obj = (string)LuaScriptMgr.GetNetObjectSelf(L, 1, "String");
			// Without an argument, every recognised line ending becomes Environment.NewLine.
			string o = obj.ReplaceLineEndings();
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		if (count == 2)
		{
			string obj = (string)LuaScriptMgr.GetNetObjectSelf(L, 1, "String");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			// With an argument, that string replaces each line ending instead.
			string o = obj.ReplaceLineEndings(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: String.ReplaceLineEndings");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Split(IntPtr L)
	{
		// Only one overload is exposed: exactly three values, namely the string, a table of
		// separator chars and the maximum number of pieces.
		LuaScriptMgr.CheckArgsCount(L, 3);
		string obj = (string)LuaScriptMgr.GetNetObjectSelf(L, 1, "String");
		char[] arg0 = LuaScriptMgr.GetArrayNumber<char>(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		// A count of 0 gives an empty array; 1 gives the whole string as the single element; a
		// negative count throws ArgumentOutOfRangeException.
		string[] o = obj.Split(arg0, arg1);
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Substring(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Two arguments take from the start index to the end. Three take length chars, so "hello"
		// with (1, 3) gives "ell". Indices are zero-based.
		if (count == 2)
		{
			string obj = (string)LuaScriptMgr.GetNetObjectSelf(L, 1, "String");
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			string o = obj.Substring(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		if (count == 3)
		{
			string obj = (string)LuaScriptMgr.GetNetObjectSelf(L, 1, "String");
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			string o = obj.Substring(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: String.Substring");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ToLower(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string obj = (string)LuaScriptMgr.GetNetObjectSelf(L, 1, "String");
		// ToLower and ToUpper use the current culture, so results can vary with the thread's
		// culture setting.
		string o = obj.ToLower();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ToLowerInvariant(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string obj = (string)LuaScriptMgr.GetNetObjectSelf(L, 1, "String");
		// The Invariant variants ignore the current culture and give the same result on every
		// machine.
		string o = obj.ToLowerInvariant();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ToUpper(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string obj = (string)LuaScriptMgr.GetNetObjectSelf(L, 1, "String");
		string o = obj.ToUpper();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ToUpperInvariant(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string obj = (string)LuaScriptMgr.GetNetObjectSelf(L, 1, "String");
		string o = obj.ToUpperInvariant();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Trim(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// One argument trims white space from both ends.
		if (count == 1)
		{
			string obj = (string)LuaScriptMgr.GetNetObjectSelf(L, 1, "String");
			string o = obj.Trim();
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		if (count == 2)
		{
			string obj = (string)LuaScriptMgr.GetNetObjectSelf(L, 1, "String");
			char arg0 = (char)LuaScriptMgr.GetNumber(L, 2);
			// With a char argument, only that char is stripped from both ends, so trimming '-'
			// from "--a-b--" gives "a-b".
			string o = obj.Trim(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: String.Trim");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TrimStart(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 1)
		{
			string obj = (string)LuaScriptMgr.GetNetObjectSelf(L, 1, "String");
			string o = obj.TrimStart();
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		if (count == 2)
		{
			string obj = (string)LuaScriptMgr.GetNetObjectSelf(L, 1, "String");
			char arg0 = (char)LuaScriptMgr.GetNumber(L, 2);
			// Same as Trim(char) but only from the start.
			string o = obj.TrimStart(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: String.TrimStart");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TrimEnd(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 1)
		{
			string obj = (string)LuaScriptMgr.GetNetObjectSelf(L, 1, "String");
			string o = obj.TrimEnd();
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		if (count == 2)
		{
			string obj = (string)LuaScriptMgr.GetNetObjectSelf(L, 1, "String");
			char arg0 = (char)LuaScriptMgr.GetNumber(L, 2);
			// Same as Trim(char) but only from the end.
			string o = obj.TrimEnd(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: String.TrimEnd");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Contains(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Char is checked before string. Both Contains overloads compare ordinally and return a
		// boolean.
		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(string), typeof(char)))
		{
			string obj = (string)LuaScriptMgr.GetNetObjectSelf(L, 1, "String");
			char arg0 = (char)LuaScriptMgr.GetNumber(L, 2);
			bool o = obj.Contains(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(string), typeof(string)))
		{
			string obj = (string)LuaScriptMgr.GetNetObjectSelf(L, 1, "String");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			bool o = obj.Contains(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: String.Contains");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IndexOf(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Count and CheckTypes choose among six overloads: the value as char or string, an
		// optional startIndex and an optional count. Results are zero-based, -1 means not found,
		// and the string forms compare with the current culture.
		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(string), typeof(char)))
		{
			string obj = (string)LuaScriptMgr.GetNetObjectSelf(L, 1, "String");
			char arg0 = (char)LuaScriptMgr.GetNumber(L, 2);
			int o = obj.IndexOf(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(string), typeof(string)))
		{
			string obj = (string)LuaScriptMgr.GetNetObjectSelf(L, 1, "String");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			int o = obj.IndexOf(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		// Three arguments add a startIndex from which the search runs to the end of the string.
		if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(string), typeof(char), typeof(int)))
		{
			string obj = (string)LuaScriptMgr.GetNetObjectSelf(L, 1, "String");
			char arg0 = (char)LuaScriptMgr.GetNumber(L, 2);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			int o = obj.IndexOf(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(string), typeof(string), typeof(int)))
		{
			string obj = (string)LuaScriptMgr.GetNetObjectSelf(L, 1, "String");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			int o = obj.IndexOf(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		// Four arguments limit the search to count chars beginning at startIndex.
		if (count == 4 && LuaScriptMgr.CheckTypes(L, 1, typeof(string), typeof(char), typeof(int), typeof(int)))
		{
			string obj = (string)LuaScriptMgr.GetNetObjectSelf(L, 1, "String");
			char arg0 = (char)LuaScriptMgr.GetNumber(L, 2);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
			int o = obj.IndexOf(arg0, arg1, arg2);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		if (count == 4 && LuaScriptMgr.CheckTypes(L, 1, typeof(string), typeof(string), typeof(int), typeof(int)))
		{
			string obj = (string)LuaScriptMgr.GetNetObjectSelf(L, 1, "String");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
			int o = obj.IndexOf(arg0, arg1, arg2);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: String.IndexOf");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IndexOfAny(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// The chars to look for come from a Lua table. The search may start at an optional
		// startIndex and cover an optional count of chars, and the first position holding any of
		// them is pushed.
		if (count == 2)
		{
			string obj = (string)LuaScriptMgr.GetNetObjectSelf(L, 1, "String");
			char[] arg0 = LuaScriptMgr.GetArrayNumber<char>(L, 2);
			int o = obj.IndexOfAny(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		if (count == 3)
		{
			string obj = (string)LuaScriptMgr.GetNetObjectSelf(L, 1, "String");
			char[] arg0 = LuaScriptMgr.GetArrayNumber<char>(L, 2);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			int o = obj.IndexOfAny(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		if (count == 4)
		{
			string obj = (string)LuaScriptMgr.GetNetObjectSelf(L, 1, "String");
			char[] arg0 = LuaScriptMgr.GetArrayNumber<char>(L, 2);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
			int o = obj.IndexOfAny(arg0, arg1, arg2);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: String.IndexOfAny");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LastIndexOf(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Same overload set as IndexOf, but the search moves backwards and returns the last match.
		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(string), typeof(char)))
		{
			string obj = (string)LuaScriptMgr.GetNetObjectSelf(L, 1, "String");
			char arg0 = (char)LuaScriptMgr.GetNumber(L, 2);
			int o = obj.LastIndexOf(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(string), typeof(string)))
		{
			string obj = (string)LuaScriptMgr.GetNetObjectSelf(L, 1, "String");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			int o = obj.LastIndexOf(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		// Here startIndex is where the backward search begins. For example, searching "abcabc" for
		// "b" from 3 scans indices 3 down to 0 and yields 1.
		if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(string), typeof(char), typeof(int)))
		{
			string obj = (string)LuaScriptMgr.GetNetObjectSelf(L, 1, "String");
			char arg0 = (char)LuaScriptMgr.GetNumber(L, 2);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			int o = obj.LastIndexOf(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(string), typeof(string), typeof(int)))
		{
			string obj = (string)LuaScriptMgr.GetNetObjectSelf(L, 1, "String");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			int o = obj.LastIndexOf(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		// With a count, only count chars ending at startIndex are examined.
		if (count == 4 && LuaScriptMgr.CheckTypes(L, 1, typeof(string), typeof(char), typeof(int), typeof(int)))
		{
			string obj = (string)LuaScriptMgr.GetNetObjectSelf(L, 1, "String");
			char arg0 = (char)LuaScriptMgr.GetNumber(L, 2);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
			int o = obj.LastIndexOf(arg0, arg1, arg2);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		if (count == 4 && LuaScriptMgr.CheckTypes(L, 1, typeof(string), typeof(string), typeof(int), typeof(int)))
		{
			string obj = (string)LuaScriptMgr.GetNetObjectSelf(L, 1, "String");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
			int o = obj.LastIndexOf(arg0, arg1, arg2);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: String.LastIndexOf");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LastIndexOfAny(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Backward counterpart of IndexOfAny, taking the same optional startIndex and count.
		if (count == 2)
		{
			string obj = (string)LuaScriptMgr.GetNetObjectSelf(L, 1, "String");
			char[] arg0 = LuaScriptMgr.GetArrayNumber<char>(L, 2);
			int o = obj.LastIndexOfAny(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		if (count == 3)
		{
			string obj = (string)LuaScriptMgr.GetNetObjectSelf(L, 1, "String");
			char[] arg0 = LuaScriptMgr.GetArrayNumber<char>(L, 2);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			int o = obj.LastIndexOfAny(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		// Four arguments examine count chars ending at startIndex.
		if (count == 4)
		{
			string obj = (string)LuaScriptMgr.GetNetObjectSelf(L, 1, "String");
			char[] arg0 = LuaScriptMgr.GetArrayNumber<char>(L, 2);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
			int o = obj.LastIndexOfAny(arg0, arg1, arg2);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: String.LastIndexOfAny");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		// Takes exactly two values, both read as Lua strings.
		LuaScriptMgr.CheckArgsCount(L, 2);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		// C# == on strings is ordinal and case-sensitive, and two nulls compare equal.
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
