/*
 * Exposes a CSCGameDB object and its descriptor records to Lua scripts through LuaInterface
 * callbacks. Register builds one array that pairs each Lua-visible name with a static callback in
 * this class, then hands it to LuaScriptMgr.RegisterLib under the library name CSCGameDB, with no
 * fields. The instance callbacks share one stack protocol: check the exact argument count, read
 * the CSCGameDB receiver from slot 1, convert the remaining slots to C# values by position,
 * forward them to the CSCGameDB member of the same name, and return how many results were pushed.
 * Add callbacks store a descriptor under an integer key and push nothing, while Get callbacks push
 * back what the instance returns. Register must run on a Lua state before scripts on it can call
 * any of these names.
 */
using System;
using LuaInterface;

/// <summary>
/// Holds only static members, so the empty constructor below creates no useful state; each callback
/// gets everything it needs from the Lua state pointer and the stack.
/// </summary>
public class CSCGameDBWrap {
	public CSCGameDBWrap() {}

	/// <summary>
	/// Binds every callback below into the Lua state L; call it once for each state that should see
	/// CSCGameDB.
	/// </summary>
	public static void Register(IntPtr L) {
		// Each Lua name equals its C# callback name except New, which maps to _CreateCSCGameDB, so
		// renaming a callback means changing both halves of its pair in this array.
		LuaMethod[] methods = new LuaMethod[] {
			new LuaMethod("AddNeutralUnitDesc", AddNeutralUnitDesc),
			new LuaMethod("GetNeutralUnitDesc", GetNeutralUnitDesc),
			new LuaMethod("GetInstance", GetInstance),
			new LuaMethod("InitBehaviac", InitBehaviac),
			new LuaMethod("SetTestConf", SetTestConf),
			new LuaMethod("GetTestConf", GetTestConf),
			new LuaMethod("AddEquipDesc", AddEquipDesc),
			new LuaMethod("AddWeaponTypeDesc", AddWeaponTypeDesc),
			new LuaMethod("AddFixFunctionDesc", AddFixFunctionDesc),
			new LuaMethod("GetFixFunctionDesc", GetFixFunctionDesc),
			new LuaMethod("AddUnitSDesc", AddUnitSDesc),
			new LuaMethod("AddSkillMapDesc", AddSkillMapDesc),
			new LuaMethod("AddBuffMapDesc", AddBuffMapDesc),
			new LuaMethod("AddBuffDisplayCDesc", AddBuffDisplayCDesc),
			new LuaMethod("AddPetDesc", AddPetDesc),
			new LuaMethod("AddNPCDesc", AddNPCDesc),
			new LuaMethod("AddCommanderSkillSDesc", AddCommanderSkillSDesc),
			new LuaMethod("AddSkillRandomDesc", AddSkillRandomDesc),
			new LuaMethod("AddAIBehaviorDesc", AddAIBehaviorDesc),
			new LuaMethod("AddSceneDesc", AddSceneDesc),
			new LuaMethod("AddUnitTipsDesc", AddUnitTipsDesc),
			new LuaMethod("AddUnitAttrDesc", AddUnitAttrDesc),
			new LuaMethod("AddUnitCDesc", AddUnitCDesc),
			new LuaMethod("AddUnitSkinCDesc", AddUnitSkinCDesc),
			new LuaMethod("AddSkillSDesc", AddSkillSDesc),
			new LuaMethod("AddSkillCDesc", AddSkillCDesc),
			new LuaMethod("AddSkillStageDesc", AddSkillStageDesc),
			new LuaMethod("AddBuffSDesc", AddBuffSDesc),
			new LuaMethod("AddBuffCDesc", AddBuffCDesc),
			new LuaMethod("AddUnitEffectCDesc", AddUnitEffectCDesc),
			new LuaMethod("AddUIWordTipsDesc", AddUIWordTipsDesc),
			new LuaMethod("AddStringKVMapDesc", AddStringKVMapDesc),
			new LuaMethod("AddVaildLanguageDesc", AddVaildLanguageDesc),
			new LuaMethod("AddUIPrefabWordDesc", AddUIPrefabWordDesc),
			new LuaMethod("AddSummonUnitSDesc", AddSummonUnitSDesc),
			new LuaMethod("AddSkillCExtEfxDesc", AddSkillCExtEfxDesc),
			new LuaMethod("AddUnitBornStageCDesc", AddUnitBornStageCDesc),
			new LuaMethod("AddSceneCDesc", AddSceneCDesc),
			new LuaMethod("AddSkillLevelDesc", AddSkillLevelDesc),
			new LuaMethod("AddSceneElementDesc", AddSceneElementDesc),
			new LuaMethod("GetUnitSDesc", GetUnitSDesc),
			new LuaMethod("GetNPCDesc", GetNPCDesc),
			new LuaMethod("GetUnitAttrDesc", GetUnitAttrDesc),
			new LuaMethod("GetUnitCDesc", GetUnitCDesc),
			new LuaMethod("GetAllUnitCDescs", GetAllUnitCDescs),
			new LuaMethod("GetUnitSkinCDesc", GetUnitSkinCDesc),
			new LuaMethod("GetAllUnitSkinCDescs", GetAllUnitSkinCDescs),
			new LuaMethod("GetSkillMapDesc", GetSkillMapDesc),
			new LuaMethod("GetBuffMapDesc", GetBuffMapDesc),
			new LuaMethod("GetBuffDisplayCDesc", GetBuffDisplayCDesc),
			new LuaMethod("GetSceneDesc", GetSceneDesc),
			new LuaMethod("GetPetDesc", GetPetDesc),
			new LuaMethod("GetCommanderSkillSDesc", GetCommanderSkillSDesc),
			new LuaMethod("GetSkillSDesc", GetSkillSDesc),
			new LuaMethod("GetWeaponTypeDesc", GetWeaponTypeDesc),
			new LuaMethod("GetEquipDesc", GetEquipDesc),
			new LuaMethod("GetSkillCDesc", GetSkillCDesc),
			new LuaMethod("GetAIBehaviorTreeDesc", GetAIBehaviorTreeDesc),
			new LuaMethod("GetSkillRandomDesc", GetSkillRandomDesc),
			new LuaMethod("GetUnitTipsDesc", GetUnitTipsDesc),
			new LuaMethod("GetSkillStageDesc", GetSkillStageDesc),
			new LuaMethod("GetBuffSDesc", GetBuffSDesc),
			new LuaMethod("GetBuffCDesc", GetBuffCDesc),
			new LuaMethod("GetUnitEffectCDesc", GetUnitEffectCDesc),
			new LuaMethod("GetUIWordTipsDesc", GetUIWordTipsDesc),
			new LuaMethod("GetStringKVMapDesc", GetStringKVMapDesc),
			new LuaMethod("GetVaildLanguageDesc", GetVaildLanguageDesc),
			new LuaMethod("GetSummonUnitSDesc", GetSummonUnitSDesc),
			new LuaMethod("GetSkillCExtEfxDesc", GetSkillCExtEfxDesc),
			new LuaMethod("GetUnitBornStageCDesc", GetUnitBornStageCDesc),
			new LuaMethod("GetSceneCDesc", GetSceneCDesc),
			new LuaMethod("GetSceneCDescByName", GetSceneCDescByName),
			new LuaMethod("GetUIPrefabWordDesc", GetUIPrefabWordDesc),
			new LuaMethod("GetSkillLevelDesc", GetSkillLevelDesc),
			new LuaMethod("GetSceneElementDesc", GetSceneElementDesc),
			new LuaMethod("GetSceneElementDescEnumerator", GetSceneElementDescEnumerator),
			new LuaMethod("IsLanguageDataInitFinish", IsLanguageDataInitFinish),
			new LuaMethod("ForceCSharpBattleLogic", ForceCSharpBattleLogic),
			new LuaMethod("OnGameRestart", OnGameRestart),
			new LuaMethod("New", _CreateCSCGameDB),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Left empty, so no CSCGameDB field or property is reachable from Lua through this
		// wrapper; data reaches scripts only through the Get callbacks.
		LuaField[] fields = new LuaField[] {
		};

		// Publishes the method array under the library name CSCGameDB, ties it to
		// typeof(CSCGameDB), and names object as the base type.
		LuaScriptMgr.RegisterLib(L, "CSCGameDB", typeof(CSCGameDB), methods, fields, typeof(object));
	}

	/// <summary>
	/// The attribute lets Mono's ahead-of-time builds hand this static method to native Lua as a
	/// function pointer; every callback in this class carries it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateCSCGameDB(IntPtr L) {
		// Lua's stack top equals the number of arguments, and New accepts none, so it must be
		// called with a dot: CSCGameDB.New() succeeds, while CSCGameDB:New() or CSCGameDB.New(1)
		// reaches the error branch.
		int count = LuaDLL.lua_gettop_32(L);

		if (count == 0)
		{
			// Builds a separate object through the public constructor, unlike GetInstance, which
			// hands back whatever CSCGameDB.GetInstance returns.
			CSCGameDB obj = new CSCGameDB();
			LuaScriptMgr.PushObject(L, obj);
			// Returning 1 tells Lua that exactly one value, the new object, sits on top of the
			// stack as the call's result.
			return 1;
		}
		else
		{
			// luaL_error raises a Lua error and does not return normally, so the return 0 below
			// only satisfies the C# compiler.
			LuaDLL.luaL_error(L, "invalid arguments to method: CSCGameDB.New");
			return 0;
		}
	}

