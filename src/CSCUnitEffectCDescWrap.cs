/*
 * Exposes the CSCUnitEffectCDesc class to Lua scripts through the LuaInterface binding layer.
 * Register hands LuaScriptMgr.RegisterLib two tables: one holds a constructor and a type query,
 * the other pairs each Lua-visible field name with a getter and a setter callback. Every callback
 * gets only the raw Lua state pointer, reads its arguments from the Lua stack by slot number and
 * returns how many results it pushed back. Getters push one value, setters push nothing, and "New"
 * pushes the new instance. Getters and setters share one guard: if stack slot 1 yields no object,
 * they raise a Lua error whose wording depends on whether that slot holds a table.
 */
using System;
using LuaInterface;

/// <summary>
/// Static-only bridge class. It keeps no per-call state, and each Lua call reaches one of these
/// callbacks with the target object and its arguments on the Lua stack.
/// </summary>
public class CSCUnitEffectCDescWrap
{
	/// <summary>
	/// Method table for the Lua library. "New" builds an instance and "GetClassType" returns the
	/// CLR Type. Both names become callable members of the registered table.
	/// </summary>
	static LuaMethod[] regs = new LuaMethod[] {
		new LuaMethod("New", _CreateCSCUnitEffectCDesc),
		new LuaMethod("GetClassType", GetClassType),
	};
	
	/// <summary>
	/// Each entry binds a Lua key to a getter and a setter. The key string must match the member
	/// name Lua code uses, and the callbacks must target the same CSC field, or reads and writes
	/// will hit different data.
	/// </summary>
	static LuaField[] fields = new LuaField[] {
		new LuaField("id", get_id, set_id),
		new LuaField("name", get_name, set_name),
		new LuaField("uefxclass", get_uefxclass, set_uefxclass),
		new LuaField("uefx_delay", get_uefx_delay, set_uefx_delay),
		new LuaField("uefx_duration", get_uefx_duration, set_uefx_duration),
		new LuaField("efx1", get_efx1, set_efx1),
		new LuaField("efx1_anchor", get_efx1_anchor, set_efx1_anchor),
		new LuaField("efx1_follow_anchor", get_efx1_follow_anchor, set_efx1_follow_anchor),
		new LuaField("death_reason", get_death_reason, set_death_reason),
		new LuaField("anim_name", get_anim_name, set_anim_name),
		new LuaField("efx1_inherit_rot", get_efx1_inherit_rot, set_efx1_inherit_rot),
		new LuaField("efx2", get_efx2, set_efx2),
		new LuaField("efx2_anchor", get_efx2_anchor, set_efx2_anchor),
		new LuaField("efx2_follow_anchor", get_efx2_follow_anchor, set_efx2_follow_anchor),
		new LuaField("efx2_inherit_rot", get_efx2_inherit_rot, set_efx2_inherit_rot),
		new LuaField("efx1_duration", get_efx1_duration, set_efx1_duration),
		new LuaField("efx2_duration", get_efx2_duration, set_efx2_duration),
		new LuaField("efx3", get_efx3, set_efx3),
		new LuaField("efx3_anchor", get_efx3_anchor, set_efx3_anchor),
		new LuaField("efx1_attach_value", get_efx1_attach_value, set_efx1_attach_value),
		new LuaField("efx2_attach_value", get_efx2_attach_value, set_efx2_attach_value),
		new LuaField("efx3_attach_value", get_efx3_attach_value, set_efx3_attach_value),
		new LuaField("is_influence_by_effect_quality", get_is_influence_by_effect_quality, set_is_influence_by_effect_quality),
	};
	
