/*
 * Exposes the CSGameObjMgr.AddUnitParam type to Lua scripts as a library named
 * "WELRODEX.CSGameObjMgr.AddUnitParam", with a constructor, a type query and 27 fields that Lua
 * can both read and write. Register passes the method table and the field table to
 * LuaScriptMgr.RegisterLib. After that, each Lua read or write of a field runs the matching get_
 * or set_ callback. Every callback looks for the wrapped object at stack index 1 and raises a Lua
 * error when there is none; otherwise it reads or writes exactly one field. Setters take the new
 * value from index 3, change a local copy made by the cast, and store that copy back at index 1,
 * so the Lua-side value sees the change. Register must run on a Lua state before scripts there can
 * call New or touch any field.
 */
using System;
using WELRODEX;
using LuaInterface;

/// <summary>
/// Holds only static callbacks and the cached classType, with no per-state data, so the same
/// callbacks serve every Lua state that arrives as L.
/// </summary>
public class WELRODEX_CSGameObjMgr_AddUnitParamWrap
{
	/// <summary>
	/// Builds two tables keyed by the names Lua code uses. reg maps "New" and "GetClassType" to
	/// static callbacks, and fields pairs each field name with one getter and one setter. A new
	/// AddUnitParam field is only visible to Lua if it gets a LuaField entry here plus its own get_
	/// and set_ methods below.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// These entries are called as functions on the library table, so AddUnitParam.New() in Lua
		// runs _CreateWELRODEX_CSGameObjMgr_AddUnitParam and AddUnitParam.GetClassType() runs
		// GetClassType.
		LuaMethod[] reg = new LuaMethod[]
		{
			new LuaMethod("New", new LuaCSFunction(WELRODEX_CSGameObjMgr_AddUnitParamWrap._CreateWELRODEX_CSGameObjMgr_AddUnitParam)),
			new LuaMethod("GetClassType", new LuaCSFunction(WELRODEX_CSGameObjMgr_AddUnitParamWrap.GetClassType))
		};
		// Each string is the exact key scripts use. The first callback answers reads such as
		// p.level and the second answers writes such as p.level = 5. A misspelled name here makes
		// the field unreachable under the intended key.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("netID", new LuaCSFunction(WELRODEX_CSGameObjMgr_AddUnitParamWrap.get_netID), new LuaCSFunction(WELRODEX_CSGameObjMgr_AddUnitParamWrap.set_netID)),
			new LuaField("teamIdx", new LuaCSFunction(WELRODEX_CSGameObjMgr_AddUnitParamWrap.get_teamIdx), new LuaCSFunction(WELRODEX_CSGameObjMgr_AddUnitParamWrap.set_teamIdx)),
			new LuaField("posX", new LuaCSFunction(WELRODEX_CSGameObjMgr_AddUnitParamWrap.get_posX), new LuaCSFunction(WELRODEX_CSGameObjMgr_AddUnitParamWrap.set_posX)),
			new LuaField("posY", new LuaCSFunction(WELRODEX_CSGameObjMgr_AddUnitParamWrap.get_posY), new LuaCSFunction(WELRODEX_CSGameObjMgr_AddUnitParamWrap.set_posY)),
			new LuaField("posZ", new LuaCSFunction(WELRODEX_CSGameObjMgr_AddUnitParamWrap.get_posZ), new LuaCSFunction(WELRODEX_CSGameObjMgr_AddUnitParamWrap.set_posZ)),
			new LuaField("speed", new LuaCSFunction(WELRODEX_CSGameObjMgr_AddUnitParamWrap.get_speed), new LuaCSFunction(WELRODEX_CSGameObjMgr_AddUnitParamWrap.set_speed)),
			new LuaField("radius", new LuaCSFunction(WELRODEX_CSGameObjMgr_AddUnitParamWrap.get_radius), new LuaCSFunction(WELRODEX_CSGameObjMgr_AddUnitParamWrap.set_radius)),
			new LuaField("blockRadius", new LuaCSFunction(WELRODEX_CSGameObjMgr_AddUnitParamWrap.get_blockRadius), new LuaCSFunction(WELRODEX_CSGameObjMgr_AddUnitParamWrap.set_blockRadius)),
			new LuaField("skillRange", new LuaCSFunction(WELRODEX_CSGameObjMgr_AddUnitParamWrap.get_skillRange), new LuaCSFunction(WELRODEX_CSGameObjMgr_AddUnitParamWrap.set_skillRange)),
			new LuaField("visionRange", new LuaCSFunction(WELRODEX_CSGameObjMgr_AddUnitParamWrap.get_visionRange), new LuaCSFunction(WELRODEX_CSGameObjMgr_AddUnitParamWrap.set_visionRange)),
			new LuaField("isBuilding", new LuaCSFunction(WELRODEX_CSGameObjMgr_AddUnitParamWrap.get_isBuilding), new LuaCSFunction(WELRODEX_CSGameObjMgr_AddUnitParamWrap.set_isBuilding)),
			new LuaField("isNPC", new LuaCSFunction(WELRODEX_CSGameObjMgr_AddUnitParamWrap.get_isNPC), new LuaCSFunction(WELRODEX_CSGameObjMgr_AddUnitParamWrap.set_isNPC)),
			new LuaField("blockType", new LuaCSFunction(WELRODEX_CSGameObjMgr_AddUnitParamWrap.get_blockType), new LuaCSFunction(WELRODEX_CSGameObjMgr_AddUnitParamWrap.set_blockType)),
			new LuaField("targetFilter", new LuaCSFunction(WELRODEX_CSGameObjMgr_AddUnitParamWrap.get_targetFilter), new LuaCSFunction(WELRODEX_CSGameObjMgr_AddUnitParamWrap.set_targetFilter)),
			new LuaField("isFightUnit", new LuaCSFunction(WELRODEX_CSGameObjMgr_AddUnitParamWrap.get_isFightUnit), new LuaCSFunction(WELRODEX_CSGameObjMgr_AddUnitParamWrap.set_isFightUnit)),
			new LuaField("unitType", new LuaCSFunction(WELRODEX_CSGameObjMgr_AddUnitParamWrap.get_unitType), new LuaCSFunction(WELRODEX_CSGameObjMgr_AddUnitParamWrap.set_unitType)),
			new LuaField("updateCollideFilter", new LuaCSFunction(WELRODEX_CSGameObjMgr_AddUnitParamWrap.get_updateCollideFilter), new LuaCSFunction(WELRODEX_CSGameObjMgr_AddUnitParamWrap.set_updateCollideFilter)),
			new LuaField("followSaveDis", new LuaCSFunction(WELRODEX_CSGameObjMgr_AddUnitParamWrap.get_followSaveDis), new LuaCSFunction(WELRODEX_CSGameObjMgr_AddUnitParamWrap.set_followSaveDis)),
			new LuaField("resID", new LuaCSFunction(WELRODEX_CSGameObjMgr_AddUnitParamWrap.get_resID), new LuaCSFunction(WELRODEX_CSGameObjMgr_AddUnitParamWrap.set_resID)),
			new LuaField("targetTeamFilter", new LuaCSFunction(WELRODEX_CSGameObjMgr_AddUnitParamWrap.get_targetTeamFilter), new LuaCSFunction(WELRODEX_CSGameObjMgr_AddUnitParamWrap.set_targetTeamFilter)),
			new LuaField("level", new LuaCSFunction(WELRODEX_CSGameObjMgr_AddUnitParamWrap.get_level), new LuaCSFunction(WELRODEX_CSGameObjMgr_AddUnitParamWrap.set_level)),
			new LuaField("playerIdx", new LuaCSFunction(WELRODEX_CSGameObjMgr_AddUnitParamWrap.get_playerIdx), new LuaCSFunction(WELRODEX_CSGameObjMgr_AddUnitParamWrap.set_playerIdx)),
			new LuaField("isPet", new LuaCSFunction(WELRODEX_CSGameObjMgr_AddUnitParamWrap.get_isPet), new LuaCSFunction(WELRODEX_CSGameObjMgr_AddUnitParamWrap.set_isPet)),
			new LuaField("cageNetID", new LuaCSFunction(WELRODEX_CSGameObjMgr_AddUnitParamWrap.get_cageNetID), new LuaCSFunction(WELRODEX_CSGameObjMgr_AddUnitParamWrap.set_cageNetID)),
			new LuaField("randSeed", new LuaCSFunction(WELRODEX_CSGameObjMgr_AddUnitParamWrap.get_randSeed), new LuaCSFunction(WELRODEX_CSGameObjMgr_AddUnitParamWrap.set_randSeed)),
			new LuaField("npcid", new LuaCSFunction(WELRODEX_CSGameObjMgr_AddUnitParamWrap.get_npcid), new LuaCSFunction(WELRODEX_CSGameObjMgr_AddUnitParamWrap.set_npcid)),
			new LuaField("resourcetype", new LuaCSFunction(WELRODEX_CSGameObjMgr_AddUnitParamWrap.get_resourcetype), new LuaCSFunction(WELRODEX_CSGameObjMgr_AddUnitParamWrap.set_resourcetype))
		};
		// The dotted name is the path scripts use to reach this library, and typeof passes
		// AddUnitParam alongside the two tables so the registration is tied to that type.
		LuaScriptMgr.RegisterLib(L, "WELRODEX.CSGameObjMgr.AddUnitParam", typeof(CSGameObjMgr.AddUnitParam), reg, fields, null);
	}

	/// <summary>
	/// Implements New. It accepts no Lua arguments and returns one value, default(AddUnitParam).
	/// When AddUnitParam is a value type, every field of that value starts at zero or false, so
	/// scripts fill it field by field through the setters below.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateWELRODEX_CSGameObjMgr_AddUnitParam(IntPtr L)
	{
		// An extra argument, as in New(1), fails this count check, so no field can be set through
		// the constructor.
		LuaScriptMgr.CheckArgsCount(L, 0);
		LuaScriptMgr.PushValue(L, default(CSGameObjMgr.AddUnitParam));
		// The 1 tells Lua that one result, the new param, was left on the stack.
		return 1;
	}

	/// <summary>
	/// Returns the System.Type kept in classType, so Lua code can get the type object without
	/// creating an instance. Any arguments passed are ignored.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, WELRODEX_CSGameObjMgr_AddUnitParamWrap.classType);
		return 1;
	}

	/// <summary>
	/// Read callback for netID. Lua calls it with the object at index 1 and the key at index 2. The
	/// key is never looked at, because each field has its own callback. It returns 1 because
	/// exactly one value, the field, is pushed.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_netID(IntPtr L)
	{
		// GetLuaObject resolves the Lua value at index 1 to the C# object it stands for. A null
		// result means that slot holds no mapped object.
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		if (luaObject == null)
		{
			// The Lua type picks the message. A plain table that reached this callback has no
			// backing object, so the member is reported as unknown. Any other type is reported as
			// indexing nil.
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				// luaL_error raises a Lua error, which in standard Lua unwinds out of this
				// callback instead of returning. The cast below is therefore meant to run only
				// with a non-null object.
				LuaDLL.luaL_error(L, "unknown member name netID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index netID on a nil value");
			}
		}
		// The cast unboxes the stored object back into AddUnitParam. If that type is a value type
		// this is a copy, which does no harm for a read.
		CSGameObjMgr.AddUnitParam addUnitParam = (CSGameObjMgr.AddUnitParam)luaObject;
		// An int field reaches Lua as a number, so a netID of 1024 reads back as 1024.
		LuaScriptMgr.Push(L, addUnitParam.netID);
		return 1;
	}

	/// <summary>
	/// Reads teamIdx through the same lookup and error path as get_netID and pushes it as a Lua
	/// number. Because the field is an int, the value a script gets is always whole.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_teamIdx(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		if (luaObject == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name teamIdx");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index teamIdx on a nil value");
			}
		}
		CSGameObjMgr.AddUnitParam addUnitParam = (CSGameObjMgr.AddUnitParam)luaObject;
		LuaScriptMgr.Push(L, addUnitParam.teamIdx);
		return 1;
	}

	/// <summary>
	/// Reads posX. With posY and posZ it is one of three coordinate getters, each reading a single
	/// field, so fetching a full position from Lua takes three separate member reads.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_posX(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		if (luaObject == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name posX");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index posX on a nil value");
			}
		}
		CSGameObjMgr.AddUnitParam addUnitParam = (CSGameObjMgr.AddUnitParam)luaObject;
		LuaScriptMgr.Push(L, addUnitParam.posX);
		return 1;
	}

	/// <summary>
	/// Returns posY as stored. The position setters do not truncate, unlike the integer setters, so
	/// a stored 2.5 reads back here as 2.5.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_posY(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		if (luaObject == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name posY");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index posY on a nil value");
			}
		}
		CSGameObjMgr.AddUnitParam addUnitParam = (CSGameObjMgr.AddUnitParam)luaObject;
		LuaScriptMgr.Push(L, addUnitParam.posY);
		return 1;
	}

	/// <summary>
	/// Reads posZ behind the same null check. When that check raises an error, nothing is pushed,
	/// and the Lua caller receives the error rather than a nil result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_posZ(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		if (luaObject == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name posZ");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index posZ on a nil value");
			}
		}
		CSGameObjMgr.AddUnitParam addUnitParam = (CSGameObjMgr.AddUnitParam)luaObject;
		LuaScriptMgr.Push(L, addUnitParam.posZ);
		return 1;
	}

	/// <summary>
	/// Pushes speed as a number. No scaling or clamping happens on the way out, so Lua sees exactly
	/// the value last written through set_speed.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_speed(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		if (luaObject == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name speed");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index speed on a nil value");
			}
		}
		CSGameObjMgr.AddUnitParam addUnitParam = (CSGameObjMgr.AddUnitParam)luaObject;
		LuaScriptMgr.Push(L, addUnitParam.speed);
		return 1;
	}

	/// <summary>
	/// Reads radius. radius and blockRadius are separate fields with separate callbacks, so writing
	/// one never changes what the other returns.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_radius(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		if (luaObject == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name radius");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index radius on a nil value");
			}
		}
		CSGameObjMgr.AddUnitParam addUnitParam = (CSGameObjMgr.AddUnitParam)luaObject;
		LuaScriptMgr.Push(L, addUnitParam.radius);
		return 1;
	}

	/// <summary>
	/// Pushes blockRadius. The error strings in this getter name blockRadius, so a failed read
	/// tells the script which member it was reaching for.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_blockRadius(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		if (luaObject == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name blockRadius");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index blockRadius on a nil value");
			}
		}
		CSGameObjMgr.AddUnitParam addUnitParam = (CSGameObjMgr.AddUnitParam)luaObject;
		LuaScriptMgr.Push(L, addUnitParam.blockRadius);
		return 1;
	}

	/// <summary>
	/// Returns skillRange as a Lua number. Like the other getters, it leaves one result on success
	/// and none when the lookup at index 1 fails.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_skillRange(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		if (luaObject == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name skillRange");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index skillRange on a nil value");
			}
		}
		CSGameObjMgr.AddUnitParam addUnitParam = (CSGameObjMgr.AddUnitParam)luaObject;
		LuaScriptMgr.Push(L, addUnitParam.skillRange);
		return 1;
	}

	/// <summary>
	/// Reads visionRange from the object at index 1. A number or string in that slot gets the
	/// nil-value message, because only a table selects the unknown-member text.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_visionRange(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		if (luaObject == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name visionRange");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index visionRange on a nil value");
			}
		}
		CSGameObjMgr.AddUnitParam addUnitParam = (CSGameObjMgr.AddUnitParam)luaObject;
		LuaScriptMgr.Push(L, addUnitParam.visionRange);
		return 1;
	}

	/// <summary>
	/// Pushes the isBuilding flag, which the setter fills from GetBoolean. Scripts therefore get a
	/// boolean and can test it directly, as in if p.isBuilding then.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_isBuilding(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		if (luaObject == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isBuilding");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isBuilding on a nil value");
			}
		}
		CSGameObjMgr.AddUnitParam addUnitParam = (CSGameObjMgr.AddUnitParam)luaObject;
		LuaScriptMgr.Push(L, addUnitParam.isBuilding);
		return 1;
	}

	/// <summary>
	/// Returns isNPC as its own flag. Nothing in this binding keeps isNPC, isBuilding, isPet and
	/// isFightUnit consistent with one another; each is read on its own.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_isNPC(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		if (luaObject == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isNPC");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isNPC on a nil value");
			}
		}
		CSGameObjMgr.AddUnitParam addUnitParam = (CSGameObjMgr.AddUnitParam)luaObject;
		LuaScriptMgr.Push(L, addUnitParam.isNPC);
		return 1;
	}

	/// <summary>
	/// Pushes blockType. set_blockType truncates on entry, so a value stored through Lua never
	/// shows a fractional part when read here.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_blockType(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		if (luaObject == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name blockType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index blockType on a nil value");
			}
		}
		CSGameObjMgr.AddUnitParam addUnitParam = (CSGameObjMgr.AddUnitParam)luaObject;
		LuaScriptMgr.Push(L, addUnitParam.blockType);
		return 1;
	}

	/// <summary>
	/// Reads targetFilter. targetTeamFilter is a different field with its own getter, so the two
	/// filters are fetched independently.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_targetFilter(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		if (luaObject == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name targetFilter");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index targetFilter on a nil value");
			}
		}
		CSGameObjMgr.AddUnitParam addUnitParam = (CSGameObjMgr.AddUnitParam)luaObject;
		LuaScriptMgr.Push(L, addUnitParam.targetFilter);
		return 1;
	}

	/// <summary>
	/// Returns the isFightUnit flag through the same object lookup used by every getter in this
	/// class.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_isFightUnit(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		if (luaObject == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isFightUnit");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isFightUnit on a nil value");
			}
		}
		CSGameObjMgr.AddUnitParam addUnitParam = (CSGameObjMgr.AddUnitParam)luaObject;
		LuaScriptMgr.Push(L, addUnitParam.isFightUnit);
		return 1;
	}

	/// <summary>
	/// Pushes unitType exactly as stored. This binding applies no range check, so any int the
	/// setter accepted comes back unchanged.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_unitType(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		if (luaObject == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name unitType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index unitType on a nil value");
			}
		}
		CSGameObjMgr.AddUnitParam addUnitParam = (CSGameObjMgr.AddUnitParam)luaObject;
		LuaScriptMgr.Push(L, addUnitParam.unitType);
		return 1;
	}

	/// <summary>
	/// Reads updateCollideFilter. The field name in both error strings keeps a failed read
	/// traceable to this member.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_updateCollideFilter(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		if (luaObject == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name updateCollideFilter");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index updateCollideFilter on a nil value");
			}
		}
		CSGameObjMgr.AddUnitParam addUnitParam = (CSGameObjMgr.AddUnitParam)luaObject;
		LuaScriptMgr.Push(L, addUnitParam.updateCollideFilter);
		return 1;
	}

	/// <summary>
	/// Pushes followSaveDis. Its setter stores the number without an int cast, so a fractional
	/// distance survives the round trip from Lua and back.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_followSaveDis(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		if (luaObject == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name followSaveDis");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index followSaveDis on a nil value");
			}
		}
		CSGameObjMgr.AddUnitParam addUnitParam = (CSGameObjMgr.AddUnitParam)luaObject;
		LuaScriptMgr.Push(L, addUnitParam.followSaveDis);
		return 1;
	}

	/// <summary>
	/// Reads resID, an int field. A value written as 42.8 from Lua was stored as 42, so 42 is what
	/// appears here.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_resID(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		if (luaObject == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name resID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index resID on a nil value");
			}
		}
		CSGameObjMgr.AddUnitParam addUnitParam = (CSGameObjMgr.AddUnitParam)luaObject;
		LuaScriptMgr.Push(L, addUnitParam.resID);
		return 1;
	}

	/// <summary>
	/// Returns targetTeamFilter. It is independent of targetFilter, and reading one does not
	/// involve the other.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_targetTeamFilter(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		if (luaObject == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name targetTeamFilter");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index targetTeamFilter on a nil value");
			}
		}
		CSGameObjMgr.AddUnitParam addUnitParam = (CSGameObjMgr.AddUnitParam)luaObject;
		LuaScriptMgr.Push(L, addUnitParam.targetTeamFilter);
		return 1;
	}

	/// <summary>
	/// Reads level as a whole number through the same lookup and error path as the other integer
	/// getters.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_level(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		if (luaObject == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name level");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index level on a nil value");
			}
		}
		CSGameObjMgr.AddUnitParam addUnitParam = (CSGameObjMgr.AddUnitParam)luaObject;
		LuaScriptMgr.Push(L, addUnitParam.level);
		return 1;
	}

	/// <summary>
	/// Pushes playerIdx. It is a separate field from teamIdx, with its own getter and setter, so
	/// the two indexes can hold unrelated values.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_playerIdx(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		if (luaObject == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name playerIdx");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index playerIdx on a nil value");
			}
		}
		CSGameObjMgr.AddUnitParam addUnitParam = (CSGameObjMgr.AddUnitParam)luaObject;
		LuaScriptMgr.Push(L, addUnitParam.playerIdx);
		return 1;
	}

	/// <summary>
	/// Returns the isPet flag as stored by set_isPet.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_isPet(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		if (luaObject == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isPet");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isPet on a nil value");
			}
		}
		CSGameObjMgr.AddUnitParam addUnitParam = (CSGameObjMgr.AddUnitParam)luaObject;
		LuaScriptMgr.Push(L, addUnitParam.isPet);
		return 1;
	}

	/// <summary>
	/// Reads cageNetID, a separate int field from netID, so each keeps its own value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_cageNetID(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		if (luaObject == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name cageNetID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index cageNetID on a nil value");
			}
		}
		CSGameObjMgr.AddUnitParam addUnitParam = (CSGameObjMgr.AddUnitParam)luaObject;
		LuaScriptMgr.Push(L, addUnitParam.cageNetID);
		return 1;
	}

	/// <summary>
	/// Returns the stored randSeed unchanged. This binding only carries the seed and does not
	/// generate or advance it.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_randSeed(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		if (luaObject == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name randSeed");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index randSeed on a nil value");
			}
		}
		CSGameObjMgr.AddUnitParam addUnitParam = (CSGameObjMgr.AddUnitParam)luaObject;
		LuaScriptMgr.Push(L, addUnitParam.randSeed);
		return 1;
	}

	/// <summary>
	/// Reads npcid. The registered key is all lower case, and scripts must spell it that way to
	/// reach this getter.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_npcid(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		if (luaObject == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name npcid");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index npcid on a nil value");
			}
		}
		CSGameObjMgr.AddUnitParam addUnitParam = (CSGameObjMgr.AddUnitParam)luaObject;
		LuaScriptMgr.Push(L, addUnitParam.npcid);
		return 1;
	}

	/// <summary>
	/// Pushes resourcetype, which is also registered under an all-lower-case key.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_resourcetype(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		if (luaObject == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name resourcetype");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index resourcetype on a nil value");
			}
		}
		CSGameObjMgr.AddUnitParam addUnitParam = (CSGameObjMgr.AddUnitParam)luaObject;
		LuaScriptMgr.Push(L, addUnitParam.resourcetype);
		return 1;
	}

	/// <summary>
	/// Write callback for netID. Lua calls it for p.netID = v, with the object at index 1, the key
	/// at index 2 and v at index 3. It returns 0 because a field write yields no Lua results.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_netID(IntPtr L)
	{
		// The same lookup and messages as in the getters guard the write, so a failed assignment
		// raises its error before any field is changed.
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		if (luaObject == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name netID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index netID on a nil value");
			}
		}
		// The cast yields a local AddUnitParam. When that is a value type, changing the local
		// alone would not reach the value Lua holds.
		CSGameObjMgr.AddUnitParam addUnitParam = (CSGameObjMgr.AddUnitParam)luaObject;
		// Casting the Lua number to int truncates toward zero, so 7.9 becomes 7 and -7.9 becomes
		// -7.
		addUnitParam.netID = (int)LuaScriptMgr.GetNumber(L, 3);
		// Writes the changed copy back into the Lua value at index 1. If AddUnitParam is a value
		// type and this step is dropped, the next read of netID returns the old number.
		LuaScriptMgr.SetValueObject(L, 1, addUnitParam);
		return 0;
	}

	/// <summary>
	/// Stores teamIdx with the same truncation, so 2.0 and 2.6 both become 2. It then writes the
	/// whole object back to index 1.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_teamIdx(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		if (luaObject == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name teamIdx");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index teamIdx on a nil value");
			}
		}
		CSGameObjMgr.AddUnitParam addUnitParam = (CSGameObjMgr.AddUnitParam)luaObject;
		addUnitParam.teamIdx = (int)LuaScriptMgr.GetNumber(L, 3);
		LuaScriptMgr.SetValueObject(L, 1, addUnitParam);
		return 0;
	}

	/// <summary>
	/// Assigns posX directly from GetNumber with no int cast, so 10.75 stays 10.75. Like every
	/// setter, it must finish with the write-back to index 1.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_posX(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		if (luaObject == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name posX");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index posX on a nil value");
			}
		}
		CSGameObjMgr.AddUnitParam addUnitParam = (CSGameObjMgr.AddUnitParam)luaObject;
		addUnitParam.posX = LuaScriptMgr.GetNumber(L, 3);
		LuaScriptMgr.SetValueObject(L, 1, addUnitParam);
		return 0;
	}

	/// <summary>
	/// Stores posY. Each coordinate is set by its own call, and each call writes the whole object
	/// back, so setting a position costs three lookups and three write-backs.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_posY(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		if (luaObject == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name posY");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index posY on a nil value");
			}
		}
		CSGameObjMgr.AddUnitParam addUnitParam = (CSGameObjMgr.AddUnitParam)luaObject;
		addUnitParam.posY = LuaScriptMgr.GetNumber(L, 3);
		LuaScriptMgr.SetValueObject(L, 1, addUnitParam);
		return 0;
	}

	/// <summary>
	/// Stores posZ from index 3 without truncation. It is the last of the three coordinate setters,
	/// each changing only its own axis.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_posZ(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		if (luaObject == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name posZ");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index posZ on a nil value");
			}
		}
		CSGameObjMgr.AddUnitParam addUnitParam = (CSGameObjMgr.AddUnitParam)luaObject;
		addUnitParam.posZ = LuaScriptMgr.GetNumber(L, 3);
		LuaScriptMgr.SetValueObject(L, 1, addUnitParam);
		return 0;
	}

	/// <summary>
	/// Stores speed as given. No clamping is applied, so a negative or zero speed from Lua is kept
	/// exactly as written.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_speed(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		if (luaObject == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name speed");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index speed on a nil value");
			}
		}
		CSGameObjMgr.AddUnitParam addUnitParam = (CSGameObjMgr.AddUnitParam)luaObject;
		addUnitParam.speed = LuaScriptMgr.GetNumber(L, 3);
		LuaScriptMgr.SetValueObject(L, 1, addUnitParam);
		return 0;
	}

	/// <summary>
	/// Writes radius from index 3 without touching blockRadius, which has its own setter.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_radius(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		if (luaObject == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name radius");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index radius on a nil value");
			}
		}
		CSGameObjMgr.AddUnitParam addUnitParam = (CSGameObjMgr.AddUnitParam)luaObject;
		addUnitParam.radius = LuaScriptMgr.GetNumber(L, 3);
		LuaScriptMgr.SetValueObject(L, 1, addUnitParam);
		return 0;
	}

	/// <summary>
	/// Writes blockRadius without an int cast, so fractional radii such as 0.5 are kept.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_blockRadius(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		if (luaObject == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name blockRadius");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index blockRadius on a nil value");
			}
		}
		CSGameObjMgr.AddUnitParam addUnitParam = (CSGameObjMgr.AddUnitParam)luaObject;
		addUnitParam.blockRadius = LuaScriptMgr.GetNumber(L, 3);
		LuaScriptMgr.SetValueObject(L, 1, addUnitParam);
		return 0;
	}

	/// <summary>
	/// Stores skillRange unchanged from the Lua number, then writes the whole object back to index
	/// 1.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_skillRange(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		if (luaObject == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name skillRange");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index skillRange on a nil value");
			}
		}
		CSGameObjMgr.AddUnitParam addUnitParam = (CSGameObjMgr.AddUnitParam)luaObject;
		addUnitParam.skillRange = LuaScriptMgr.GetNumber(L, 3);
		LuaScriptMgr.SetValueObject(L, 1, addUnitParam);
		return 0;
	}

	/// <summary>
	/// Stores visionRange as given. This binding does not compare it with skillRange or any other
	/// range field.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_visionRange(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		if (luaObject == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name visionRange");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index visionRange on a nil value");
			}
		}
		CSGameObjMgr.AddUnitParam addUnitParam = (CSGameObjMgr.AddUnitParam)luaObject;
		addUnitParam.visionRange = LuaScriptMgr.GetNumber(L, 3);
		LuaScriptMgr.SetValueObject(L, 1, addUnitParam);
		return 0;
	}

	/// <summary>
	/// Reads index 3 through GetBoolean and stores the result as isBuilding. How a non-boolean Lua
	/// value is converted is left entirely to GetBoolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_isBuilding(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		if (luaObject == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isBuilding");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isBuilding on a nil value");
			}
		}
		CSGameObjMgr.AddUnitParam addUnitParam = (CSGameObjMgr.AddUnitParam)luaObject;
		addUnitParam.isBuilding = LuaScriptMgr.GetBoolean(L, 3);
		LuaScriptMgr.SetValueObject(L, 1, addUnitParam);
		return 0;
	}

	/// <summary>
	/// Sets the isNPC flag the same way as isBuilding, leaving the other flags untouched.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_isNPC(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		if (luaObject == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isNPC");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isNPC on a nil value");
			}
		}
		CSGameObjMgr.AddUnitParam addUnitParam = (CSGameObjMgr.AddUnitParam)luaObject;
		addUnitParam.isNPC = LuaScriptMgr.GetBoolean(L, 3);
		LuaScriptMgr.SetValueObject(L, 1, addUnitParam);
		return 0;
	}

	/// <summary>
	/// Stores blockType truncated to int, so 3.7 becomes 3 and -0.5 becomes 0.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_blockType(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		if (luaObject == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name blockType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index blockType on a nil value");
			}
		}
		CSGameObjMgr.AddUnitParam addUnitParam = (CSGameObjMgr.AddUnitParam)luaObject;
		addUnitParam.blockType = (int)LuaScriptMgr.GetNumber(L, 3);
		LuaScriptMgr.SetValueObject(L, 1, addUnitParam);
		return 0;
	}

	/// <summary>
	/// Stores targetFilter as an int. A fractional argument such as 6.2 is saved as 6.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_targetFilter(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		if (luaObject == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name targetFilter");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index targetFilter on a nil value");
			}
		}
		CSGameObjMgr.AddUnitParam addUnitParam = (CSGameObjMgr.AddUnitParam)luaObject;
		addUnitParam.targetFilter = (int)LuaScriptMgr.GetNumber(L, 3);
		LuaScriptMgr.SetValueObject(L, 1, addUnitParam);
		return 0;
	}

	/// <summary>
	/// Sets isFightUnit from the boolean at index 3, then writes the changed copy back so later
	/// reads see it.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_isFightUnit(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		if (luaObject == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isFightUnit");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isFightUnit on a nil value");
			}
		}
		CSGameObjMgr.AddUnitParam addUnitParam = (CSGameObjMgr.AddUnitParam)luaObject;
		addUnitParam.isFightUnit = LuaScriptMgr.GetBoolean(L, 3);
		LuaScriptMgr.SetValueObject(L, 1, addUnitParam);
		return 0;
	}

	/// <summary>
	/// Truncates the number at index 3 to int and stores it as unitType. No check limits which
	/// values are accepted.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_unitType(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		if (luaObject == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name unitType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index unitType on a nil value");
			}
		}
		CSGameObjMgr.AddUnitParam addUnitParam = (CSGameObjMgr.AddUnitParam)luaObject;
		addUnitParam.unitType = (int)LuaScriptMgr.GetNumber(L, 3);
		LuaScriptMgr.SetValueObject(L, 1, addUnitParam);
		return 0;
	}

	/// <summary>
	/// Stores updateCollideFilter as an int, with the same truncation and write-back as the other
	/// integer setters.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_updateCollideFilter(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		if (luaObject == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name updateCollideFilter");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index updateCollideFilter on a nil value");
			}
		}
		CSGameObjMgr.AddUnitParam addUnitParam = (CSGameObjMgr.AddUnitParam)luaObject;
		addUnitParam.updateCollideFilter = (int)LuaScriptMgr.GetNumber(L, 3);
		LuaScriptMgr.SetValueObject(L, 1, addUnitParam);
		return 0;
	}

	/// <summary>
	/// Stores followSaveDis without truncation, so a distance of 1.25 is kept at 1.25.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_followSaveDis(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		if (luaObject == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name followSaveDis");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index followSaveDis on a nil value");
			}
		}
		CSGameObjMgr.AddUnitParam addUnitParam = (CSGameObjMgr.AddUnitParam)luaObject;
		addUnitParam.followSaveDis = LuaScriptMgr.GetNumber(L, 3);
		LuaScriptMgr.SetValueObject(L, 1, addUnitParam);
		return 0;
	}

	/// <summary>
	/// Stores resID truncated toward zero, so 42.8 becomes 42, then writes the object back to index
	/// 1.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_resID(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		if (luaObject == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name resID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index resID on a nil value");
			}
		}
		CSGameObjMgr.AddUnitParam addUnitParam = (CSGameObjMgr.AddUnitParam)luaObject;
		addUnitParam.resID = (int)LuaScriptMgr.GetNumber(L, 3);
		LuaScriptMgr.SetValueObject(L, 1, addUnitParam);
		return 0;
	}

	/// <summary>
	/// Stores targetTeamFilter as an int. targetFilter is not touched by this write.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_targetTeamFilter(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		if (luaObject == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name targetTeamFilter");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index targetTeamFilter on a nil value");
			}
		}
		CSGameObjMgr.AddUnitParam addUnitParam = (CSGameObjMgr.AddUnitParam)luaObject;
		addUnitParam.targetTeamFilter = (int)LuaScriptMgr.GetNumber(L, 3);
		LuaScriptMgr.SetValueObject(L, 1, addUnitParam);
		return 0;
	}

	/// <summary>
	/// Stores level truncated to int, so 3.99 becomes 3. Rounding up is never applied.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_level(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		if (luaObject == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name level");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index level on a nil value");
			}
		}
		CSGameObjMgr.AddUnitParam addUnitParam = (CSGameObjMgr.AddUnitParam)luaObject;
		addUnitParam.level = (int)LuaScriptMgr.GetNumber(L, 3);
		LuaScriptMgr.SetValueObject(L, 1, addUnitParam);
		return 0;
	}

	/// <summary>
	/// Stores playerIdx as an int, independent of teamIdx.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_playerIdx(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		if (luaObject == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name playerIdx");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index playerIdx on a nil value");
			}
		}
		CSGameObjMgr.AddUnitParam addUnitParam = (CSGameObjMgr.AddUnitParam)luaObject;
		addUnitParam.playerIdx = (int)LuaScriptMgr.GetNumber(L, 3);
		LuaScriptMgr.SetValueObject(L, 1, addUnitParam);
		return 0;
	}

	/// <summary>
	/// Sets the isPet flag from GetBoolean at index 3.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_isPet(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		if (luaObject == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isPet");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isPet on a nil value");
			}
		}
		CSGameObjMgr.AddUnitParam addUnitParam = (CSGameObjMgr.AddUnitParam)luaObject;
		addUnitParam.isPet = LuaScriptMgr.GetBoolean(L, 3);
		LuaScriptMgr.SetValueObject(L, 1, addUnitParam);
		return 0;
	}

	/// <summary>
	/// Stores cageNetID truncated to int. netID is not affected.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_cageNetID(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		if (luaObject == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name cageNetID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index cageNetID on a nil value");
			}
		}
		CSGameObjMgr.AddUnitParam addUnitParam = (CSGameObjMgr.AddUnitParam)luaObject;
		addUnitParam.cageNetID = (int)LuaScriptMgr.GetNumber(L, 3);
		LuaScriptMgr.SetValueObject(L, 1, addUnitParam);
		return 0;
	}

	/// <summary>
	/// Stores randSeed truncated to int, so 12345.6 and 12345.2 both become 12345. Seeds that
	/// differ only after the decimal point therefore end up equal.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_randSeed(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		if (luaObject == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name randSeed");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index randSeed on a nil value");
			}
		}
		CSGameObjMgr.AddUnitParam addUnitParam = (CSGameObjMgr.AddUnitParam)luaObject;
		addUnitParam.randSeed = (int)LuaScriptMgr.GetNumber(L, 3);
		LuaScriptMgr.SetValueObject(L, 1, addUnitParam);
		return 0;
	}

	/// <summary>
	/// Stores npcid as an int under its lower-case key, then writes the object back.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_npcid(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		if (luaObject == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name npcid");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index npcid on a nil value");
			}
		}
		CSGameObjMgr.AddUnitParam addUnitParam = (CSGameObjMgr.AddUnitParam)luaObject;
		addUnitParam.npcid = (int)LuaScriptMgr.GetNumber(L, 3);
		LuaScriptMgr.SetValueObject(L, 1, addUnitParam);
		return 0;
	}

	/// <summary>
	/// Stores resourcetype truncated to int. Like every setter here, it ends with the write-back so
	/// the Lua-held value keeps the change.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_resourcetype(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		if (luaObject == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name resourcetype");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index resourcetype on a nil value");
			}
		}
		CSGameObjMgr.AddUnitParam addUnitParam = (CSGameObjMgr.AddUnitParam)luaObject;
		addUnitParam.resourcetype = (int)LuaScriptMgr.GetNumber(L, 3);
		LuaScriptMgr.SetValueObject(L, 1, addUnitParam);
		return 0;
	}

	/// <summary>
	/// Returned by GetClassType. It names the same type that Register passes to RegisterLib.
	/// </summary>
	private static Type classType = typeof(CSGameObjMgr.AddUnitParam);
}