	/// <summary>
	/// Pushes the cached classType; it reads no arguments and never calls CheckArgsCount, so it is
	/// the only callback that accepts any argument count.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L) {
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Expects three stack values because colon syntax passes the receiver first:
	/// db:AddNeutralUnitDesc(1001, desc) fills slot 1 with db, slot 2 with 1001 and slot 3 with
	/// desc.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddNeutralUnitDesc(IntPtr L) {
		// CheckArgsCount compares the exact stack size with the expected count and raises a Lua
		// error on any mismatch, so neither optional nor extra arguments are accepted.
		LuaScriptMgr.CheckArgsCount(L, 3);
		// Slot 1 must hold the CSCGameDB receiver; the type name string is what this lookup uses
		// to name the expected type.
		CSCGameDB obj = (CSCGameDB)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCGameDB");
		// Lua numbers arrive as double and the cast truncates toward zero: 1001.9 becomes 1001 and
		// -3.5 becomes -3, so two different Lua numbers can land on the same integer key.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// GetNetObject is given the expected descriptor Type and the cast fixes the static type;
		// the object is passed on as received, with no copy made here.
		CSCNeutralUnitDesc arg1 = (CSCNeutralUnitDesc)LuaScriptMgr.GetNetObject(L, 3, typeof(CSCNeutralUnitDesc));
		obj.AddNeutralUnitDesc(arg0, arg1);
		// Zero results: an Add call gives Lua nothing back, so a script cannot learn from the
		// return value whether the store happened.
		return 0;
	}

	/// <summary>
	/// Two slots, receiver and id; the lookup result goes to PushObject unchanged, so what Lua sees
	/// for an unknown id depends on CSCGameDB.GetNeutralUnitDesc and on how PushObject treats that
	/// value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetNeutralUnitDesc(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSCGameDB obj = (CSCGameDB)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCGameDB");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		CSCNeutralUnitDesc o = obj.GetNeutralUnitDesc(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	/// <summary>
	/// Checks for zero arguments, so Lua must call it with a dot, CSCGameDB.GetInstance(); colon
	/// syntax would add a receiver and fail the count.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetInstance(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 0);
		// Static call: no receiver is read from the stack, unlike every instance callback in this
		// wrapper.
		CSCGameDB o = CSCGameDB.GetInstance();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	/// <summary>
	/// Ten slots: receiver, one string, six booleans and two numbers, read strictly by position.
	/// Swapping two of the boolean arguments in Lua raises no error because they share a type, so
	/// their order in the script must match the CSCGameDB.InitBehaviac parameter order exactly.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InitBehaviac(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 10);
		CSCGameDB obj = (CSCGameDB)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCGameDB");
		// Slot 2 is read as text and becomes the first parameter of the forwarded call.
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		// Slots 3 through 8 map one-to-one onto the six bool parameters in order.
		bool arg1 = LuaScriptMgr.GetBoolean(L, 3);
		bool arg2 = LuaScriptMgr.GetBoolean(L, 4);
		bool arg3 = LuaScriptMgr.GetBoolean(L, 5);
		bool arg4 = LuaScriptMgr.GetBoolean(L, 6);
		bool arg5 = LuaScriptMgr.GetBoolean(L, 7);
		bool arg6 = LuaScriptMgr.GetBoolean(L, 8);
		// Slots 9 and 10 are truncated to int the same way as every numeric id in this class, so
		// 2.9 arrives as 2.
		int arg7 = (int)LuaScriptMgr.GetNumber(L, 9);
		int arg8 = (int)LuaScriptMgr.GetNumber(L, 10);
		// Nothing is pushed afterwards; the call is made for its effect on the instance only.
		obj.InitBehaviac(arg0,arg1,arg2,arg3,arg4,arg5,arg6,arg7,arg8);
		return 0;
	}

	/// <summary>
	/// Takes the receiver and one CSCTestConf object; unlike the Add callbacks there is no integer
	/// key, and nothing is pushed back.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetTestConf(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSCGameDB obj = (CSCGameDB)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCGameDB");
		CSCTestConf arg0 = (CSCTestConf)LuaScriptMgr.GetNetObject(L, 2, typeof(CSCTestConf));
		obj.SetTestConf(arg0);
		return 0;
	}

	/// <summary>
	/// Takes only the receiver and pushes the CSCTestConf returned by the instance, the counterpart
	/// in name and type of SetTestConf.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTestConf(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		CSCGameDB obj = (CSCGameDB)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCGameDB");
		CSCTestConf o = obj.GetTestConf();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	/// <summary>
	/// Forwards every call without checking for an existing key, so what happens when the same id
	/// is added twice is decided inside CSCGameDB.AddEquipDesc.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddEquipDesc(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 3);
		CSCGameDB obj = (CSCGameDB)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCGameDB");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		CSCEquipDesc arg1 = (CSCEquipDesc)LuaScriptMgr.GetNetObject(L, 3, typeof(CSCEquipDesc));
		obj.AddEquipDesc(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// The Add callbacks differ only in the Type passed to GetNetObject and in the CSCGameDB member
	/// called; a new descriptor kind can copy this shape with those two parts changed and a
	/// matching entry added to the array in Register.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddWeaponTypeDesc(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 3);
		CSCGameDB obj = (CSCGameDB)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCGameDB");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		CSCWeaponTypeDesc arg1 = (CSCWeaponTypeDesc)LuaScriptMgr.GetNetObject(L, 3, typeof(CSCWeaponTypeDesc));
		obj.AddWeaponTypeDesc(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Same three-slot form: receiver, integer id, then the CSCFixFunctionDesc to store.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddFixFunctionDesc(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 3);
		CSCGameDB obj = (CSCGameDB)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCGameDB");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		CSCFixFunctionDesc arg1 = (CSCFixFunctionDesc)LuaScriptMgr.GetNetObject(L, 3, typeof(CSCFixFunctionDesc));
		obj.AddFixFunctionDesc(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Pairs with AddFixFunctionDesc through the integer key; both truncate the id the same way, so
	/// a record added with 7.2 is found again with 7.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetFixFunctionDesc(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSCGameDB obj = (CSCGameDB)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCGameDB");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		CSCFixFunctionDesc o = obj.GetFixFunctionDesc(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	/// <summary>
	/// Pairs with GetUnitSDesc; AddUnitCDesc and AddUnitAttrDesc take the same id form but expect
	/// different descriptor types in slot 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddUnitSDesc(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 3);
		CSCGameDB obj = (CSCGameDB)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCGameDB");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		CSCUnitSDesc arg1 = (CSCUnitSDesc)LuaScriptMgr.GetNetObject(L, 3, typeof(CSCUnitSDesc));
		obj.AddUnitSDesc(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Slot 3 must hold a CSCSkillMapDesc; GetSkillMapDesc reads the record back with the same
	/// integer key.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddSkillMapDesc(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 3);
		CSCGameDB obj = (CSCGameDB)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCGameDB");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		CSCSkillMapDesc arg1 = (CSCSkillMapDesc)LuaScriptMgr.GetNetObject(L, 3, typeof(CSCSkillMapDesc));
		obj.AddSkillMapDesc(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Stores a CSCBuffMapDesc under the truncated id; GetBuffMapDesc is its reader.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddBuffMapDesc(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 3);
		CSCGameDB obj = (CSCGameDB)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCGameDB");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		CSCBuffMapDesc arg1 = (CSCBuffMapDesc)LuaScriptMgr.GetNetObject(L, 3, typeof(CSCBuffMapDesc));
		obj.AddBuffMapDesc(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Stores a CSCBuffDisplayCDesc, read back in Lua through GetBuffDisplayCDesc with the same id.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddBuffDisplayCDesc(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 3);
		CSCGameDB obj = (CSCGameDB)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCGameDB");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		CSCBuffDisplayCDesc arg1 = (CSCBuffDisplayCDesc)LuaScriptMgr.GetNetObject(L, 3, typeof(CSCBuffDisplayCDesc));
		obj.AddBuffDisplayCDesc(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Stores a CSCPetDesc under the truncated id; GetPetDesc is its reader.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddPetDesc(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 3);
		CSCGameDB obj = (CSCGameDB)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCGameDB");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		CSCPetDesc arg1 = (CSCPetDesc)LuaScriptMgr.GetNetObject(L, 3, typeof(CSCPetDesc));
		obj.AddPetDesc(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Pairs with GetNPCDesc, which takes the same integer key.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddNPCDesc(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 3);
		CSCGameDB obj = (CSCGameDB)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCGameDB");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		CSCNPCDesc arg1 = (CSCNPCDesc)LuaScriptMgr.GetNetObject(L, 3, typeof(CSCNPCDesc));
		obj.AddNPCDesc(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Lua calls use the name AddCommanderSkillSDesc, while slot 3 must hold a
	/// CSCCommnanderSkillSDesc; GetCommanderSkillSDesc returns the same type.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddCommanderSkillSDesc(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 3);
		CSCGameDB obj = (CSCGameDB)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCGameDB");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		CSCCommnanderSkillSDesc arg1 = (CSCCommnanderSkillSDesc)LuaScriptMgr.GetNetObject(L, 3, typeof(CSCCommnanderSkillSDesc));
		obj.AddCommanderSkillSDesc(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Stores a CSCSkillRandomDesc, read back in Lua through GetSkillRandomDesc.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddSkillRandomDesc(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 3);
		CSCGameDB obj = (CSCGameDB)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCGameDB");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		CSCSkillRandomDesc arg1 = (CSCSkillRandomDesc)LuaScriptMgr.GetNetObject(L, 3, typeof(CSCSkillRandomDesc));
		obj.AddSkillRandomDesc(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Registered as AddAIBehaviorDesc but stores a CSCAIBehaviorTreeDesc, and its reader in Lua is
	/// GetAIBehaviorTreeDesc, so the add and get names do not mirror each other.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddAIBehaviorDesc(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 3);
		CSCGameDB obj = (CSCGameDB)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCGameDB");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		CSCAIBehaviorTreeDesc arg1 = (CSCAIBehaviorTreeDesc)LuaScriptMgr.GetNetObject(L, 3, typeof(CSCAIBehaviorTreeDesc));
		obj.AddAIBehaviorDesc(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Stores a CSCSceneDesc; GetSceneDesc is its reader, while AddSceneCDesc and
	/// AddSceneElementDesc take other types.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddSceneDesc(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 3);
		CSCGameDB obj = (CSCGameDB)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCGameDB");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		CSCSceneDesc arg1 = (CSCSceneDesc)LuaScriptMgr.GetNetObject(L, 3, typeof(CSCSceneDesc));
		obj.AddSceneDesc(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Stores a CSCUnitTipsDesc under the truncated id; GetUnitTipsDesc is its reader.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddUnitTipsDesc(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 3);
		CSCGameDB obj = (CSCGameDB)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCGameDB");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		CSCUnitTipsDesc arg1 = (CSCUnitTipsDesc)LuaScriptMgr.GetNetObject(L, 3, typeof(CSCUnitTipsDesc));
		obj.AddUnitTipsDesc(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddUnitAttrDesc(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 3);
		CSCGameDB obj = (CSCGameDB)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCGameDB");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		CSCUnitAttrDesc arg1 = (CSCUnitAttrDesc)LuaScriptMgr.GetNetObject(L, 3, typeof(CSCUnitAttrDesc));
		obj.AddUnitAttrDesc(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Pairs with GetUnitCDesc for single records; GetAllUnitCDescs returns them as a collection.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddUnitCDesc(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 3);
		CSCGameDB obj = (CSCGameDB)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCGameDB");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		CSCUnitCDesc arg1 = (CSCUnitCDesc)LuaScriptMgr.GetNetObject(L, 3, typeof(CSCUnitCDesc));
		obj.AddUnitCDesc(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Pairs with GetUnitSkinCDesc for one record and GetAllUnitSkinCDescs for the collection.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddUnitSkinCDesc(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 3);
		CSCGameDB obj = (CSCGameDB)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCGameDB");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		CSCUnitSkinCDesc arg1 = (CSCUnitSkinCDesc)LuaScriptMgr.GetNetObject(L, 3, typeof(CSCUnitSkinCDesc));
		obj.AddUnitSkinCDesc(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// The S and C skill descriptors go through separate callbacks with separate types: this one
	/// takes CSCSkillSDesc, AddSkillCDesc takes CSCSkillCDesc.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddSkillSDesc(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 3);
		CSCGameDB obj = (CSCGameDB)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCGameDB");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		CSCSkillSDesc arg1 = (CSCSkillSDesc)LuaScriptMgr.GetNetObject(L, 3, typeof(CSCSkillSDesc));
		obj.AddSkillSDesc(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddSkillCDesc(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 3);
		CSCGameDB obj = (CSCGameDB)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCGameDB");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		CSCSkillCDesc arg1 = (CSCSkillCDesc)LuaScriptMgr.GetNetObject(L, 3, typeof(CSCSkillCDesc));
		obj.AddSkillCDesc(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Stores a CSCSkillStageDesc; GetSkillStageDesc reads it with the same integer id.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddSkillStageDesc(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 3);
		CSCGameDB obj = (CSCGameDB)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCGameDB");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		CSCSkillStageDesc arg1 = (CSCSkillStageDesc)LuaScriptMgr.GetNetObject(L, 3, typeof(CSCSkillStageDesc));
		obj.AddSkillStageDesc(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Takes a CSCBuffSDesc; the matching CSCBuffCDesc goes through AddBuffCDesc instead.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddBuffSDesc(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 3);
		CSCGameDB obj = (CSCGameDB)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCGameDB");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		CSCBuffSDesc arg1 = (CSCBuffSDesc)LuaScriptMgr.GetNetObject(L, 3, typeof(CSCBuffSDesc));
		obj.AddBuffSDesc(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddBuffCDesc(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 3);
		CSCGameDB obj = (CSCGameDB)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCGameDB");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		CSCBuffCDesc arg1 = (CSCBuffCDesc)LuaScriptMgr.GetNetObject(L, 3, typeof(CSCBuffCDesc));
		obj.AddBuffCDesc(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Stores a CSCUnitEffectCDesc; GetUnitEffectCDesc is its reader.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddUnitEffectCDesc(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 3);
		CSCGameDB obj = (CSCGameDB)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCGameDB");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		CSCUnitEffectCDesc arg1 = (CSCUnitEffectCDesc)LuaScriptMgr.GetNetObject(L, 3, typeof(CSCUnitEffectCDesc));
		obj.AddUnitEffectCDesc(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Stores a CSCUIWordTipsDesc under the truncated id; GetUIWordTipsDesc is its reader.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddUIWordTipsDesc(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 3);
		CSCGameDB obj = (CSCGameDB)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCGameDB");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		CSCUIWordTipsDesc arg1 = (CSCUIWordTipsDesc)LuaScriptMgr.GetNetObject(L, 3, typeof(CSCUIWordTipsDesc));
		obj.AddUIWordTipsDesc(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Adds entries one key at a time, whereas GetStringKVMapDesc takes no key and pushes the whole
	/// Dictionary&lt;int, CSCStringKVMapDesc&gt;.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddStringKVMapDesc(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 3);
		CSCGameDB obj = (CSCGameDB)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCGameDB");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		CSCStringKVMapDesc arg1 = (CSCStringKVMapDesc)LuaScriptMgr.GetNetObject(L, 3, typeof(CSCStringKVMapDesc));
		obj.AddStringKVMapDesc(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Same asymmetry as AddStringKVMapDesc: added one id at a time, but GetVaildLanguageDesc
	/// returns the entire Dictionary&lt;int, CSCVaildLanguageDesc&gt;.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddVaildLanguageDesc(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 3);
		CSCGameDB obj = (CSCGameDB)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCGameDB");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		CSCVaildLanguageDesc arg1 = (CSCVaildLanguageDesc)LuaScriptMgr.GetNetObject(L, 3, typeof(CSCVaildLanguageDesc));
		obj.AddVaildLanguageDesc(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Stores a CSCUIPrefabWordDesc; GetUIPrefabWordDesc reads it back with the same id.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddUIPrefabWordDesc(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 3);
		CSCGameDB obj = (CSCGameDB)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCGameDB");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		CSCUIPrefabWordDesc arg1 = (CSCUIPrefabWordDesc)LuaScriptMgr.GetNetObject(L, 3, typeof(CSCUIPrefabWordDesc));
		obj.AddUIPrefabWordDesc(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Stores a CSCSummonUnitSDesc; GetSummonUnitSDesc is its reader.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddSummonUnitSDesc(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 3);
		CSCGameDB obj = (CSCGameDB)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCGameDB");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		CSCSummonUnitSDesc arg1 = (CSCSummonUnitSDesc)LuaScriptMgr.GetNetObject(L, 3, typeof(CSCSummonUnitSDesc));
		obj.AddSummonUnitSDesc(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Stores a CSCSkillCExtEfxDesc; GetSkillCExtEfxDesc is its reader.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddSkillCExtEfxDesc(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 3);
		CSCGameDB obj = (CSCGameDB)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCGameDB");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		CSCSkillCExtEfxDesc arg1 = (CSCSkillCExtEfxDesc)LuaScriptMgr.GetNetObject(L, 3, typeof(CSCSkillCExtEfxDesc));
		obj.AddSkillCExtEfxDesc(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Stores a CSCUnitBornStageCDesc under the truncated id; GetUnitBornStageCDesc is its reader.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddUnitBornStageCDesc(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 3);
		CSCGameDB obj = (CSCGameDB)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCGameDB");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		CSCUnitBornStageCDesc arg1 = (CSCUnitBornStageCDesc)LuaScriptMgr.GetNetObject(L, 3, typeof(CSCUnitBornStageCDesc));
		obj.AddUnitBornStageCDesc(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Stores by integer id only, yet GetSceneCDescByName also reaches CSCSceneCDesc objects by
	/// text, so the name key must come from inside CSCGameDB.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddSceneCDesc(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 3);
		CSCGameDB obj = (CSCGameDB)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCGameDB");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		CSCSceneCDesc arg1 = (CSCSceneCDesc)LuaScriptMgr.GetNetObject(L, 3, typeof(CSCSceneCDesc));
		obj.AddSceneCDesc(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// The only Add with two keys, so four slots: db:AddSkillLevelDesc(3001, 2, desc) puts the
	/// descriptor in slot 4. Each number is truncated on its own and passed in this order, and
	/// GetSkillLevelDesc takes the same two numbers in the same positions.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddSkillLevelDesc(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 4);
		CSCGameDB obj = (CSCGameDB)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCGameDB");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		CSCSkillLevelDesc arg2 = (CSCSkillLevelDesc)LuaScriptMgr.GetNetObject(L, 4, typeof(CSCSkillLevelDesc));
		obj.AddSkillLevelDesc(arg0,arg1,arg2);
		return 0;
	}

	/// <summary>
	/// Stores a CSCSceneElementDesc; it can be read singly through GetSceneElementDesc or walked
	/// through GetSceneElementDescEnumerator.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddSceneElementDesc(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 3);
		CSCGameDB obj = (CSCGameDB)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCGameDB");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		CSCSceneElementDesc arg1 = (CSCSceneElementDesc)LuaScriptMgr.GetNetObject(L, 3, typeof(CSCSceneElementDesc));
		obj.AddSceneElementDesc(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Each single-record Get has this two-slot form: receiver in slot 1, id in slot 2, one pushed
	/// result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetUnitSDesc(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSCGameDB obj = (CSCGameDB)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCGameDB");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		CSCUnitSDesc o = obj.GetUnitSDesc(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetNPCDesc(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSCGameDB obj = (CSCGameDB)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCGameDB");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		CSCNPCDesc o = obj.GetNPCDesc(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetUnitAttrDesc(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSCGameDB obj = (CSCGameDB)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCGameDB");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		CSCUnitAttrDesc o = obj.GetUnitAttrDesc(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetUnitCDesc(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSCGameDB obj = (CSCGameDB)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCGameDB");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		CSCUnitCDesc o = obj.GetUnitCDesc(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	/// <summary>
	/// Takes only the receiver and pushes the returned Dictionary&lt;int, CSCUnitCDesc&gt; as one
	/// object instead of a record per key.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAllUnitCDescs(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		CSCGameDB obj = (CSCGameDB)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCGameDB");
		System.Collections.Generic.Dictionary<int,CSCUnitCDesc> o = obj.GetAllUnitCDescs();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetUnitSkinCDesc(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSCGameDB obj = (CSCGameDB)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCGameDB");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		CSCUnitSkinCDesc o = obj.GetUnitSkinCDesc(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	/// <summary>
	/// Same shape as GetAllUnitCDescs but for skin descriptors; only the receiver slot is counted.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAllUnitSkinCDescs(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		CSCGameDB obj = (CSCGameDB)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCGameDB");
		System.Collections.Generic.Dictionary<int,CSCUnitSkinCDesc> o = obj.GetAllUnitSkinCDescs();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSkillMapDesc(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSCGameDB obj = (CSCGameDB)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCGameDB");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		CSCSkillMapDesc o = obj.GetSkillMapDesc(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBuffMapDesc(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSCGameDB obj = (CSCGameDB)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCGameDB");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		CSCBuffMapDesc o = obj.GetBuffMapDesc(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBuffDisplayCDesc(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSCGameDB obj = (CSCGameDB)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCGameDB");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		CSCBuffDisplayCDesc o = obj.GetBuffDisplayCDesc(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSceneDesc(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSCGameDB obj = (CSCGameDB)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCGameDB");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		CSCSceneDesc o = obj.GetSceneDesc(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPetDesc(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSCGameDB obj = (CSCGameDB)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCGameDB");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		CSCPetDesc o = obj.GetPetDesc(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCommanderSkillSDesc(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSCGameDB obj = (CSCGameDB)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCGameDB");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		CSCCommnanderSkillSDesc o = obj.GetCommanderSkillSDesc(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSkillSDesc(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSCGameDB obj = (CSCGameDB)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCGameDB");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		CSCSkillSDesc o = obj.GetSkillSDesc(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetWeaponTypeDesc(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSCGameDB obj = (CSCGameDB)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCGameDB");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		CSCWeaponTypeDesc o = obj.GetWeaponTypeDesc(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetEquipDesc(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSCGameDB obj = (CSCGameDB)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCGameDB");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		CSCEquipDesc o = obj.GetEquipDesc(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSkillCDesc(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSCGameDB obj = (CSCGameDB)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCGameDB");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		CSCSkillCDesc o = obj.GetSkillCDesc(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	/// <summary>
	/// Reads records stored through AddAIBehaviorDesc; only the names differ, the key and type are
	/// the same.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAIBehaviorTreeDesc(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSCGameDB obj = (CSCGameDB)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCGameDB");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		CSCAIBehaviorTreeDesc o = obj.GetAIBehaviorTreeDesc(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSkillRandomDesc(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSCGameDB obj = (CSCGameDB)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCGameDB");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		CSCSkillRandomDesc o = obj.GetSkillRandomDesc(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetUnitTipsDesc(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSCGameDB obj = (CSCGameDB)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCGameDB");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		CSCUnitTipsDesc o = obj.GetUnitTipsDesc(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSkillStageDesc(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSCGameDB obj = (CSCGameDB)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCGameDB");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		CSCSkillStageDesc o = obj.GetSkillStageDesc(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBuffSDesc(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSCGameDB obj = (CSCGameDB)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCGameDB");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		CSCBuffSDesc o = obj.GetBuffSDesc(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBuffCDesc(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSCGameDB obj = (CSCGameDB)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCGameDB");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		CSCBuffCDesc o = obj.GetBuffCDesc(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetUnitEffectCDesc(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSCGameDB obj = (CSCGameDB)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCGameDB");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		CSCUnitEffectCDesc o = obj.GetUnitEffectCDesc(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetUIWordTipsDesc(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSCGameDB obj = (CSCGameDB)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCGameDB");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		CSCUIWordTipsDesc o = obj.GetUIWordTipsDesc(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	/// <summary>
	/// Takes no id: the count is 1, just the receiver, and the whole Dictionary&lt;int,
	/// CSCStringKVMapDesc&gt; is pushed as one object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetStringKVMapDesc(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		CSCGameDB obj = (CSCGameDB)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCGameDB");
		System.Collections.Generic.Dictionary<int,CSCStringKVMapDesc> o = obj.GetStringKVMapDesc();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	/// <summary>
	/// Like GetStringKVMapDesc, returns the full Dictionary&lt;int, CSCVaildLanguageDesc&gt; and
	/// reads no key.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetVaildLanguageDesc(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		CSCGameDB obj = (CSCGameDB)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCGameDB");
		System.Collections.Generic.Dictionary<int,CSCVaildLanguageDesc> o = obj.GetVaildLanguageDesc();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSummonUnitSDesc(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSCGameDB obj = (CSCGameDB)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCGameDB");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		CSCSummonUnitSDesc o = obj.GetSummonUnitSDesc(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSkillCExtEfxDesc(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSCGameDB obj = (CSCGameDB)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCGameDB");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		CSCSkillCExtEfxDesc o = obj.GetSkillCExtEfxDesc(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetUnitBornStageCDesc(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSCGameDB obj = (CSCGameDB)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCGameDB");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		CSCUnitBornStageCDesc o = obj.GetUnitBornStageCDesc(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSceneCDesc(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSCGameDB obj = (CSCGameDB)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCGameDB");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		CSCSceneCDesc o = obj.GetSceneCDesc(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	/// <summary>
	/// The only lookup keyed by text: slot 2 is read as a string rather than a number, giving a
	/// second route to CSCSceneCDesc besides GetSceneCDesc.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSceneCDescByName(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSCGameDB obj = (CSCGameDB)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCGameDB");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		CSCSceneCDesc o = obj.GetSceneCDescByName(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetUIPrefabWordDesc(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSCGameDB obj = (CSCGameDB)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCGameDB");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		CSCUIPrefabWordDesc o = obj.GetUIPrefabWordDesc(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	/// <summary>
	/// Three slots: receiver plus the two integer keys, in the same order AddSkillLevelDesc takes
	/// them.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSkillLevelDesc(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 3);
		CSCGameDB obj = (CSCGameDB)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCGameDB");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		CSCSkillLevelDesc o = obj.GetSkillLevelDesc(arg0,arg1);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSceneElementDesc(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSCGameDB obj = (CSCGameDB)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCGameDB");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		CSCSceneElementDesc o = obj.GetSceneElementDesc(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	/// <summary>
	/// Returns a Dictionary&lt;int, CSCSceneElementDesc&gt;.Enumerator, a .NET struct, through Push
	/// rather than PushObject. A Dictionary enumerator's MoveNext throws once the dictionary behind
	/// it changes, so that dictionary must stay unchanged while Lua walks it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSceneElementDescEnumerator(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		CSCGameDB obj = (CSCGameDB)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCGameDB");
		System.Collections.Generic.Dictionary<int,CSCSceneElementDesc>.Enumerator o = obj.GetSceneElementDescEnumerator();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Pushes the result through Push, so Lua receives the bool value directly rather than through
	/// PushObject like the descriptor lookups.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsLanguageDataInitFinish(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		CSCGameDB obj = (CSCGameDB)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCGameDB");
		bool o = obj.IsLanguageDataInitFinish();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Takes only the receiver and returns nothing to Lua; whatever it changes lives inside
	/// CSCGameDB.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ForceCSharpBattleLogic(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		CSCGameDB obj = (CSCGameDB)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCGameDB");
		obj.ForceCSharpBattleLogic();
		return 0;
	}

	/// <summary>
	/// Same form as ForceCSharpBattleLogic: receiver only, no result pushed, all effects inside
	/// CSCGameDB.OnGameRestart.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnGameRestart(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		CSCGameDB obj = (CSCGameDB)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCGameDB");
		obj.OnGameRestart();
		return 0;
	}

	/// <summary>
	/// Cached Type pushed by GetClassType; it is the same typeof(CSCGameDB) value that Register
	/// passes to RegisterLib.
	/// </summary>
	private static Type classType = typeof(CSCGameDB);
}
