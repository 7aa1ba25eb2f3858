/*
 * Exposes UnityEngine.TextMesh components to Lua as objects with twelve read-write properties,
 * plus a constructor, a type query and an equality metamethod. Register lists each property with a
 * getter and a setter and registers them all under UnityEngine.TextMesh with Component as the base
 * type. Every accessor first resolves the Lua value in slot 1 to a TextMesh. When that yields
 * null, it raises a Lua error whose message depends on whether slot 1 holds a table. Getters push
 * one value and return 1; setters read the new value from slot 3 and return 0.
 */
using System;
using LuaInterface;

public class TextMeshWrap
{
	/// <summary>
	/// Type pushed by GetClassType.
	/// </summary>
	static Type classType = typeof(UnityEngine.TextMesh);

	public static void Register(IntPtr L)
	{
		// Lua_Eq is registered under __eq, the Lua equality metamethod name.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateTextMesh),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Each field pairs a getter with a setter, so every property here can be both read and
		// assigned from Lua.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("text", get_text, set_text),
			new LuaField("font", get_font, set_font),
			new LuaField("fontSize", get_fontSize, set_fontSize),
			new LuaField("fontStyle", get_fontStyle, set_fontStyle),
			new LuaField("offsetZ", get_offsetZ, set_offsetZ),
			new LuaField("alignment", get_alignment, set_alignment),
			new LuaField("anchor", get_anchor, set_anchor),
			new LuaField("characterSize", get_characterSize, set_characterSize),
			new LuaField("lineSpacing", get_lineSpacing, set_lineSpacing),
			new LuaField("tabSize", get_tabSize, set_tabSize),
			new LuaField("richText", get_richText, set_richText),
			new LuaField("color", get_color, set_color),
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.TextMesh", typeof(UnityEngine.TextMesh), regs, fields, typeof(UnityEngine.Component));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateTextMesh(IntPtr L)
	{
		// Only the zero-argument form is accepted. The new TextMesh comes from a plain constructor
		// call and is pushed as the single result.
		LuaScriptMgr.CheckArgsCount(L, 0);
		UnityEngine.TextMesh obj = new UnityEngine.TextMesh();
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
	static int get_text(IntPtr L)
	{
		// GetLuaObject maps slot 1 back to a managed object. A null passes through the cast
		// unchanged, but an object of another type makes the cast throw InvalidCastException.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.TextMesh obj = (UnityEngine.TextMesh)o;

		// A null receiver becomes a Lua error. The message depends on the Lua type in slot 1: a
		// table that resolved to no TextMesh gets "unknown member name", and anything else, nil
		// included, gets the nil-index message.
		if (obj == null)
		{
			// lua_type inspects the raw Lua value in slot 1, not the converted object, which is
			// why it can tell a table apart from nil.
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name text");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index text on a nil value");
			}
		}

		// Pushes the current text as the getter's single result.
		LuaScriptMgr.Push(L, obj.text);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_text(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.TextMesh obj = (UnityEngine.TextMesh)o;

		// Setters repeat the getter's null-receiver check with the same messages, so a failed
		// assignment names the property just as a failed read would.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name text");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index text on a nil value");
			}
		}