	/// <summary>
	/// Must run against a live Lua state before any script touches CSCUnitEffectCDesc, because
	/// scripts can only see the regs and fields tables once they are registered.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Registers under the global name "CSCUnitEffectCDesc" and passes typeof(object) as the
		// final type argument, next to the CLR type and the two callback tables.
		LuaScriptMgr.RegisterLib(L, "CSCUnitEffectCDesc", typeof(CSCUnitEffectCDesc), regs, fields, typeof(object));
	}

	/// <summary>
	/// The attribute marks the static method as a native callback target, which ahead-of-time
	/// compiled Mono builds require before a managed method can be handed to native Lua as a
	/// function pointer.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateCSCUnitEffectCDesc(IntPtr L)
	{
		// lua_gettop returns the number of values on the stack, which here is the number of
		// arguments passed to New.
		int count = LuaDLL.lua_gettop_32(L);

		// Only the no-argument form is supported. For example, CSCUnitEffectCDesc.New() gives
		// count 0 and builds an object, while New(5) gives count 1 and reaches the error below.
		if (count == 0)
		{
			var obj = new CSCUnitEffectCDesc();
			// Pushes the new instance as a Lua userdata-backed object, so Lua code can index its
			// fields through the getters and setters registered above.
			LuaScriptMgr.PushObject(L, obj);
			// One result, the new object, is left on the stack for the Lua caller.
			return 1;
		}
		
		// Reached whenever any argument is supplied. The message names the Lua-facing method so
		// the script author can find the call site.
		LuaDLL.luaL_error(L, "invalid arguments to method: CSCUnitEffectCDesc.New");
		return 0;
	}
	
	/// <summary>
	/// Lets Lua code get the System.Type for CSCUnitEffectCDesc, for example to pass to other bound
	/// APIs that take a type.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// classType is a static field initialised from typeof, so its value is set before this
		// callback can run and every call pushes the same Type object.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
	
	/// <summary>
	/// Getter pattern used by every get_ callback: slot 1 holds the object being indexed, the field
	/// value is pushed, and 1 is returned as the result count.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_id(IntPtr L)
	{
		// Looks up the managed object that the Lua value in slot 1 refers to.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		// The cast passes a null reference through unchanged, but a non-null object of another
		// type throws InvalidCastException here, before the null check runs.
		CSCUnitEffectCDesc obj = (CSCUnitEffectCDesc)o;
		
		// Only a null lookup result reaches this branch. lua_type then reports what actually sits
		// in slot 1, so the message can tell a plain table apart from nil or another value.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);
			// A table in slot 1 means the script indexed a Lua table that has no such member.
			// Anything else, nil included, gets the "index on a nil value" wording.
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name id");
			else
				LuaDLL.luaL_error(L, "attempt to index id on a nil value");
		}
		
		// id is stored as Int32 and is pushed as a Lua number.
		LuaScriptMgr.Push(L, obj.id);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_name(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitEffectCDesc obj = (CSCUnitEffectCDesc)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name name");
			else
				LuaDLL.luaL_error(L, "attempt to index name on a nil value");
		}
		
		// name is a string field, and its value is pushed as a Lua string.
		LuaScriptMgr.Push(L, obj.name);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_uefxclass(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitEffectCDesc obj = (CSCUnitEffectCDesc)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name uefxclass");
			else
				LuaDLL.luaL_error(L, "attempt to index uefxclass on a nil value");
		}
		
		// uefxclass is also a string field, the same kind the setter fills through GetString.
		LuaScriptMgr.Push(L, obj.uefxclass);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_uefx_delay(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitEffectCDesc obj = (CSCUnitEffectCDesc)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name uefx_delay");
			else
				LuaDLL.luaL_error(L, "attempt to index uefx_delay on a nil value");
		}
		
		// uefx_delay is a Single. The widening to a Lua number keeps its value exactly, so a
		// stored 0.25f reads back in Lua as 0.25.
		LuaScriptMgr.Push(L, obj.uefx_delay);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_uefx_duration(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitEffectCDesc obj = (CSCUnitEffectCDesc)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name uefx_duration");
			else
				LuaDLL.luaL_error(L, "attempt to index uefx_duration on a nil value");
		}
		
		// uefx_duration is a Single like uefx_delay, so its setter narrows the value on the way in
		// and this getter widens it on the way out.
		LuaScriptMgr.Push(L, obj.uefx_duration);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_efx1(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitEffectCDesc obj = (CSCUnitEffectCDesc)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name efx1");
			else
				LuaDLL.luaL_error(L, "attempt to index efx1 on a nil value");
		}
		
		// efx1 is a string field, paired with efx1_anchor and efx1_attach_value in the same group
		// of efx1 settings.
		LuaScriptMgr.Push(L, obj.efx1);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_efx1_anchor(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitEffectCDesc obj = (CSCUnitEffectCDesc)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name efx1_anchor");
			else
				LuaDLL.luaL_error(L, "attempt to index efx1_anchor on a nil value");
		}
		
		LuaScriptMgr.Push(L, obj.efx1_anchor);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_efx1_follow_anchor(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitEffectCDesc obj = (CSCUnitEffectCDesc)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name efx1_follow_anchor");
			else
				LuaDLL.luaL_error(L, "attempt to index efx1_follow_anchor on a nil value");
		}
		
		// efx1_follow_anchor holds an Int32, so Lua always reads back a whole number even if a
		// fractional value was assigned.
		LuaScriptMgr.Push(L, obj.efx1_follow_anchor);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_death_reason(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitEffectCDesc obj = (CSCUnitEffectCDesc)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name death_reason");
			else
				LuaDLL.luaL_error(L, "attempt to index death_reason on a nil value");
		}
		
		// death_reason is an Int32 field. Its value reaches Lua as a whole number.
		LuaScriptMgr.Push(L, obj.death_reason);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_anim_name(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitEffectCDesc obj = (CSCUnitEffectCDesc)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name anim_name");
			else
				LuaDLL.luaL_error(L, "attempt to index anim_name on a nil value");
		}
		
		LuaScriptMgr.Push(L, obj.anim_name);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_efx1_inherit_rot(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitEffectCDesc obj = (CSCUnitEffectCDesc)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name efx1_inherit_rot");
			else
				LuaDLL.luaL_error(L, "attempt to index efx1_inherit_rot on a nil value");
		}
		
		// efx1_inherit_rot is stored as Int32, not bool, so Lua sees a number here, never true or
		// false.
		LuaScriptMgr.Push(L, obj.efx1_inherit_rot);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_efx2(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitEffectCDesc obj = (CSCUnitEffectCDesc)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name efx2");
			else
				LuaDLL.luaL_error(L, "attempt to index efx2 on a nil value");
		}
		
		LuaScriptMgr.Push(L, obj.efx2);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_efx2_anchor(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitEffectCDesc obj = (CSCUnitEffectCDesc)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name efx2_anchor");
			else
				LuaDLL.luaL_error(L, "attempt to index efx2_anchor on a nil value");
		}
		
		LuaScriptMgr.Push(L, obj.efx2_anchor);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_efx2_follow_anchor(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitEffectCDesc obj = (CSCUnitEffectCDesc)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name efx2_follow_anchor");
			else
				LuaDLL.luaL_error(L, "attempt to index efx2_follow_anchor on a nil value");
		}
		
		LuaScriptMgr.Push(L, obj.efx2_follow_anchor);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_efx2_inherit_rot(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitEffectCDesc obj = (CSCUnitEffectCDesc)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name efx2_inherit_rot");
			else
				LuaDLL.luaL_error(L, "attempt to index efx2_inherit_rot on a nil value");
		}
		
		// efx2_inherit_rot is also an Int32 and follows the same numeric convention as
		// efx1_inherit_rot.
		LuaScriptMgr.Push(L, obj.efx2_inherit_rot);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_efx1_duration(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitEffectCDesc obj = (CSCUnitEffectCDesc)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name efx1_duration");
			else
				LuaDLL.luaL_error(L, "attempt to index efx1_duration on a nil value");
		}
		
		// efx1_duration is a Single, independent of uefx_duration, and gets its own float
		// conversion in set_efx1_duration.
		LuaScriptMgr.Push(L, obj.efx1_duration);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_efx2_duration(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitEffectCDesc obj = (CSCUnitEffectCDesc)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name efx2_duration");
			else
				LuaDLL.luaL_error(L, "attempt to index efx2_duration on a nil value");
		}
		
		LuaScriptMgr.Push(L, obj.efx2_duration);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_efx3(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitEffectCDesc obj = (CSCUnitEffectCDesc)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name efx3");
			else
				LuaDLL.luaL_error(L, "attempt to index efx3 on a nil value");
		}
		
		// efx3 is a string field, written through GetString in set_efx3.
		LuaScriptMgr.Push(L, obj.efx3);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_efx3_anchor(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitEffectCDesc obj = (CSCUnitEffectCDesc)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name efx3_anchor");
			else
				LuaDLL.luaL_error(L, "attempt to index efx3_anchor on a nil value");
		}
		
		LuaScriptMgr.Push(L, obj.efx3_anchor);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_efx1_attach_value(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitEffectCDesc obj = (CSCUnitEffectCDesc)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name efx1_attach_value");
			else
				LuaDLL.luaL_error(L, "attempt to index efx1_attach_value on a nil value");
		}
		
		LuaScriptMgr.Push(L, obj.efx1_attach_value);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_efx2_attach_value(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitEffectCDesc obj = (CSCUnitEffectCDesc)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name efx2_attach_value");
			else
				LuaDLL.luaL_error(L, "attempt to index efx2_attach_value on a nil value");
		}
		
		LuaScriptMgr.Push(L, obj.efx2_attach_value);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_efx3_attach_value(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitEffectCDesc obj = (CSCUnitEffectCDesc)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name efx3_attach_value");
			else
				LuaDLL.luaL_error(L, "attempt to index efx3_attach_value on a nil value");
		}
		
		// efx3_attach_value is a string, like the efx1 and efx2 attach values, not a number.
		LuaScriptMgr.Push(L, obj.efx3_attach_value);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_is_influence_by_effect_quality(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitEffectCDesc obj = (CSCUnitEffectCDesc)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name is_influence_by_effect_quality");
			else
				LuaDLL.luaL_error(L, "attempt to index is_influence_by_effect_quality on a nil value");
		}
		
		// is_influence_by_effect_quality is an Int32, so Lua reads back a number, not a boolean.
		LuaScriptMgr.Push(L, obj.is_influence_by_effect_quality);
		return 1;
	}

	/// <summary>
	/// Setter pattern used by every set_ callback: slot 1 holds the target object and slot 3 holds
	/// the assigned value. This method does not read slot 2, and it returns 0 because it pushes
	/// nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_id(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitEffectCDesc obj = (CSCUnitEffectCDesc)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name id");
			else
				LuaDLL.luaL_error(L, "attempt to index id on a nil value");
		}
		
		// The cast from double to Int32 truncates toward zero. Assigning 3.9 stores 3, and
		// assigning -2.7 stores -2.
		obj.id = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_name(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitEffectCDesc obj = (CSCUnitEffectCDesc)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name name");
			else
				LuaDLL.luaL_error(L, "attempt to index name on a nil value");
		}
		
		// GetString reads the value in slot 3 and stores it in the string field.
		obj.name = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_uefxclass(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitEffectCDesc obj = (CSCUnitEffectCDesc)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name uefxclass");
			else
				LuaDLL.luaL_error(L, "attempt to index uefxclass on a nil value");
		}
		
		// uefxclass is written the same way as name, straight from slot 3 as a string.
		obj.uefxclass = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_uefx_delay(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitEffectCDesc obj = (CSCUnitEffectCDesc)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name uefx_delay");
			else
				LuaDLL.luaL_error(L, "attempt to index uefx_delay on a nil value");
		}
		
		// The cast from double to Single rounds to the nearest float. Assigning 0.1 stores a float
		// of about 0.1000000015, which is what uefx_delay later reads back as.
		obj.uefx_delay = (System.Single)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_uefx_duration(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitEffectCDesc obj = (CSCUnitEffectCDesc)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name uefx_duration");
			else
				LuaDLL.luaL_error(L, "attempt to index uefx_duration on a nil value");
		}
		
		// The same narrowing applies here: a whole-number duration such as 2 round-trips exactly,
		// but most decimal fractions gain float rounding error.
		obj.uefx_duration = (System.Single)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_efx1(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitEffectCDesc obj = (CSCUnitEffectCDesc)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name efx1");
			else
				LuaDLL.luaL_error(L, "attempt to index efx1 on a nil value");
		}
		
		// efx1 is a string field and gets no conversion beyond GetString.
		obj.efx1 = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_efx1_anchor(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitEffectCDesc obj = (CSCUnitEffectCDesc)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name efx1_anchor");
			else
				LuaDLL.luaL_error(L, "attempt to index efx1_anchor on a nil value");
		}
		
		obj.efx1_anchor = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_efx1_follow_anchor(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitEffectCDesc obj = (CSCUnitEffectCDesc)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name efx1_follow_anchor");
			else
				LuaDLL.luaL_error(L, "attempt to index efx1_follow_anchor on a nil value");
		}
		
		// The integer cast truncates, so assigning 1.5 to efx1_follow_anchor stores 1.
		obj.efx1_follow_anchor = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_death_reason(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitEffectCDesc obj = (CSCUnitEffectCDesc)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name death_reason");
			else
				LuaDLL.luaL_error(L, "attempt to index death_reason on a nil value");
		}
		
		// death_reason takes the truncated integer part of the assigned number. For example, 4.99
		// becomes 4.
		obj.death_reason = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_anim_name(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitEffectCDesc obj = (CSCUnitEffectCDesc)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name anim_name");
			else
				LuaDLL.luaL_error(L, "attempt to index anim_name on a nil value");
		}
		
		// anim_name takes a string from slot 3 through GetString, the same as the other string
		// setters.
		obj.anim_name = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_efx1_inherit_rot(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitEffectCDesc obj = (CSCUnitEffectCDesc)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name efx1_inherit_rot");
			else
				LuaDLL.luaL_error(L, "attempt to index efx1_inherit_rot on a nil value");
		}
		
		// Lua true or false is not a number here, because the value passes through GetNumber and
		// an Int32 cast. Scripts should assign 0 or 1 instead.
		obj.efx1_inherit_rot = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_efx2(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitEffectCDesc obj = (CSCUnitEffectCDesc)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name efx2");
			else
				LuaDLL.luaL_error(L, "attempt to index efx2 on a nil value");
		}
		
		obj.efx2 = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_efx2_anchor(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitEffectCDesc obj = (CSCUnitEffectCDesc)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name efx2_anchor");
			else
				LuaDLL.luaL_error(L, "attempt to index efx2_anchor on a nil value");
		}
		
		// efx2_anchor is a string, unlike efx2_follow_anchor, which is written as an Int32 in the
		// next setter.
		obj.efx2_anchor = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_efx2_follow_anchor(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitEffectCDesc obj = (CSCUnitEffectCDesc)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name efx2_follow_anchor");
			else
				LuaDLL.luaL_error(L, "attempt to index efx2_follow_anchor on a nil value");
		}
		
		// The Int32 cast truncates. Assigning 2.0 or 2.8 both store 2.
		obj.efx2_follow_anchor = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_efx2_inherit_rot(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitEffectCDesc obj = (CSCUnitEffectCDesc)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name efx2_inherit_rot");
			else
				LuaDLL.luaL_error(L, "attempt to index efx2_inherit_rot on a nil value");
		}
		
		// efx2_inherit_rot follows the numeric convention of efx1_inherit_rot: the assigned number
		// is truncated to an Int32.
		obj.efx2_inherit_rot = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_efx1_duration(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitEffectCDesc obj = (CSCUnitEffectCDesc)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name efx1_duration");
			else
				LuaDLL.luaL_error(L, "attempt to index efx1_duration on a nil value");
		}
		
		// The value is narrowed to a Single, so 1.25 is stored exactly while 0.3 is stored as the
		// nearest float.
		obj.efx1_duration = (System.Single)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_efx2_duration(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitEffectCDesc obj = (CSCUnitEffectCDesc)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name efx2_duration");
			else
				LuaDLL.luaL_error(L, "attempt to index efx2_duration on a nil value");
		}
		
		// efx2_duration is a Single, set separately from efx1_duration and uefx_duration.
		obj.efx2_duration = (System.Single)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_efx3(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitEffectCDesc obj = (CSCUnitEffectCDesc)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name efx3");
			else
				LuaDLL.luaL_error(L, "attempt to index efx3 on a nil value");
		}
		
		// efx3 is written from slot 3 as a string.
		obj.efx3 = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_efx3_anchor(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitEffectCDesc obj = (CSCUnitEffectCDesc)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name efx3_anchor");
			else
				LuaDLL.luaL_error(L, "attempt to index efx3_anchor on a nil value");
		}
		
		obj.efx3_anchor = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_efx1_attach_value(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitEffectCDesc obj = (CSCUnitEffectCDesc)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name efx1_attach_value");
			else
				LuaDLL.luaL_error(L, "attempt to index efx1_attach_value on a nil value");
		}
		
		// The attach values are strings, so a numeric Lua value must be converted by GetString if
		// a script passes one. The stored field stays a string.
		obj.efx1_attach_value = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_efx2_attach_value(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitEffectCDesc obj = (CSCUnitEffectCDesc)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name efx2_attach_value");
			else
				LuaDLL.luaL_error(L, "attempt to index efx2_attach_value on a nil value");
		}
		
		obj.efx2_attach_value = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_efx3_attach_value(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitEffectCDesc obj = (CSCUnitEffectCDesc)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name efx3_attach_value");
			else
				LuaDLL.luaL_error(L, "attempt to index efx3_attach_value on a nil value");
		}
		
		// efx3_attach_value follows the same string path as the efx1 and efx2 attach values.
		obj.efx3_attach_value = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_is_influence_by_effect_quality(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitEffectCDesc obj = (CSCUnitEffectCDesc)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name is_influence_by_effect_quality");
			else
				LuaDLL.luaL_error(L, "attempt to index is_influence_by_effect_quality on a nil value");
		}
		
		// The number is truncated to an Int32. For example, assigning 1 stores 1, and assigning
		// 0.9 stores 0.
		obj.is_influence_by_effect_quality = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
	
	/// <summary>
	/// GetClassType pushes this shared Type instance.
	/// </summary>
	static Type classType = typeof(CSCUnitEffectCDesc);
}
