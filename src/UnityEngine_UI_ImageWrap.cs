/*
 * Binds UnityEngine.UI.Image for Lua, with MaskableGraphic named as the base type. Register lists
 * three methods and twelve properties. sprite, overrideSprite, type and fillAmount have setters,
 * while mainTexture and the layout sizing values are read-only. Every property callback resolves
 * the Image in stack slot 1 and raises a Lua error if none is found, then either pushes one value
 * or reads a new one from slot 3. The method callbacks forward to the Image and push nothing back,
 * and "New" always raises an error.
 */
using System;
using LuaInterface;

public class UnityEngine_UI_ImageWrap
{
	static Type classType = typeof(UnityEngine.UI.Image);

	public static void Register(IntPtr L)
	{
		// SetNativeSize and the two CalculateLayoutInput calls are the only instance methods bound
		// here; New, GetClassType and __eq complete the table.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("SetNativeSize", SetNativeSize),
			new LuaMethod("CalculateLayoutInputHorizontal", CalculateLayoutInputHorizontal),
			new LuaMethod("CalculateLayoutInputVertical", CalculateLayoutInputVertical),
			new LuaMethod("New", _CreateImage),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// An entry whose setter is null has no set function here. Assigning mainTexture or any of
		// the layout values from Lua therefore has no binding in this table.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("sprite", get_sprite, set_sprite),
			new LuaField("overrideSprite", get_overrideSprite, set_overrideSprite),
			new LuaField("type", get_type, set_type),
			new LuaField("fillAmount", get_fillAmount, set_fillAmount),
			new LuaField("mainTexture", get_mainTexture, null),
			new LuaField("minWidth", get_minWidth, null),
			new LuaField("preferredWidth", get_preferredWidth, null),
			new LuaField("flexibleWidth", get_flexibleWidth, null),
			new LuaField("minHeight", get_minHeight, null),
			new LuaField("preferredHeight", get_preferredHeight, null),
			new LuaField("flexibleHeight", get_flexibleHeight, null),
			new LuaField("layoutPriority", get_layoutPriority, null),
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.Image", typeof(UnityEngine.UI.Image), regs, fields, typeof(UnityEngine.UI.MaskableGraphic));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateImage(IntPtr L)
	{
		// Raises a Lua error with this message, so Image cannot be created from Lua through New.
		LuaDLL.luaL_error(L, "Image class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Returns the cached Type from classType as the only result.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_sprite(IntPtr L)
	{
		// Slot 1 holds the Image being indexed; a null result from GetLuaObject leads to the error
		// branch below.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.Image obj = (UnityEngine.UI.Image)o;

		// A table in slot 1 gives "unknown member name"; any other value, nil included, gives the
		// "attempt to index ... on a nil value" message. For example, reading sprite from a Lua
		// table that is not bound to an Image takes the first branch.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name sprite");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index sprite on a nil value");
			}
		}

		// Pushes the Sprite; the only result matches the return of 1.
		LuaScriptMgr.Push(L, obj.sprite);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_sprite(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.Image obj = (UnityEngine.UI.Image)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name sprite");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index sprite on a nil value");
			}
		}

