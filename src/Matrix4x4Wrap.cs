/*
 * Exposes the UnityEngine.Matrix4x4 struct to Lua with the same registration pattern, a method
 * table and a field table passed to LuaScriptMgr.RegisterLib, here with no base type. Because
 * Matrix4x4 is a value type, each instance accessor works on an unboxed copy of the value in slot
 * 1. Setters and the instance methods that take slot 1 as self call LuaScriptMgr.SetValueObject to
 * store the copy back into that slot; without it an assignment from Lua would be lost. Matrix
 * results go out through PushValue, while scalars, vectors and booleans go through Push. Static
 * factories read their arguments from slot 1 onward, since there is no instance.
 */
using System;
using LuaInterface;

public class Matrix4x4Wrap
{
	/// <summary>
	/// Type handed to Lua by GetClassType.
	/// </summary>
	static Type classType = typeof(UnityEngine.Matrix4x4);

	/// <summary>
	/// Registers sixteen element fields, three read-only properties and the instance and static
	/// methods under UnityEngine.Matrix4x4.
	/// </summary>
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("SetColumn", SetColumn),
			new LuaMethod("MultiplyPoint", MultiplyPoint),
			new LuaMethod("MultiplyPoint3x4", MultiplyPoint3x4),
			new LuaMethod("MultiplyVector", MultiplyVector),
			new LuaMethod("Scale", Scale),
			new LuaMethod("TRS", TRS),
			new LuaMethod("Ortho", Ortho),
			new LuaMethod("Perspective", Perspective),
			new LuaMethod("Equals", Equals),
			new LuaMethod("New", _CreateMatrix4x4),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Element names follow m<row><column>, and they are listed column by column: m00, m10,
		// m20, m30 form column 0. zero, identity and inverse have a null setter, so Lua can read
		// them but not assign them.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("m00", get_m00, set_m00),
			new LuaField("m10", get_m10, set_m10),
			new LuaField("m20", get_m20, set_m20),
			new LuaField("m30", get_m30, set_m30),
			new LuaField("m01", get_m01, set_m01),
			new LuaField("m11", get_m11, set_m11),
			new LuaField("m21", get_m21, set_m21),
			new LuaField("m31", get_m31, set_m31),
			new LuaField("m02", get_m02, set_m02),
			new LuaField("m12", get_m12, set_m12),
			new LuaField("m22", get_m22, set_m22),
			new LuaField("m32", get_m32, set_m32),
			new LuaField("m03", get_m03, set_m03),
			new LuaField("m13", get_m13, set_m13),
			new LuaField("m23", get_m23, set_m23),
			new LuaField("m33", get_m33, set_m33),
			new LuaField("zero", get_zero, null),
			new LuaField("identity", get_identity, null),
			new LuaField("inverse", get_inverse, null),
		};

		// The null base type means no inherited members are looked up for this struct.
		LuaScriptMgr.RegisterLib(L, "UnityEngine.Matrix4x4", typeof(UnityEngine.Matrix4x4), regs, fields, null);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateMatrix4x4(IntPtr L)
	{
		// Only the zero-argument form is supported; new Matrix4x4() is the struct default, with
		// all sixteen elements 0, not the identity.
		LuaScriptMgr.CheckArgsCount(L, 0);
		UnityEngine.Matrix4x4 obj = new UnityEngine.Matrix4x4();
		LuaScriptMgr.PushValue(L, obj);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m00(IntPtr L)
	{
		// Slot 1 holds the boxed matrix; nil gets the same two error messages as the Material
		// accessors.
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m00");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m00 on a nil value");
			}
		}

		// Unboxing copies the struct, which is harmless for a read.
		UnityEngine.Matrix4x4 obj = (UnityEngine.Matrix4x4)o;
		// Row 0, column 0: the x scale term in a pure scale matrix.
		LuaScriptMgr.Push(L, obj.m00);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m00(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m00");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m00 on a nil value");
			}
		}

		UnityEngine.Matrix4x4 obj = (UnityEngine.Matrix4x4)o;
		// obj is an unboxed copy, so this assignment alone changes nothing that Lua can see.
		obj.m00 = (float)LuaScriptMgr.GetNumber(L, 3);
		// Writes the modified copy back into slot 1; removing this call would make m.m00 = 5 from
		// Lua silently have no effect.
		LuaScriptMgr.SetValueObject(L, 1, obj);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m10(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m10");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m10 on a nil value");
			}
		}

		UnityEngine.Matrix4x4 obj = (UnityEngine.Matrix4x4)o;
		// Row 1, column 0.
		LuaScriptMgr.Push(L, obj.m10);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m10(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m10");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m10 on a nil value");
			}
		}

		UnityEngine.Matrix4x4 obj = (UnityEngine.Matrix4x4)o;
		// The value is narrowed to float; the copy is written back on the next line.
		obj.m10 = (float)LuaScriptMgr.GetNumber(L, 3);
		LuaScriptMgr.SetValueObject(L, 1, obj);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m20(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m20");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m20 on a nil value");
			}
		}

		UnityEngine.Matrix4x4 obj = (UnityEngine.Matrix4x4)o;
		// Row 2, column 0.
		LuaScriptMgr.Push(L, obj.m20);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m20(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m20");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m20 on a nil value");
			}
		}

		UnityEngine.Matrix4x4 obj = (UnityEngine.Matrix4x4)o;
		obj.m20 = (float)LuaScriptMgr.GetNumber(L, 3);
		// Stores the edited copy back, as every setter here must.
		LuaScriptMgr.SetValueObject(L, 1, obj);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m30(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m30");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m30 on a nil value");
			}
		}

		UnityEngine.Matrix4x4 obj = (UnityEngine.Matrix4x4)o;
		// Row 3, column 0: part of the bottom row, which is 0 in an affine matrix.
		LuaScriptMgr.Push(L, obj.m30);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m30(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m30");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m30 on a nil value");
			}
		}

		UnityEngine.Matrix4x4 obj = (UnityEngine.Matrix4x4)o;
		obj.m30 = (float)LuaScriptMgr.GetNumber(L, 3);
		// Same copy-edit-store sequence as set_m00.
		LuaScriptMgr.SetValueObject(L, 1, obj);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m01(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m01");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m01 on a nil value");
			}
		}

		UnityEngine.Matrix4x4 obj = (UnityEngine.Matrix4x4)o;
		// Row 0, column 1.
		LuaScriptMgr.Push(L, obj.m01);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m01(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m01");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m01 on a nil value");
			}
		}

		UnityEngine.Matrix4x4 obj = (UnityEngine.Matrix4x4)o;
		obj.m01 = (float)LuaScriptMgr.GetNumber(L, 3);
		// The store-back makes the edit visible in Lua.
		LuaScriptMgr.SetValueObject(L, 1, obj);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m11(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m11");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m11 on a nil value");
			}
		}

		UnityEngine.Matrix4x4 obj = (UnityEngine.Matrix4x4)o;
		// Row 1, column 1: the y scale term in a pure scale matrix.
		LuaScriptMgr.Push(L, obj.m11);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m11(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m11");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m11 on a nil value");
			}
		}

		UnityEngine.Matrix4x4 obj = (UnityEngine.Matrix4x4)o;
		obj.m11 = (float)LuaScriptMgr.GetNumber(L, 3);
		// Store-back of the edited copy.
		LuaScriptMgr.SetValueObject(L, 1, obj);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m21(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m21");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m21 on a nil value");
			}
		}

		UnityEngine.Matrix4x4 obj = (UnityEngine.Matrix4x4)o;
		// Row 2, column 1.
		LuaScriptMgr.Push(L, obj.m21);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m21(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m21");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m21 on a nil value");
			}
		}

		UnityEngine.Matrix4x4 obj = (UnityEngine.Matrix4x4)o;
		obj.m21 = (float)LuaScriptMgr.GetNumber(L, 3);
		// Store-back of the edited copy.
		LuaScriptMgr.SetValueObject(L, 1, obj);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m31(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m31");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m31 on a nil value");
			}
		}

		UnityEngine.Matrix4x4 obj = (UnityEngine.Matrix4x4)o;
		// Row 3, column 1, in the bottom row.
		LuaScriptMgr.Push(L, obj.m31);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m31(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m31");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m31 on a nil value");
			}
		}

		UnityEngine.Matrix4x4 obj = (UnityEngine.Matrix4x4)o;
		obj.m31 = (float)LuaScriptMgr.GetNumber(L, 3);
		// Store-back of the edited copy.
		LuaScriptMgr.SetValueObject(L, 1, obj);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m02(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m02");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m02 on a nil value");
			}
		}

		UnityEngine.Matrix4x4 obj = (UnityEngine.Matrix4x4)o;
		// Row 0, column 2.
		LuaScriptMgr.Push(L, obj.m02);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m02(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m02");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m02 on a nil value");
			}
		}

		UnityEngine.Matrix4x4 obj = (UnityEngine.Matrix4x4)o;
		obj.m02 = (float)LuaScriptMgr.GetNumber(L, 3);
		// Store-back of the edited copy.
		LuaScriptMgr.SetValueObject(L, 1, obj);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m12(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m12");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m12 on a nil value");
			}
		}

		UnityEngine.Matrix4x4 obj = (UnityEngine.Matrix4x4)o;
		// Row 1, column 2.
		LuaScriptMgr.Push(L, obj.m12);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m12(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m12");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m12 on a nil value");
			}
		}

		UnityEngine.Matrix4x4 obj = (UnityEngine.Matrix4x4)o;
		obj.m12 = (float)LuaScriptMgr.GetNumber(L, 3);
		// Store-back of the edited copy.
		LuaScriptMgr.SetValueObject(L, 1, obj);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m22(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m22");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m22 on a nil value");
			}
		}

		UnityEngine.Matrix4x4 obj = (UnityEngine.Matrix4x4)o;
		// Row 2, column 2: the z scale term in a pure scale matrix.
		LuaScriptMgr.Push(L, obj.m22);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m22(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m22");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m22 on a nil value");
			}
		}

		UnityEngine.Matrix4x4 obj = (UnityEngine.Matrix4x4)o;
		obj.m22 = (float)LuaScriptMgr.GetNumber(L, 3);
		// Store-back of the edited copy.
		LuaScriptMgr.SetValueObject(L, 1, obj);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m32(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m32");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m32 on a nil value");
			}
		}

		UnityEngine.Matrix4x4 obj = (UnityEngine.Matrix4x4)o;
		// Row 3, column 2, in the bottom row.
		LuaScriptMgr.Push(L, obj.m32);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m32(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m32");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m32 on a nil value");
			}
		}

		UnityEngine.Matrix4x4 obj = (UnityEngine.Matrix4x4)o;
		obj.m32 = (float)LuaScriptMgr.GetNumber(L, 3);
		// Store-back of the edited copy.
		LuaScriptMgr.SetValueObject(L, 1, obj);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m03(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m03");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m03 on a nil value");
			}
		}

		UnityEngine.Matrix4x4 obj = (UnityEngine.Matrix4x4)o;
		// Row 0, column 3: the x translation in a TRS matrix.
		LuaScriptMgr.Push(L, obj.m03);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m03(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m03");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m03 on a nil value");
			}
		}

		UnityEngine.Matrix4x4 obj = (UnityEngine.Matrix4x4)o;
		obj.m03 = (float)LuaScriptMgr.GetNumber(L, 3);
		// Editing column 3 moves the translation; the store-back publishes it.
		LuaScriptMgr.SetValueObject(L, 1, obj);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m13(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m13");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m13 on a nil value");
			}
		}

		UnityEngine.Matrix4x4 obj = (UnityEngine.Matrix4x4)o;
		// Row 1, column 3: the y translation in a TRS matrix.
		LuaScriptMgr.Push(L, obj.m13);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m13(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m13");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m13 on a nil value");
			}
		}

		UnityEngine.Matrix4x4 obj = (UnityEngine.Matrix4x4)o;
		obj.m13 = (float)LuaScriptMgr.GetNumber(L, 3);
		// Store-back of the edited copy.
		LuaScriptMgr.SetValueObject(L, 1, obj);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m23(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m23");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m23 on a nil value");
			}
		}

		UnityEngine.Matrix4x4 obj = (UnityEngine.Matrix4x4)o;
		// Row 2, column 3: the z translation in a TRS matrix.
		LuaScriptMgr.Push(L, obj.m23);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m23(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m23");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m23 on a nil value");
			}
		}

		UnityEngine.Matrix4x4 obj = (UnityEngine.Matrix4x4)o;
		obj.m23 = (float)LuaScriptMgr.GetNumber(L, 3);
		// Store-back of the edited copy.
		LuaScriptMgr.SetValueObject(L, 1, obj);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m33(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m33");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m33 on a nil value");
			}
		}

		UnityEngine.Matrix4x4 obj = (UnityEngine.Matrix4x4)o;
		// Row 3, column 3: 1 for an affine matrix.
		LuaScriptMgr.Push(L, obj.m33);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m33(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m33");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m33 on a nil value");
			}
		}

		UnityEngine.Matrix4x4 obj = (UnityEngine.Matrix4x4)o;
		obj.m33 = (float)LuaScriptMgr.GetNumber(L, 3);
		// Store-back of the edited copy.
		LuaScriptMgr.SetValueObject(L, 1, obj);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_zero(IntPtr L)
	{
		// Reads nothing from the stack, so it yields the all-zero matrix whatever value it is
		// accessed on.
		LuaScriptMgr.PushValue(L, UnityEngine.Matrix4x4.zero);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_identity(IntPtr L)
	{
		// Also ignores the stack: ones on the diagonal and zeros elsewhere.
		LuaScriptMgr.PushValue(L, UnityEngine.Matrix4x4.identity);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_inverse(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name inverse");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index inverse on a nil value");
			}
		}

		UnityEngine.Matrix4x4 obj = (UnityEngine.Matrix4x4)o;
		// Computed fresh on each read from the unboxed copy, so it reflects any element edits
		// already stored back to slot 1.
		LuaScriptMgr.PushValue(L, obj.inverse);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetColumn(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		// GetNetObjectSelf returns the boxed self, and the cast unboxes a copy for SetColumn to
		// edit.
		UnityEngine.Matrix4x4 obj = (UnityEngine.Matrix4x4)LuaScriptMgr.GetNetObjectSelf(L, 1, "Matrix4x4");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		UnityEngine.Vector4 arg1 = LuaScriptMgr.GetVector4(L, 3);
		// The column index comes from slot 2 as an int, for example 3 to set the translation
		// column.
		obj.SetColumn(arg0, arg1);
		// Without this store-back the new column would exist only in the local copy.
		LuaScriptMgr.SetValueObject(L, 1, obj);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MultiplyPoint(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// MultiplyPoint applies the full matrix and divides by w, so for a translation by (1,2,3)
		// the point (0,0,0) becomes (1,2,3).
		UnityEngine.Matrix4x4 obj = (UnityEngine.Matrix4x4)LuaScriptMgr.GetNetObjectSelf(L, 1, "Matrix4x4");
		UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
		UnityEngine.Vector3 o = obj.MultiplyPoint(arg0);
		// MultiplyPoint does not alter the matrix, so the value stored back equals the one read.
		LuaScriptMgr.SetValueObject(L, 1, obj);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MultiplyPoint3x4(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Matrix4x4 obj = (UnityEngine.Matrix4x4)LuaScriptMgr.GetNetObjectSelf(L, 1, "Matrix4x4");
		UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
		// MultiplyPoint3x4 ignores the bottom row and skips the divide, which gives the same
		// result as MultiplyPoint for affine matrices.
		UnityEngine.Vector3 o = obj.MultiplyPoint3x4(arg0);
		LuaScriptMgr.SetValueObject(L, 1, obj);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MultiplyVector(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Matrix4x4 obj = (UnityEngine.Matrix4x4)LuaScriptMgr.GetNetObjectSelf(L, 1, "Matrix4x4");
		UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
		// MultiplyVector ignores the translation column: with the same translation by (1,2,3),
		// (0,0,0) stays (0,0,0).
		UnityEngine.Vector3 o = obj.MultiplyVector(arg0);
		LuaScriptMgr.SetValueObject(L, 1, obj);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Scale(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Static factory, so the scale vector is in slot 1; Scale((2,3,4)) gives diagonal 2, 3, 4,
		// 1.
		UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 1);
		UnityEngine.Matrix4x4 o = UnityEngine.Matrix4x4.Scale(arg0);
		LuaScriptMgr.PushValue(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TRS(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		// Argument order is translation, rotation, scale, matching Matrix4x4.TRS.
		UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 1);
		UnityEngine.Quaternion arg1 = LuaScriptMgr.GetQuaternion(L, 2);
		UnityEngine.Vector3 arg2 = LuaScriptMgr.GetVector3(L, 3);
		UnityEngine.Matrix4x4 o = UnityEngine.Matrix4x4.TRS(arg0, arg1, arg2);
		LuaScriptMgr.PushValue(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Ortho(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 6);
		// Six numbers in Matrix4x4.Ortho order: left, right, bottom, top, near, far.
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 1);
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 2);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 3);
		float arg3 = (float)LuaScriptMgr.GetNumber(L, 4);
		float arg4 = (float)LuaScriptMgr.GetNumber(L, 5);
		float arg5 = (float)LuaScriptMgr.GetNumber(L, 6);
		UnityEngine.Matrix4x4 o = UnityEngine.Matrix4x4.Ortho(arg0, arg1, arg2, arg3, arg4, arg5);
		LuaScriptMgr.PushValue(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Perspective(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		// Four numbers in Matrix4x4.Perspective order: field of view, aspect, near, far.
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 1);
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 2);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 3);
		float arg3 = (float)LuaScriptMgr.GetNumber(L, 4);
		UnityEngine.Matrix4x4 o = UnityEngine.Matrix4x4.Perspective(arg0, arg1, arg2, arg3);
		LuaScriptMgr.PushValue(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Equals(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Calls Matrix4x4.Equals with slot 2 unboxed as a Matrix4x4; the __eq metamethod below
		// uses the == operator instead.
		UnityEngine.Matrix4x4 obj = (UnityEngine.Matrix4x4)LuaScriptMgr.GetNetObjectSelf(L, 1, "Matrix4x4");
		UnityEngine.Matrix4x4 arg0 = (UnityEngine.Matrix4x4)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.Matrix4x4));
		bool o = obj.Equals(arg0);
		LuaScriptMgr.SetValueObject(L, 1, obj);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Both operands are unboxed as Matrix4x4 and compared with the struct's == operator.
		UnityEngine.Matrix4x4 arg0 = (UnityEngine.Matrix4x4)LuaScriptMgr.GetNetObject(L, 1, typeof(UnityEngine.Matrix4x4));
		UnityEngine.Matrix4x4 arg1 = (UnityEngine.Matrix4x4)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.Matrix4x4));
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