		// Setter layout: slot 1 holds the TextMesh, slot 2 is not read, and slot 3 carries the
		// assigned value, which is read here as a string.
		obj.text = LuaScriptMgr.GetLuaString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_font(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.TextMesh obj = (UnityEngine.TextMesh)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name font");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index font on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.font);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_font(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.TextMesh obj = (UnityEngine.TextMesh)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name font");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index font on a nil value");
			}
		}

		// GetUnityObject is asked for a Font, so its result can be cast directly to
		// UnityEngine.Font.
		obj.font = (UnityEngine.Font)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Font));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_fontSize(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.TextMesh obj = (UnityEngine.TextMesh)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name fontSize");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index fontSize on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.fontSize);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_fontSize(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.TextMesh obj = (UnityEngine.TextMesh)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name fontSize");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index fontSize on a nil value");
			}
		}

		// The int cast truncates toward zero, so assigning 12.8 sets fontSize to 12.
		obj.fontSize = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_fontStyle(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.TextMesh obj = (UnityEngine.TextMesh)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name fontStyle");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index fontStyle on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.fontStyle);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_fontStyle(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.TextMesh obj = (UnityEngine.TextMesh)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name fontStyle");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index fontStyle on a nil value");
			}
		}

		// FontStyle is an enum, so it is fetched as a boxed object and unboxed. A null or a value
		// that is not a FontStyle makes the cast throw.
		obj.fontStyle = (UnityEngine.FontStyle)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.FontStyle));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_offsetZ(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.TextMesh obj = (UnityEngine.TextMesh)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name offsetZ");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index offsetZ on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.offsetZ);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_offsetZ(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.TextMesh obj = (UnityEngine.TextMesh)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name offsetZ");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index offsetZ on a nil value");
			}
		}

		// The number from slot 3 is narrowed to float, so it is stored at float precision; 0.1,
		// for example, is stored as the nearest float.
		obj.offsetZ = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_alignment(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.TextMesh obj = (UnityEngine.TextMesh)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name alignment");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index alignment on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.alignment);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_alignment(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.TextMesh obj = (UnityEngine.TextMesh)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name alignment");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index alignment on a nil value");
			}
		}

		// alignment takes TextAlignment and anchor takes TextAnchor. Unboxing requires the exact
		// enum type, so passing one where the other is expected fails the cast even if the
		// underlying integer is valid.
		obj.alignment = (UnityEngine.TextAlignment)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.TextAlignment));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_anchor(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.TextMesh obj = (UnityEngine.TextMesh)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name anchor");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index anchor on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.anchor);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_anchor(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.TextMesh obj = (UnityEngine.TextMesh)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name anchor");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index anchor on a nil value");
			}
		}

		// Scripts can obtain TextAnchor values from the UnityEngine.TextAnchor library, including
		// through its IntToEnum.
		obj.anchor = (UnityEngine.TextAnchor)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.TextAnchor));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_characterSize(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.TextMesh obj = (UnityEngine.TextMesh)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name characterSize");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index characterSize on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.characterSize);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_characterSize(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.TextMesh obj = (UnityEngine.TextMesh)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name characterSize");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index characterSize on a nil value");
			}
		}

		// characterSize, lineSpacing and tabSize all go through the same float narrowing as
		// offsetZ.
		obj.characterSize = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_lineSpacing(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.TextMesh obj = (UnityEngine.TextMesh)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name lineSpacing");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index lineSpacing on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.lineSpacing);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_lineSpacing(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.TextMesh obj = (UnityEngine.TextMesh)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name lineSpacing");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index lineSpacing on a nil value");
			}
		}

		obj.lineSpacing = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_tabSize(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.TextMesh obj = (UnityEngine.TextMesh)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name tabSize");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index tabSize on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.tabSize);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_tabSize(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.TextMesh obj = (UnityEngine.TextMesh)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name tabSize");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index tabSize on a nil value");
			}
		}

		obj.tabSize = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_richText(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.TextMesh obj = (UnityEngine.TextMesh)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name richText");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index richText on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.richText);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_richText(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.TextMesh obj = (UnityEngine.TextMesh)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name richText");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index richText on a nil value");
			}
		}

		// GetBoolean reads slot 3 as the richText flag.
		obj.richText = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_color(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.TextMesh obj = (UnityEngine.TextMesh)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name color");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index color on a nil value");
			}
		}

		// Color is a struct, so the pushed value is a copy. Editing it in Lua does not change the
		// mesh until it is assigned back through set_color.
		LuaScriptMgr.Push(L, obj.color);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_color(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.TextMesh obj = (UnityEngine.TextMesh)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name color");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index color on a nil value");
			}
		}

		// GetColor converts slot 3 into a UnityEngine.Color struct. The component stores its own
		// copy, so later changes to the Lua value do not reach it.
		obj.color = LuaScriptMgr.GetColor(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		// Both operands go through "as UnityEngine.Object", so a non-Unity value becomes null
		// instead of throwing. The comparison then uses Unity's overloaded ==, under which a
		// destroyed object equals null. Two non-Unity values both become null and therefore
		// compare equal.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