		// GetUnityObject reads slot 3 and is given the Sprite type, and the result is cast to
		// Sprite before assignment; slot 2 is not read.
		obj.sprite = (UnityEngine.Sprite)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Sprite));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_overrideSprite(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.Image obj = (UnityEngine.UI.Image)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name overrideSprite");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index overrideSprite on a nil value");
			}
		}

		// Pushes overrideSprite, which this wrap keeps separate from sprite with its own getter
		// and setter.
		LuaScriptMgr.Push(L, obj.overrideSprite);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_overrideSprite(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.Image obj = (UnityEngine.UI.Image)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name overrideSprite");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index overrideSprite on a nil value");
			}
		}

		// Uses the same slot 3 and Sprite type handling as set_sprite, but assigns overrideSprite.
		obj.overrideSprite = (UnityEngine.Sprite)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Sprite));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_type(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.Image obj = (UnityEngine.UI.Image)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name type");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index type on a nil value");
			}
		}

		// Pushes the Image.Type enum value through Push as one result.
		LuaScriptMgr.Push(L, obj.type);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_type(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.Image obj = (UnityEngine.UI.Image)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name type");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index type on a nil value");
			}
		}

		// The enum is read from slot 3 through GetNetObject with the Image.Type type and then
		// cast. A Lua number is not read here directly, unlike the numeric setters.
		obj.type = (UnityEngine.UI.Image.Type)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.UI.Image.Type));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_fillAmount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.Image obj = (UnityEngine.UI.Image)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name fillAmount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index fillAmount on a nil value");
			}
		}

		// Pushes fillAmount as a single number.
		LuaScriptMgr.Push(L, obj.fillAmount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_fillAmount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.Image obj = (UnityEngine.UI.Image)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name fillAmount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index fillAmount on a nil value");
			}
		}

		// The value in slot 3 is narrowed to float before assignment; Unity's fillAmount setter
		// clamps to the 0 to 1 range, so 1.5 is stored as 1.
		obj.fillAmount = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mainTexture(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.Image obj = (UnityEngine.UI.Image)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mainTexture");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mainTexture on a nil value");
			}
		}

		// mainTexture has only this getter; the value comes from the Image and is pushed as one
		// result.
		LuaScriptMgr.Push(L, obj.mainTexture);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_minWidth(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.Image obj = (UnityEngine.UI.Image)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name minWidth");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index minWidth on a nil value");
			}
		}

		// minWidth and the other layout values below are read-only here. Each one uses the same
		// slot 1 lookup and error split, then pushes the Image's current value.
		LuaScriptMgr.Push(L, obj.minWidth);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_preferredWidth(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.Image obj = (UnityEngine.UI.Image)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name preferredWidth");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index preferredWidth on a nil value");
			}
		}

		// Pushes preferredWidth as the only result.
		LuaScriptMgr.Push(L, obj.preferredWidth);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_flexibleWidth(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.Image obj = (UnityEngine.UI.Image)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name flexibleWidth");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index flexibleWidth on a nil value");
			}
		}

		// Pushes flexibleWidth; there is no matching setter in the field list.
		LuaScriptMgr.Push(L, obj.flexibleWidth);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_minHeight(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.Image obj = (UnityEngine.UI.Image)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name minHeight");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index minHeight on a nil value");
			}
		}

		// Pushes minHeight from the Image.
		LuaScriptMgr.Push(L, obj.minHeight);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_preferredHeight(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.Image obj = (UnityEngine.UI.Image)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name preferredHeight");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index preferredHeight on a nil value");
			}
		}

		// Pushes preferredHeight as one number.
		LuaScriptMgr.Push(L, obj.preferredHeight);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_flexibleHeight(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.Image obj = (UnityEngine.UI.Image)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name flexibleHeight");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index flexibleHeight on a nil value");
			}
		}

		// Pushes flexibleHeight as one number.
		LuaScriptMgr.Push(L, obj.flexibleHeight);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_layoutPriority(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.Image obj = (UnityEngine.UI.Image)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name layoutPriority");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index layoutPriority on a nil value");
			}
		}

		// layoutPriority is an integer and is pushed as the only result.
		LuaScriptMgr.Push(L, obj.layoutPriority);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetNativeSize(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The receiver comes from slot 1 through GetUnityObjectSelf with the class name "Image";
		// no other argument is read.
		UnityEngine.UI.Image obj = (UnityEngine.UI.Image)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Image");
		// SetNativeSize changes the Image itself and returns nothing, so the callback pushes
		// nothing and returns 0.
		obj.SetNativeSize();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CalculateLayoutInputHorizontal(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.UI.Image obj = (UnityEngine.UI.Image)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Image");
		// Forwards the horizontal layout input pass; the Lua caller gets no value back.
		obj.CalculateLayoutInputHorizontal();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CalculateLayoutInputVertical(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.UI.Image obj = (UnityEngine.UI.Image)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Image");
		// Forwards the vertical layout input pass, again with no result pushed.
		obj.CalculateLayoutInputVertical();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		// Exactly two operands are expected, which fits the __eq metamethod name it is registered
		// under.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Values that are not UnityEngine.Object are null after the as cast, so Unity's == treats
		// any two of them as equal.
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
