/// <summary>
/// Exposes the Unity component TextBake to Lua scripts through LuaScriptMgr. Register builds two
/// tables and hands both to RegisterLib under the Lua name "TextBake", with MonoBehaviour given as
/// the base type. The first table maps Lua method names to static callbacks. The second pairs each
/// Lua field name with a getter and a setter. Every callback takes the raw Lua state L, reads its
/// arguments from fixed stack slots, calls or touches the matching TextBake member, and returns how
/// many values it left on the Lua stack. Field accessors share one guard that raises a Lua error
/// when slot 1 does not yield a TextBake.
/// </summary>
public class TextBakeWrap
{
	/// <summary>
	/// The first string in each entry is the name scripts use. The second is the static callback in
	/// this class that serves it, so renaming a callback means updating its entry as well.
	/// </summary>
	public static void Register(System.IntPtr L)
	{
		// "New" is routed to a callback that only raises an error. "__eq" installs Lua_Eq as the
		// equality metamethod, so == between two wrapped values compares the Unity objects
		// themselves. "RebuldCull" is exposed under that exact spelling, so Lua calls must use it
		// as written.
		LuaMethod[] _M = new LuaMethod[]
		{
			new LuaMethod("RecalculateClipping", RecalculateClipping),
			new LuaMethod("Cull", Cull),
			new LuaMethod("RectContain", RectContain),
			new LuaMethod("SetClipRect", SetClipRect),
			new LuaMethod("GetCanvasRect", GetCanvasRect),
			new LuaMethod("GetRootRect", GetRootRect),
			new LuaMethod("RebuldCull", RebuldCull),
			new LuaMethod("New", _CreateTextBake),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// rectTransform passes null in place of a setter, so scripts can read it but have no
		// setter entry to assign through. Pairs such as _text and text, _size and size, _shadow
		// and shadow, _bakeStr and bakeStr, and _fontStyle and fontStyle are separate entries
		// bound to separate TextBake members. Scripts can therefore read or write either one, and
		// nothing here keeps the two in step.
		LuaField[] _F = new LuaField[]
		{
			new LuaField("drawable", get_drawable, set_drawable),
			new LuaField("isDirty", get_isDirty, set_isDirty),
			new LuaField("isBakeDirty", get_isBakeDirty, set_isBakeDirty),
			new LuaField("_text", get__text, set__text),
			new LuaField("color", get_color, set_color),
			new LuaField("_bakeStr", get__bakeStr, set__bakeStr),
			new LuaField("sysFont", get_sysFont, set_sysFont),
			new LuaField("_size", get__size, set__size),
			new LuaField("_sizeScale", get__sizeScale, set__sizeScale),
			new LuaField("_shadow", get__shadow, set__shadow),
			new LuaField("_lastShadow", get__lastShadow, set__lastShadow),
			new LuaField("shadowOffset", get_shadowOffset, set_shadowOffset),
			new LuaField("shadowColor", get_shadowColor, set_shadowColor),
			new LuaField("cacheCharacter", get_cacheCharacter, set_cacheCharacter),
			new LuaField("_fontStyle", get__fontStyle, set__fontStyle),
			new LuaField("sortingLayerName", get_sortingLayerName, set_sortingLayerName),
			new LuaField("text", get_text, set_text),
			new LuaField("bakeStr", get_bakeStr, set_bakeStr),
			new LuaField("size", get_size, set_size),
			new LuaField("shadow", get_shadow, set_shadow),
			new LuaField("fontStyle", get_fontStyle, set_fontStyle),
			new LuaField("rectTransform", get_rectTransform, null),
		};

		// typeof(TextBake) ties the Lua name to the component type, and MonoBehaviour is passed as
		// its base type.
		LuaScriptMgr.RegisterLib(L, "TextBake", typeof(TextBake), _M, _F, typeof(UnityEngine.MonoBehaviour));
	}

	/// <summary>
	/// Bound to "New". It raises a Lua error with a fixed message and pushes nothing, so
	/// TextBake.New cannot produce an instance and scripts obtain TextBake objects some other way.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateTextBake(System.IntPtr L)
	{
		LuaInterface.LuaDLL.luaL_error(L, "TextBake class does not have a constructor function");
		return 0;
	}

	/// <summary>
	/// Pushes the Type cached in classType and returns 1, the count of values left for the caller.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetClassType(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Runs when Lua reads obj.drawable. Slot 1 holds the value being indexed, and GetLuaObject
	/// maps it to the C# object it wraps. If that gives null, the Lua type of slot 1 picks the
	/// message. A table means the name was looked up on a Lua table with no such member. Any other
	/// type gets the nil-index message. Otherwise the value is pushed and 1 is returned.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_drawable(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TextBake v = (TextBake)o;

		if (v == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name drawable");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index drawable on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v.drawable);
		return 1;
	}

	/// <summary>
	/// Same guard as the drawable getter. The bool member is pushed as the single result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_isDirty(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TextBake v = (TextBake)o;

		if (v == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name isDirty");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index isDirty on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v.isDirty);
		return 1;
	}

	/// <summary>
	/// Reads the isBakeDirty flag. It is a separate member from isDirty, and reading one never
	/// touches the other.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_isBakeDirty(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TextBake v = (TextBake)o;

		if (v == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name isBakeDirty");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index isBakeDirty on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v.isBakeDirty);
		return 1;
	}

	/// <summary>
	/// Reads the underscored _text member. The text entry further down has its own getter, and this
	/// wrapper does not link the two.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get__text(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TextBake v = (TextBake)o;

		if (v == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _text");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _text on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v._text);
		return 1;
	}

	/// <summary>
	/// color is the same kind of value that set_color later reads back from slot 3 with GetColor.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_color(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TextBake v = (TextBake)o;

		if (v == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name color");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index color on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v.color);
		return 1;
	}

	/// <summary>
	/// Reads _bakeStr directly. The bakeStr entry is served by a different getter.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get__bakeStr(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TextBake v = (TextBake)o;

		if (v == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _bakeStr");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _bakeStr on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v._bakeStr);
		return 1;
	}

	/// <summary>
	/// sysFont holds the string that set_sysFont assigns from GetString.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_sysFont(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TextBake v = (TextBake)o;

		if (v == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name sysFont");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index sysFont on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v.sysFont);
		return 1;
	}

	/// <summary>
	/// _size is an integer member; its setter truncates the Lua number before storing it.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get__size(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TextBake v = (TextBake)o;

		if (v == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _size");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _size on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v._size);
		return 1;
	}

	/// <summary>
	/// _sizeScale is stored as a float by its setter, so the value pushed here carries float
	/// precision.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get__sizeScale(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TextBake v = (TextBake)o;

		if (v == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _sizeScale");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _sizeScale on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v._sizeScale);
		return 1;
	}

	/// <summary>
	/// Reads the _shadow flag. The shadow entry has its own getter and setter further down.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get__shadow(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TextBake v = (TextBake)o;

		if (v == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _shadow");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _shadow on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v._shadow);
		return 1;
	}

	/// <summary>
	/// _lastShadow is exposed as its own field, so scripts can read it independently of _shadow and
	/// shadow.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get__lastShadow(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TextBake v = (TextBake)o;

		if (v == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _lastShadow");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _lastShadow on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v._lastShadow);
		return 1;
	}

	/// <summary>
	/// shadowOffset is a two-component vector; set_shadowOffset fills it with GetVector2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_shadowOffset(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TextBake v = (TextBake)o;

		if (v == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name shadowOffset");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index shadowOffset on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v.shadowOffset);
		return 1;
	}

	/// <summary>
	/// shadowColor is read back as a colour, matching set_shadowColor's use of GetColor.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_shadowColor(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TextBake v = (TextBake)o;

		if (v == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name shadowColor");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index shadowColor on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v.shadowColor);
		return 1;
	}

	/// <summary>
	/// Reads the cacheCharacter flag, which set_cacheCharacter writes from a Lua boolean in slot 3.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_cacheCharacter(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TextBake v = (TextBake)o;

		if (v == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name cacheCharacter");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index cacheCharacter on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v.cacheCharacter);
		return 1;
	}

	/// <summary>
	/// _fontStyle is a UnityEngine.FontStyle enum value, pushed as the single result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get__fontStyle(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TextBake v = (TextBake)o;

		if (v == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _fontStyle");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _fontStyle on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v._fontStyle);
		return 1;
	}

	/// <summary>
	/// sortingLayerName is a string member, written back through GetString by its setter.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_sortingLayerName(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TextBake v = (TextBake)o;

		if (v == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name sortingLayerName");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index sortingLayerName on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v.sortingLayerName);
		return 1;
	}

	/// <summary>
	/// Reads text, which is a separate member from _text.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_text(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TextBake v = (TextBake)o;

		if (v == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name text");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index text on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v.text);
		return 1;
	}

	/// <summary>
	/// Reads bakeStr. Each getter calls Push once, so it always reports exactly one result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_bakeStr(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TextBake v = (TextBake)o;

		if (v == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name bakeStr");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index bakeStr on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v.bakeStr);
		return 1;
	}

	/// <summary>
	/// Reads size, which is a separate member from _size.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_size(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TextBake v = (TextBake)o;

		if (v == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name size");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index size on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v.size);
		return 1;
	}

	/// <summary>
	/// Reads shadow, distinct from _shadow and _lastShadow.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_shadow(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TextBake v = (TextBake)o;

		if (v == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name shadow");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index shadow on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v.shadow);
		return 1;
	}

	/// <summary>
	/// Reads fontStyle, the enum counterpart of _fontStyle.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_fontStyle(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TextBake v = (TextBake)o;

		if (v == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name fontStyle");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index fontStyle on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v.fontStyle);
		return 1;
	}

	/// <summary>
	/// This is the only accessor for rectTransform; the field table gives it no setter, so it is
	/// read-only from Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_rectTransform(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TextBake v = (TextBake)o;

		if (v == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name rectTransform");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index rectTransform on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v.rectTransform);
		return 1;
	}

	/// <summary>
	/// Runs on the assignment obj.drawable = x. Lua passes the object in slot 1, the key in slot 2
	/// and the new value in slot 3, which is why the value is read from slot 3. The guard matches
	/// the getters'. It returns 0 because an assignment produces no results.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_drawable(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TextBake v = (TextBake)o;

		if (v == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name drawable");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index drawable on a nil value");
			}
		}

		// The new value is converted to a C# bool by GetBoolean before it is stored.
		v.drawable = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	/// <summary>
	/// Writes isDirty from slot 3 after the same instance guard.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_isDirty(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TextBake v = (TextBake)o;

		if (v == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name isDirty");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index isDirty on a nil value");
			}
		}

		v.isDirty = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_isBakeDirty(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TextBake v = (TextBake)o;

		if (v == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name isBakeDirty");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index isBakeDirty on a nil value");
			}
		}

		// Stores only isBakeDirty; isDirty is left as it was.
		v.isBakeDirty = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	/// <summary>
	/// Writes _text directly. Assignments through the text entry go to a different member.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set__text(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TextBake v = (TextBake)o;

		if (v == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _text");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _text on a nil value");
			}
		}

		v._text = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_color(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TextBake v = (TextBake)o;

		if (v == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name color");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index color on a nil value");
			}
		}

		// GetColor turns the Lua value in slot 3 into the colour stored on the component.
		v.color = LuaScriptMgr.GetColor(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set__bakeStr(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TextBake v = (TextBake)o;

		if (v == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _bakeStr");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _bakeStr on a nil value");
			}
		}

		// Stores the string read from slot 3 into _bakeStr.
		v._bakeStr = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_sysFont(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TextBake v = (TextBake)o;

		if (v == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name sysFont");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index sysFont on a nil value");
			}
		}

		// GetString converts slot 3 to the string kept in sysFont.
		v.sysFont = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set__size(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TextBake v = (TextBake)o;

		if (v == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _size");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _size on a nil value");
			}
		}

		// The cast drops any fractional part, truncating toward zero. For example, 12.7 from Lua
		// is stored as 12, and -3.9 is stored as -3.
		v._size = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set__sizeScale(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TextBake v = (TextBake)o;

		if (v == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _sizeScale");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _sizeScale on a nil value");
			}
		}

		// The number is narrowed to float, so a value such as 0.1 is stored as the nearest float,
		// not the exact Lua double.
		v._sizeScale = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set__shadow(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TextBake v = (TextBake)o;

		if (v == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _shadow");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _shadow on a nil value");
			}
		}

		// Sets the _shadow flag; shadow and _lastShadow are not updated here.
		v._shadow = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set__lastShadow(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TextBake v = (TextBake)o;

		if (v == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _lastShadow");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _lastShadow on a nil value");
			}
		}

		// Writes _lastShadow from slot 3 independently of the other shadow members.
		v._lastShadow = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_shadowOffset(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TextBake v = (TextBake)o;

		if (v == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name shadowOffset");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index shadowOffset on a nil value");
			}
		}

		// GetVector2 builds the offset from the Lua value in slot 3.
		v.shadowOffset = LuaScriptMgr.GetVector2(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_shadowColor(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TextBake v = (TextBake)o;

		if (v == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name shadowColor");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index shadowColor on a nil value");
			}
		}

		// Same conversion as set_color, applied to shadowColor.
		v.shadowColor = LuaScriptMgr.GetColor(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_cacheCharacter(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TextBake v = (TextBake)o;

		if (v == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name cacheCharacter");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index cacheCharacter on a nil value");
			}
		}

		// Stores the cacheCharacter flag read from slot 3.
		v.cacheCharacter = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set__fontStyle(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TextBake v = (TextBake)o;

		if (v == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _fontStyle");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _fontStyle on a nil value");
			}
		}

		// GetNetObject is asked for a FontStyle, and the returned object is unboxed to the enum
		// before it is assigned.
		v._fontStyle = (UnityEngine.FontStyle)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.FontStyle));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_sortingLayerName(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TextBake v = (TextBake)o;

		if (v == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name sortingLayerName");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index sortingLayerName on a nil value");
			}
		}

		// The sorting layer is set by name from the string in slot 3.
		v.sortingLayerName = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_text(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TextBake v = (TextBake)o;

		if (v == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name text");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index text on a nil value");
			}
		}

		// Assigns through the text member, separate from the _text setter above.
		v.text = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_bakeStr(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TextBake v = (TextBake)o;

		if (v == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name bakeStr");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index bakeStr on a nil value");
			}
		}

		// Assigns bakeStr from the string in slot 3.
		v.bakeStr = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_size(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TextBake v = (TextBake)o;

		if (v == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name size");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index size on a nil value");
			}
		}

		// Applies the same truncation as set__size; for example, 20.9 becomes 20 before it is
		// assigned to size.
		v.size = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_shadow(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TextBake v = (TextBake)o;

		if (v == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name shadow");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index shadow on a nil value");
			}
		}

		// Assigns shadow from a Lua boolean in slot 3.
		v.shadow = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_fontStyle(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TextBake v = (TextBake)o;

		if (v == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name fontStyle");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index fontStyle on a nil value");
			}
		}

		// Applies the same FontStyle conversion as set__fontStyle, but stores into fontStyle.
		v.fontStyle = (UnityEngine.FontStyle)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.FontStyle));
		return 0;
	}

	/// <summary>
	/// CheckArgsCount counts the instance itself, so 1 means obj:RecalculateClipping() with no
	/// further arguments. GetUnityObjectSelf reads the TextBake from slot 1. Nothing is pushed, so
	/// the call returns 0.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int RecalculateClipping(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		TextBake obj = (TextBake)LuaScriptMgr.GetUnityObjectSelf(L, 1, "TextBake");
		obj.RecalculateClipping();
		return 0;
	}

	/// <summary>
	/// Expects exactly three stack values: the instance, a Rect in slot 2 and a bool in slot 3, as
	/// in obj:Cull(rect, true). Rect is a struct, so the object from GetNetObject is unboxed before
	/// the call.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Cull(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		TextBake obj = (TextBake)LuaScriptMgr.GetUnityObjectSelf(L, 1, "TextBake");
		UnityEngine.Rect arg0 = (UnityEngine.Rect)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.Rect));
		bool arg1 = LuaScriptMgr.GetBoolean(L, 3);
		obj.Cull(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// The two Rects in slots 2 and 3 are passed in that order to TextBake.RectContain. Its bool
	/// result is pushed, and 1 is returned.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int RectContain(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		TextBake obj = (TextBake)LuaScriptMgr.GetUnityObjectSelf(L, 1, "TextBake");
		UnityEngine.Rect arg0 = (UnityEngine.Rect)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.Rect));
		UnityEngine.Rect arg1 = (UnityEngine.Rect)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.Rect));
		bool o = obj.RectContain(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Has the same argument shape as Cull: the instance, a Rect in slot 2 and a bool in slot 3. It
	/// returns no values.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetClipRect(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		TextBake obj = (TextBake)LuaScriptMgr.GetUnityObjectSelf(L, 1, "TextBake");
		UnityEngine.Rect arg0 = (UnityEngine.Rect)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.Rect));
		bool arg1 = LuaScriptMgr.GetBoolean(L, 3);
		obj.SetClipRect(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// The RectTransform in slot 2 is fetched with GetUnityObject. The Rect result is a struct and
	/// is pushed with PushValue rather than Push, as is the result of GetRootRect.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetCanvasRect(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		TextBake obj = (TextBake)LuaScriptMgr.GetUnityObjectSelf(L, 1, "TextBake");
		UnityEngine.RectTransform arg0 = (UnityEngine.RectTransform)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.RectTransform));
		UnityEngine.Rect o = obj.GetCanvasRect(arg0);
		LuaScriptMgr.PushValue(L, o);
		return 1;
	}

	/// <summary>
	/// Takes three stack values: the instance, a RectTransform in slot 2 and a Transform in slot 3.
	/// They are passed in that order, and the resulting Rect is returned to Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetRootRect(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		TextBake obj = (TextBake)LuaScriptMgr.GetUnityObjectSelf(L, 1, "TextBake");
		UnityEngine.RectTransform arg0 = (UnityEngine.RectTransform)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.RectTransform));
		UnityEngine.Transform arg1 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Transform));
		UnityEngine.Rect o = obj.GetRootRect(arg0, arg1);
		LuaScriptMgr.PushValue(L, o);
		return 1;
	}

	/// <summary>
	/// Takes only the instance. It calls RebuldCull and leaves nothing on the stack.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int RebuldCull(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		TextBake obj = (TextBake)LuaScriptMgr.GetUnityObjectSelf(L, 1, "TextBake");
		obj.RebuldCull();
		return 0;
	}

	/// <summary>
	/// Both operands are fetched and converted with as, so any value that is not a
	/// UnityEngine.Object becomes null. The comparison uses UnityEngine.Object's == operator, which
	/// also treats a destroyed object as equal to null. For example, two references to one
	/// component give true. Two non-Unity operands both become null and also give true.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Lua_Eq(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Holds typeof(TextBake) once, so GetClassType can push it without a fresh lookup.
	/// </summary>
	static System.Type classType = typeof(TextBake);
}
