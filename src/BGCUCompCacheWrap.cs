/*
 * Exposes one Unity component class to Lua scripts as a library named BGCUCompCache, with a table
 * of callable methods and a table of readable and writable fields. Register must run for a Lua
 * state before any script uses the library; after that, every access from Lua enters one of the
 * static callbacks below. Field callbacks resolve the instance in stack slot 1, check it, then
 * push or assign a single member. Method callbacks check the argument count, fetch the instance,
 * convert the other arguments and forward the call; the only state kept here is the cached class
 * type.
 */
using UnityEngine;

using System;

using LuaInterface;
using Object = UnityEngine.Object;


/// <summary>
/// Holds only static callbacks and is never instantiated. Each callback receives the Lua stack
/// pointer as its sole parameter and returns how many results it left on that stack, following the
/// Lua C function convention.
/// </summary>
public class BGCUCompCacheWrap
{
	/// <summary>
	/// Builds the method and field tables and hands them to LuaScriptMgr in one call. A name that
	/// appears in neither table stays invisible to Lua, even if a callback with that name exists
	/// below.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Each entry pairs the exact string Lua uses with the callback that serves it, so
		// spellings such as "SetAsFowRederer" must be kept as written. "__eq" is the Lua
		// metamethod name for ==, and "New" maps to a callback that always raises an error.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("Active", Active),
			new LuaMethod("InitAsHero", InitAsHero),
			new LuaMethod("InitAsBattleUnit", InitAsBattleUnit),
			new LuaMethod("InitAsBattleUnitSlow", InitAsBattleUnitSlow),
			new LuaMethod("InitAsBullet", InitAsBullet),
			new LuaMethod("InitAsBulletSlow", InitAsBulletSlow),
			new LuaMethod("InitComponents", InitComponents),
			new LuaMethod("SetAsFowRederer", SetAsFowRederer),
			new LuaMethod("SetAsFowRevealer", SetAsFowRevealer),
			new LuaMethod("InvisiblityRendererInit", InvisiblityRendererInit),
			new LuaMethod("ClearAll", ClearAll),
			new LuaMethod("Awake", Awake),
			new LuaMethod("Start", Start),
			new LuaMethod("OnEnable", OnEnable),
			new LuaMethod("OnGSDisable", OnGSDisable),
			new LuaMethod("OnDestroy", OnDestroy),
			new LuaMethod("Reset", Reset),
			new LuaMethod("OnUpdate", OnUpdate),
			new LuaMethod("OnLateUpdate", OnLateUpdate),
			new LuaMethod("OnThreadUpdate", OnThreadUpdate),
			new LuaMethod("OnBorn", OnBorn),
			new LuaMethod("OnDead", OnDead),
			new LuaMethod("New", _CreateBGCUCompCache),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// A read such as unit.damping calls the getter with the instance in slot 1. An assignment
		// such as unit.damping = 2 calls the setter with the instance in slot 1, the key in slot 2
		// and the new value in slot 3, which is why every setter reads slot 3.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("CTransform", get_CTransform, set_CTransform),
			new LuaField("CAnimation", get_CAnimation, set_CAnimation),
			new LuaField("CAnimator", get_CAnimator, set_CAnimator),
			new LuaField("CGSAnimator", get_CGSAnimator, set_CGSAnimator),
			new LuaField("CDataController", get_CDataController, set_CDataController),
			new LuaField("CMaterialCtrl", get_CMaterialCtrl, set_CMaterialCtrl),
			new LuaField("CEffectController", get_CEffectController, set_CEffectController),
			new LuaField("CInvisibilityEfxRenderer", get_CInvisibilityEfxRenderer, set_CInvisibilityEfxRenderer),
			new LuaField("CInvisibilityOpaqueRenderer", get_CInvisibilityOpaqueRenderer, set_CInvisibilityOpaqueRenderer),
			new LuaField("CAnimatorController", get_CAnimatorController, set_CAnimatorController),
			new LuaField("CMovment", get_CMovment, set_CMovment),
			new LuaField("CMovmentCtrl", get_CMovmentCtrl, set_CMovmentCtrl),
			new LuaField("CBuffDisplay", get_CBuffDisplay, set_CBuffDisplay),
			new LuaField("CShadowRenderer", get_CShadowRenderer, set_CShadowRenderer),
			new LuaField("CUnitTopObjCtrl", get_CUnitTopObjCtrl, set_CUnitTopObjCtrl),
			new LuaField("CSmallMapLogic", get_CSmallMapLogic, set_CSmallMapLogic),
			new LuaField("CFOWRevealer", get_CFOWRevealer, set_CFOWRevealer),
			new LuaField("CFOWRenderers", get_CFOWRenderers, set_CFOWRenderers),
			new LuaField("CDeathDisplay", get_CDeathDisplay, set_CDeathDisplay),
			new LuaField("CHeroDisplay", get_CHeroDisplay, set_CHeroDisplay),
			new LuaField("CScaleCtrl", get_CScaleCtrl, set_CScaleCtrl),
			new LuaField("CColorCtrl", get_CColorCtrl, set_CColorCtrl),
			new LuaField("CCameraCtrl", get_CCameraCtrl, set_CCameraCtrl),
			new LuaField("CWeaponCtrl", get_CWeaponCtrl, set_CWeaponCtrl),
			new LuaField("CSpeColorCtrl", get_CSpeColorCtrl, set_CSpeColorCtrl),
			new LuaField("forwardDistance", get_forwardDistance, set_forwardDistance),
			new LuaField("forwardDistanceAttacking", get_forwardDistanceAttacking, set_forwardDistanceAttacking),
			new LuaField("damping", get_damping, set_damping),
			new LuaField("dampingAttacking", get_dampingAttacking, set_dampingAttacking),
			new LuaField("CWWiseHandler", get_CWWiseHandler, set_CWWiseHandler),
			new LuaField("CTurretCtrl", get_CTurretCtrl, set_CTurretCtrl),
			new LuaField("CDroneCtrl", get_CDroneCtrl, set_CDroneCtrl),
			new LuaField("CRagdollCtrl", get_CRagdollCtrl, set_CRagdollCtrl),
			new LuaField("CDevourCtrl", get_CDevourCtrl, set_CDevourCtrl),
			new LuaField("type", get_type, set_type),
			new LuaField("GScomponent", get_GScomponent, set_GScomponent),
			new LuaField("lastUpdateTime", get_lastUpdateTime, set_lastUpdateTime),
			new LuaField("updateInterval", get_updateInterval, set_updateInterval),
			new LuaField("FadeInCom", get_FadeInCom, set_FadeInCom),
			new LuaField("CameraOffSet", get_CameraOffSet, set_CameraOffSet),
			new LuaField("CameraOffSetBuilding", get_CameraOffSetBuilding, set_CameraOffSetBuilding),
			new LuaField("CameraRotation", get_CameraRotation, set_CameraRotation),
		};

		// Registers both tables under the global name BGCUCompCache and passes
		// typeof(GSEMonoBehaviour) as the base type used for member lookup.
		LuaScriptMgr.RegisterLib(L, "BGCUCompCache", typeof(BGCUCompCache), regs, fields, typeof(GSEMonoBehaviour));
	}

	/// <summary>
	/// Serves BGCUCompCache.New from Lua and always refuses. luaL_error raises a Lua error and does
	/// not return normally, so scripts can only work with instances that C# code has already pushed
	/// to them.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateBGCUCompCache(IntPtr L)
	{
		LuaDLL.luaL_error(L, "BGCUCompCache class does not have a constructor function");
		return 0;
	}

	/// <summary>
	/// The Type that GetClassType pushes. It is static and set once when the wrapper type is first
	/// used, so every call pushes the same reference.
	/// </summary>
	static Type classType = typeof(BGCUCompCache);

	/// <summary>
	/// Pushes the wrapped class's Type and returns 1 for that single result. It reads no arguments,
	/// so it works whether it is called on the library table or on an instance.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Shows the getter pattern used by every instance field below: resolve slot 1 to the wrapped
	/// object, raise a Lua error if that fails, otherwise push the member and return 1. CTransform
	/// is a Transform, so it goes through Push, the overload used here for Unity objects; plain
	/// .NET references further down use PushObject.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_CTransform(IntPtr L)
	{
		// GetLuaObject yields the C# object bound to the value in slot 1, or null when that slot
		// holds no bound object.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		// The direct cast requires slot 1 to wrap a BGCUCompCache or a subclass; only a null
		// result reaches the error branch below.
		BGCUCompCache obj = (BGCUCompCache)o;

		// The two messages depend on what was indexed. A table in slot 1 covers a read through a
		// table rather than an instance, for example BGCUCompCache.CTransform on the library
		// table. Anything else gets a message like Lua's own error for indexing nil.
		if (obj == null)
		{
			// lua_type_32 reports the raw Lua type of slot 1 without converting it, so the check
			// still works when GetLuaObject found nothing.
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CTransform");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CTransform on a nil value");
			}
		}

		// Because luaL_error does not return, this line runs only when obj was resolved. A null
		// CTransform field is still pushed, and Lua then sees nil.
		LuaScriptMgr.Push(L, obj.CTransform);
		// Reports one value, the field, left on the stack as the result of the index operation.
		return 1;
	}

	/// <summary>
	/// Same shape as get_CTransform. The Animation component is a Unity object and goes through
	/// Push, so an empty field reaches Lua as nil.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_CAnimation(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CAnimation");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CAnimation on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.CAnimation);
		return 1;
	}

	/// <summary>
	/// Reads the cached Animator through the Unity-object Push overload. Nothing is looked up on a
	/// GameObject here, so the value is whatever was last stored in the field, by C# or by
	/// set_CAnimator.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_CAnimator(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CAnimator");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CAnimator on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.CAnimator);
		return 1;
	}

	/// <summary>
	/// GPUSkinning.GPUSkinning_Animator is pushed with PushObject, the path for plain .NET objects.
	/// This matches set_CGSAnimator, which reads the value back with GetNetObject rather than
	/// GetUnityObject.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_CGSAnimator(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CGSAnimator");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CGSAnimator on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.CGSAnimator);
		return 1;
	}

	/// <summary>
	/// Pushes whatever BGCUDataController is stored in the field, through PushObject. Beyond
	/// resolving the instance in slot 1, the getter does no checks of its own.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_CDataController(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CDataController");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CDataController on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.CDataController);
		return 1;
	}

	/// <summary>
	/// Pushes the BGCUMaterialController field via PushObject. set_CMaterialCtrl is the only
	/// callback here through which Lua can replace it.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_CMaterialCtrl(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CMaterialCtrl");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CMaterialCtrl on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.CMaterialCtrl);
		return 1;
	}

	/// <summary>
	/// Pushes the BGCUEffectController field. The error text names CEffectController, so a failure
	/// shows which field access was attempted.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_CEffectController(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CEffectController");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CEffectController on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.CEffectController);
		return 1;
	}

	/// <summary>
	/// Pushes the BGCUInvisibilityEfxRenderer field as stored. Reading it never triggers
	/// InvisiblityRendererInit or any other setup.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_CInvisibilityEfxRenderer(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CInvisibilityEfxRenderer");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CInvisibilityEfxRenderer on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.CInvisibilityEfxRenderer);
		return 1;
	}

	/// <summary>
	/// Companion of the previous getter for the BGCUInvisibilityOpaqueRenderer field, pushed the
	/// same way through PushObject.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_CInvisibilityOpaqueRenderer(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CInvisibilityOpaqueRenderer");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CInvisibilityOpaqueRenderer on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.CInvisibilityOpaqueRenderer);
		return 1;
	}

	/// <summary>
	/// Pushes the BGCUAnimatorController field, a separate member from CAnimator above; the two are
	/// read and written independently.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_CAnimatorController(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CAnimatorController");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CAnimatorController on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.CAnimatorController);
		return 1;
	}

	/// <summary>
	/// Exposes the BGCUMovement field under the Lua name CMovment, spelled exactly as the field, so
	/// scripts must use that spelling.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_CMovment(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CMovment");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CMovment on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.CMovment);
		return 1;
	}

	/// <summary>
	/// Pushes the BGCUMovementController field as CMovmentCtrl. It is distinct from CMovment even
	/// though both names share a prefix.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_CMovmentCtrl(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CMovmentCtrl");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CMovmentCtrl on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.CMovmentCtrl);
		return 1;
	}

	/// <summary>
	/// Pushes the BGCUBuffDisplay field through PushObject, with the same instance check as the
	/// other getters.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_CBuffDisplay(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CBuffDisplay");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CBuffDisplay on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.CBuffDisplay);
		return 1;
	}

	/// <summary>
	/// Pushes the BGCUShadowRenderer field. The check covers only the instance in slot 1, not the
	/// field's own value.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_CShadowRenderer(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CShadowRenderer");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CShadowRenderer on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.CShadowRenderer);
		return 1;
	}

	/// <summary>
	/// Pushes the UIUnitTopObjCtrl field via PushObject. Its setter reads the new value with
	/// GetNetObject.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_CUnitTopObjCtrl(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CUnitTopObjCtrl");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CUnitTopObjCtrl on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.CUnitTopObjCtrl);
		return 1;
	}

	/// <summary>
	/// Unlike the controllers around it, UISmallMapLogic goes through the Unity-object Push, and
	/// its setter uses GetUnityObject to match.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_CSmallMapLogic(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CSmallMapLogic");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CSmallMapLogic on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.CSmallMapLogic);
		return 1;
	}

	/// <summary>
	/// Pushes the BGCUFOWRevealer field only. The range and shadow height for the revealer are
	/// passed through the SetAsFowRevealer method, not through this field.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_CFOWRevealer(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CFOWRevealer");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CFOWRevealer on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.CFOWRevealer);
		return 1;
	}

	/// <summary>
	/// Pushes the BGCUFOWRenderers field, kept separate from CFOWRevealer. SetAsFowRederer is the
	/// method Lua calls for the renderer side.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_CFOWRenderers(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CFOWRenderers");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CFOWRenderers on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.CFOWRenderers);
		return 1;
	}

	/// <summary>
	/// Pushes the BGCUDeathDisplay field. OnDead is reached through its own callback, and this
	/// getter does not call it.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_CDeathDisplay(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CDeathDisplay");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CDeathDisplay on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.CDeathDisplay);
		return 1;
	}

	/// <summary>
	/// Pushes the BGCUHeroDisplay field as currently stored. InitAsHero is the related entry point
	/// on the method side.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_CHeroDisplay(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CHeroDisplay");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CHeroDisplay on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.CHeroDisplay);
		return 1;
	}

	/// <summary>
	/// Pushes the BGCUScaleCtrl field through PushObject.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_CScaleCtrl(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CScaleCtrl");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CScaleCtrl on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.CScaleCtrl);
		return 1;
	}

	/// <summary>
	/// Pushes the BGCUColorCtrl field. CSpeColorCtrl further down is a separate member with its own
	/// getter and setter.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_CColorCtrl(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CColorCtrl");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CColorCtrl on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.CColorCtrl);
		return 1;
	}

	/// <summary>
	/// Pushes the BGCUCameraCtrl field. The camera offsets and rotation stored directly on the
	/// instance have their own getters near the end.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_CCameraCtrl(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CCameraCtrl");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CCameraCtrl on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.CCameraCtrl);
		return 1;
	}

	/// <summary>
	/// Pushes the BGCUWeaponCtrl field through PushObject.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_CWeaponCtrl(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CWeaponCtrl");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CWeaponCtrl on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.CWeaponCtrl);
		return 1;
	}

	/// <summary>
	/// Pushes the BGCUSpeColorCtrl field, independently of CColorCtrl.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_CSpeColorCtrl(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CSpeColorCtrl");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CSpeColorCtrl on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.CSpeColorCtrl);
		return 1;
	}

	/// <summary>
	/// For number fields, Push widens the float to a Lua number, a double, without loss; for
	/// example, 2.5f arrives as 2.5. Writing goes the other way, with a narrowing cast.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_forwardDistance(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name forwardDistance");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index forwardDistance on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.forwardDistance);
		return 1;
	}

	/// <summary>
	/// Same number path as forwardDistance, for the separate forwardDistanceAttacking value; each
	/// of the two is read on its own.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_forwardDistanceAttacking(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name forwardDistanceAttacking");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index forwardDistanceAttacking on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.forwardDistanceAttacking);
		return 1;
	}

	/// <summary>
	/// Pushes the float damping as a Lua number, unchanged, with no clamping or range check.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_damping(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name damping");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index damping on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.damping);
		return 1;
	}

	/// <summary>
	/// Pushes dampingAttacking, the counterpart of damping, through the same number path.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_dampingAttacking(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name dampingAttacking");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index dampingAttacking on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.dampingAttacking);
		return 1;
	}

	/// <summary>
	/// BGCUWwiseHandler is pushed with the Unity-object Push overload, and its setter reads it with
	/// GetUnityObject. The Lua name is spelled CWWiseHandler.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_CWWiseHandler(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CWWiseHandler");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CWWiseHandler on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.CWWiseHandler);
		return 1;
	}

	/// <summary>
	/// Pushes the BGCUTurretController field through PushObject.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_CTurretCtrl(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CTurretCtrl");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CTurretCtrl on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.CTurretCtrl);
		return 1;
	}

	/// <summary>
	/// Pushes the BGCUDroneController field through PushObject.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_CDroneCtrl(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CDroneCtrl");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CDroneCtrl on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.CDroneCtrl);
		return 1;
	}

	/// <summary>
	/// Pushes the BGCURagdollController field through PushObject.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_CRagdollCtrl(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CRagdollCtrl");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CRagdollCtrl on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.CRagdollCtrl);
		return 1;
	}

	/// <summary>
	/// Pushes the DevourController field. Its type lacks the BGCU prefix but is handled exactly
	/// like the other controllers.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_CDevourCtrl(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CDevourCtrl");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CDevourCtrl on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.CDevourCtrl);
		return 1;
	}

	/// <summary>
	/// Pushes the U1UnitCompType enum value with Push. set_type reads the value back through
	/// GetNetObject and unboxes it, so the two directions use different conversion paths.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_type(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name type");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index type on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.type);
		return 1;
	}

	/// <summary>
	/// GPUSkinning_Com is pushed as a Unity object, unlike the GPUSkinning_Animator behind
	/// CGSAnimator, which goes through PushObject.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_GScomponent(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name GScomponent");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index GScomponent on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.GScomponent);
		return 1;
	}

	/// <summary>
	/// Pushes the float lastUpdateTime, which is kept on each instance, unlike updateInterval,
	/// which is static.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_lastUpdateTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name lastUpdateTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index lastUpdateTime on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.lastUpdateTime);
		return 1;
	}

	/// <summary>
	/// updateInterval is a static member of BGCUCompCache, so this getter skips the instance lookup
	/// and its error branch. Reading it through any instance or through the library table gives the
	/// same value.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_updateInterval(IntPtr L)
	{
		LuaScriptMgr.Push(L, BGCUCompCache.updateInterval);
		return 1;
	}

	/// <summary>
	/// FadeInComponent is pushed with the Unity-object overload and written back through
	/// GetUnityObject in set_FadeInCom.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_FadeInCom(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name FadeInCom");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index FadeInCom on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.FadeInCom);
		return 1;
	}

	/// <summary>
	/// Vector3 is a struct, so Push sends a copy of the offset. Changing x on the result in Lua
	/// leaves the field untouched; a new offset takes effect only when a whole vector is assigned
	/// through set_CameraOffSet.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_CameraOffSet(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CameraOffSet");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CameraOffSet on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.CameraOffSet);
		return 1;
	}

	/// <summary>
	/// Pushes a copy of the CameraOffSetBuilding vector, which is stored apart from CameraOffSet.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_CameraOffSetBuilding(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CameraOffSetBuilding");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CameraOffSetBuilding on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.CameraOffSetBuilding);
		return 1;
	}

	/// <summary>
	/// CameraRotation is held as a Vector3 rather than a Quaternion, so Lua reads and writes three
	/// components. As with the offsets, the pushed value is a copy.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_CameraRotation(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CameraRotation");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CameraRotation on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.CameraRotation);
		return 1;
	}

	/// <summary>
	/// Shows the setter pattern used by every writable field below: resolve slot 1 as the getters
	/// do, raise the same Lua error on failure, then convert slot 3 to the field's type and store
	/// it. It returns 0 because an assignment produces no Lua results.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_CTransform(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		// This branch is identical to the getters', so a failed write gives the same text as a
		// failed read; for example, an assignment on nil reports "attempt to index CTransform on a
		// nil value".
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CTransform");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CTransform on a nil value");
			}
		}

		// Slot 3 holds the assigned value, after the instance in slot 1 and the key in slot 2.
		// GetUnityObject converts it to a Transform; assigning nil stores null and clears the
		// cached reference.
		obj.CTransform = (Transform)LuaScriptMgr.GetUnityObject(L, 3, typeof(Transform));
		return 0;
	}

	/// <summary>
	/// Stores an Animation read from slot 3 through GetUnityObject. Only the cached reference
	/// changes; no component is added to or removed from any object.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_CAnimation(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CAnimation");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CAnimation on a nil value");
			}
		}

		obj.CAnimation = (Animation)LuaScriptMgr.GetUnityObject(L, 3, typeof(Animation));
		return 0;
	}

	/// <summary>
	/// Replaces the cached Animator reference with the Unity object in slot 3. Later reads of
	/// CAnimator, from C# or Lua, see the new value.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_CAnimator(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CAnimator");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CAnimator on a nil value");
			}
		}

		obj.CAnimator = (Animator)LuaScriptMgr.GetUnityObject(L, 3, typeof(Animator));
		return 0;
	}

	/// <summary>
	/// Reads the GPU-skinning animator with GetNetObject and the .NET type, the plain-object path
	/// that matches the PushObject in get_CGSAnimator.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_CGSAnimator(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CGSAnimator");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CGSAnimator on a nil value");
			}
		}

		// The type argument tells GetNetObject what slot 3 must hold, and the explicit cast stores
		// the result under the field's declared type.
		obj.CGSAnimator = (GPUSkinning.GPUSkinning_Animator)LuaScriptMgr.GetNetObject(L, 3, typeof(GPUSkinning.GPUSkinning_Animator));
		return 0;
	}

	/// <summary>
	/// Stores the BGCUDataController found in slot 3 via GetNetObject.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_CDataController(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CDataController");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CDataController on a nil value");
			}
		}

		obj.CDataController = (BGCUDataController)LuaScriptMgr.GetNetObject(L, 3, typeof(BGCUDataController));
		return 0;
	}

	/// <summary>
	/// Stores the BGCUMaterialController from slot 3. Like every setter here, it does not notify
	/// the old or the new controller of the change.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_CMaterialCtrl(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CMaterialCtrl");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CMaterialCtrl on a nil value");
			}
		}

		obj.CMaterialCtrl = (BGCUMaterialController)LuaScriptMgr.GetNetObject(L, 3, typeof(BGCUMaterialController));
		return 0;
	}

	/// <summary>
	/// Stores the BGCUEffectController read from slot 3.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_CEffectController(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CEffectController");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CEffectController on a nil value");
			}
		}

		obj.CEffectController = (BGCUEffectController)LuaScriptMgr.GetNetObject(L, 3, typeof(BGCUEffectController));
		return 0;
	}

	/// <summary>
	/// Stores the BGCUInvisibilityEfxRenderer from slot 3 without calling InvisiblityRendererInit.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_CInvisibilityEfxRenderer(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CInvisibilityEfxRenderer");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CInvisibilityEfxRenderer on a nil value");
			}
		}

		obj.CInvisibilityEfxRenderer = (BGCUInvisibilityEfxRenderer)LuaScriptMgr.GetNetObject(L, 3, typeof(BGCUInvisibilityEfxRenderer));
		return 0;
	}

	/// <summary>
	/// Stores the BGCUInvisibilityOpaqueRenderer from slot 3, independently of the effect renderer
	/// field.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_CInvisibilityOpaqueRenderer(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CInvisibilityOpaqueRenderer");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CInvisibilityOpaqueRenderer on a nil value");
			}
		}

		obj.CInvisibilityOpaqueRenderer = (BGCUInvisibilityOpaqueRenderer)LuaScriptMgr.GetNetObject(L, 3, typeof(BGCUInvisibilityOpaqueRenderer));
		return 0;
	}

	/// <summary>
	/// Stores the BGCUAnimatorController from slot 3 and leaves CAnimator unchanged.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_CAnimatorController(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CAnimatorController");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CAnimatorController on a nil value");
			}
		}

		obj.CAnimatorController = (BGCUAnimatorController)LuaScriptMgr.GetNetObject(L, 3, typeof(BGCUAnimatorController));
		return 0;
	}

	/// <summary>
	/// Stores the BGCUMovement from slot 3 in the field Lua spells CMovment.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_CMovment(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CMovment");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CMovment on a nil value");
			}
		}

		obj.CMovment = (BGCUMovement)LuaScriptMgr.GetNetObject(L, 3, typeof(BGCUMovement));
		return 0;
	}

	/// <summary>
	/// Stores the BGCUMovementController from slot 3.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_CMovmentCtrl(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CMovmentCtrl");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CMovmentCtrl on a nil value");
			}
		}

		obj.CMovmentCtrl = (BGCUMovementController)LuaScriptMgr.GetNetObject(L, 3, typeof(BGCUMovementController));
		return 0;
	}

	/// <summary>
	/// Stores the BGCUBuffDisplay from slot 3.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_CBuffDisplay(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CBuffDisplay");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CBuffDisplay on a nil value");
			}
		}

		obj.CBuffDisplay = (BGCUBuffDisplay)LuaScriptMgr.GetNetObject(L, 3, typeof(BGCUBuffDisplay));
		return 0;
	}

	/// <summary>
	/// Stores the BGCUShadowRenderer from slot 3.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_CShadowRenderer(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CShadowRenderer");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CShadowRenderer on a nil value");
			}
		}

		obj.CShadowRenderer = (BGCUShadowRenderer)LuaScriptMgr.GetNetObject(L, 3, typeof(BGCUShadowRenderer));
		return 0;
	}

	/// <summary>
	/// Stores the UIUnitTopObjCtrl from slot 3 through the .NET object path.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_CUnitTopObjCtrl(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CUnitTopObjCtrl");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CUnitTopObjCtrl on a nil value");
			}
		}

		obj.CUnitTopObjCtrl = (UIUnitTopObjCtrl)LuaScriptMgr.GetNetObject(L, 3, typeof(UIUnitTopObjCtrl));
		return 0;
	}

	/// <summary>
	/// Reads UISmallMapLogic with GetUnityObject, matching the Unity-object Push in its getter.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_CSmallMapLogic(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CSmallMapLogic");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CSmallMapLogic on a nil value");
			}
		}

		obj.CSmallMapLogic = (UISmallMapLogic)LuaScriptMgr.GetUnityObject(L, 3, typeof(UISmallMapLogic));
		return 0;
	}

	/// <summary>
	/// Stores the BGCUFOWRevealer from slot 3. No range or shadow height is applied by this
	/// assignment; those go through SetAsFowRevealer.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_CFOWRevealer(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CFOWRevealer");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CFOWRevealer on a nil value");
			}
		}

		obj.CFOWRevealer = (BGCUFOWRevealer)LuaScriptMgr.GetNetObject(L, 3, typeof(BGCUFOWRevealer));
		return 0;
	}

	/// <summary>
	/// Stores the BGCUFOWRenderers from slot 3.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_CFOWRenderers(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CFOWRenderers");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CFOWRenderers on a nil value");
			}
		}

		obj.CFOWRenderers = (BGCUFOWRenderers)LuaScriptMgr.GetNetObject(L, 3, typeof(BGCUFOWRenderers));
		return 0;
	}

	/// <summary>
	/// Stores the BGCUDeathDisplay from slot 3.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_CDeathDisplay(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CDeathDisplay");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CDeathDisplay on a nil value");
			}
		}

		obj.CDeathDisplay = (BGCUDeathDisplay)LuaScriptMgr.GetNetObject(L, 3, typeof(BGCUDeathDisplay));
		return 0;
	}

	/// <summary>
	/// Stores the BGCUHeroDisplay from slot 3.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_CHeroDisplay(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CHeroDisplay");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CHeroDisplay on a nil value");
			}
		}

		obj.CHeroDisplay = (BGCUHeroDisplay)LuaScriptMgr.GetNetObject(L, 3, typeof(BGCUHeroDisplay));
		return 0;
	}

	/// <summary>
	/// Stores the BGCUScaleCtrl from slot 3.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_CScaleCtrl(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CScaleCtrl");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CScaleCtrl on a nil value");
			}
		}

		obj.CScaleCtrl = (BGCUScaleCtrl)LuaScriptMgr.GetNetObject(L, 3, typeof(BGCUScaleCtrl));
		return 0;
	}

	/// <summary>
	/// Stores the BGCUColorCtrl from slot 3.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_CColorCtrl(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CColorCtrl");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CColorCtrl on a nil value");
			}
		}

		obj.CColorCtrl = (BGCUColorCtrl)LuaScriptMgr.GetNetObject(L, 3, typeof(BGCUColorCtrl));
		return 0;
	}

	/// <summary>
	/// Stores the BGCUCameraCtrl from slot 3. The camera vectors on the instance keep their values.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_CCameraCtrl(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CCameraCtrl");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CCameraCtrl on a nil value");
			}
		}

		obj.CCameraCtrl = (BGCUCameraCtrl)LuaScriptMgr.GetNetObject(L, 3, typeof(BGCUCameraCtrl));
		return 0;
	}

	/// <summary>
	/// Stores the BGCUWeaponCtrl from slot 3.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_CWeaponCtrl(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CWeaponCtrl");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CWeaponCtrl on a nil value");
			}
		}

		obj.CWeaponCtrl = (BGCUWeaponCtrl)LuaScriptMgr.GetNetObject(L, 3, typeof(BGCUWeaponCtrl));
		return 0;
	}

	/// <summary>
	/// Stores the BGCUSpeColorCtrl from slot 3.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_CSpeColorCtrl(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CSpeColorCtrl");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CSpeColorCtrl on a nil value");
			}
		}

		obj.CSpeColorCtrl = (BGCUSpeColorCtrl)LuaScriptMgr.GetNetObject(L, 3, typeof(BGCUSpeColorCtrl));
		return 0;
	}

	/// <summary>
	/// Number setters read slot 3 as a double and narrow it to float before storing.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_forwardDistance(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name forwardDistance");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index forwardDistance on a nil value");
			}
		}

		// The float cast rounds to single precision: 0.1 is stored as about 0.100000001, and a
		// number above roughly 3.4e38 becomes infinity. No range check is applied.
		obj.forwardDistance = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Writes forwardDistanceAttacking with the same double-to-float narrowing and leaves
	/// forwardDistance untouched.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_forwardDistanceAttacking(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name forwardDistanceAttacking");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index forwardDistanceAttacking on a nil value");
			}
		}

		obj.forwardDistanceAttacking = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Writes damping after narrowing the slot 3 number to float. Zero and negative values are
	/// stored as given.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_damping(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name damping");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index damping on a nil value");
			}
		}

		obj.damping = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Writes dampingAttacking the same way, independently of damping.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_dampingAttacking(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name dampingAttacking");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index dampingAttacking on a nil value");
			}
		}

		obj.dampingAttacking = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Reads a BGCUWwiseHandler Unity object from slot 3, the counterpart of the Unity-object Push
	/// in get_CWWiseHandler.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_CWWiseHandler(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CWWiseHandler");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CWWiseHandler on a nil value");
			}
		}

		obj.CWWiseHandler = (BGCUWwiseHandler)LuaScriptMgr.GetUnityObject(L, 3, typeof(BGCUWwiseHandler));
		return 0;
	}

	/// <summary>
	/// Stores the BGCUTurretController from slot 3.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_CTurretCtrl(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CTurretCtrl");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CTurretCtrl on a nil value");
			}
		}

		obj.CTurretCtrl = (BGCUTurretController)LuaScriptMgr.GetNetObject(L, 3, typeof(BGCUTurretController));
		return 0;
	}

	/// <summary>
	/// Stores the BGCUDroneController from slot 3.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_CDroneCtrl(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CDroneCtrl");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CDroneCtrl on a nil value");
			}
		}

		obj.CDroneCtrl = (BGCUDroneController)LuaScriptMgr.GetNetObject(L, 3, typeof(BGCUDroneController));
		return 0;
	}

	/// <summary>
	/// Stores the BGCURagdollController from slot 3.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_CRagdollCtrl(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CRagdollCtrl");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CRagdollCtrl on a nil value");
			}
		}

		obj.CRagdollCtrl = (BGCURagdollController)LuaScriptMgr.GetNetObject(L, 3, typeof(BGCURagdollController));
		return 0;
	}

	/// <summary>
	/// Stores the DevourController from slot 3 through the .NET object path.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_CDevourCtrl(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CDevourCtrl");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CDevourCtrl on a nil value");
			}
		}

		obj.CDevourCtrl = (DevourController)LuaScriptMgr.GetNetObject(L, 3, typeof(DevourController));
		return 0;
	}

	/// <summary>
	/// Reads slot 3 with GetNetObject and the U1UnitCompType type, then unboxes the result into the
	/// enum field.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_type(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name type");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index type on a nil value");
			}
		}

		// The cast unboxes, so slot 3 must yield a boxed U1UnitCompType; nil cannot be stored in
		// this enum field.
		obj.type = (U1UnitCompType)LuaScriptMgr.GetNetObject(L, 3, typeof(U1UnitCompType));
		return 0;
	}

	/// <summary>
	/// Reads GPUSkinning_Com as a Unity object with GetUnityObject, while the related CGSAnimator
	/// field uses the .NET object path.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_GScomponent(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name GScomponent");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index GScomponent on a nil value");
			}
		}

		obj.GScomponent = (GPUSkinning_Com)LuaScriptMgr.GetUnityObject(L, 3, typeof(GPUSkinning_Com));
		return 0;
	}

	/// <summary>
	/// Lets Lua overwrite lastUpdateTime directly; the number is narrowed to float before it is
	/// stored.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_lastUpdateTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name lastUpdateTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index lastUpdateTime on a nil value");
			}
		}

		obj.lastUpdateTime = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Writes the static updateInterval without resolving slot 1. One assignment, through any
	/// instance or the library table, changes the value every BGCUCompCache instance reads.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_updateInterval(IntPtr L)
	{
		// Slot 3 is still the value slot, as for instance setters, because Lua passes the indexed
		// object and the key first even when the field is static.
		BGCUCompCache.updateInterval = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Reads a FadeInComponent Unity object from slot 3 and stores it; nil clears the reference.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_FadeInCom(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name FadeInCom");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index FadeInCom on a nil value");
			}
		}

		obj.FadeInCom = (FadeInComponent)LuaScriptMgr.GetUnityObject(L, 3, typeof(FadeInComponent));
		return 0;
	}

	/// <summary>
	/// Vector setters read slot 3 with GetVector3 and assign the whole struct at once.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_CameraOffSet(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CameraOffSet");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CameraOffSet on a nil value");
			}
		}

		// GetVector3 builds a new Vector3 from the Lua value, so a vector (0, 10, -5) from a
		// script is stored as exactly those three components, all replaced together.
		obj.CameraOffSet = LuaScriptMgr.GetVector3(L, 3);
		return 0;
	}

	/// <summary>
	/// Replaces CameraOffSetBuilding with the vector in slot 3 and leaves CameraOffSet as it was.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_CameraOffSetBuilding(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CameraOffSetBuilding");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CameraOffSetBuilding on a nil value");
			}
		}

		obj.CameraOffSetBuilding = LuaScriptMgr.GetVector3(L, 3);
		return 0;
	}

	/// <summary>
	/// Replaces CameraRotation with the three-component vector from slot 3. The values are stored
	/// as given, with no normalizing or wrapping of angles; for example, 370 stays 370.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_CameraRotation(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CameraRotation");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CameraRotation on a nil value");
			}
		}

		obj.CameraRotation = LuaScriptMgr.GetVector3(L, 3);
		return 0;
	}

	/// <summary>
	/// Shows the pattern for method callbacks: require an exact argument count with the instance as
	/// argument 1, fetch it with GetUnityObjectSelf, convert the rest, call the method and return 0
	/// because nothing is pushed back. Active takes nothing else, so Lua calls it as unit:Active().
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Active(IntPtr L)
	{
		// The count includes the instance. A dot call such as unit.Active() without the colon
		// passes zero arguments and fails this check.
		LuaScriptMgr.CheckArgsCount(L, 1);
		// GetUnityObjectSelf takes the class name for its error text and resolves argument 1 to
		// the wrapped Unity object. Unlike the field getters, this callback has no separate nil
		// branch.
		BGCUCompCache obj = (BGCUCompCache)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUCompCache");
		obj.Active();
		return 0;
	}

	/// <summary>
	/// Forwards InitAsHero with no arguments beyond the instance. Whatever it initializes happens
	/// inside BGCUCompCache, not in this callback.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int InitAsHero(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BGCUCompCache obj = (BGCUCompCache)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUCompCache");
		obj.InitAsHero();
		return 0;
	}

	/// <summary>
	/// Takes three arguments in this order: the instance, side and index; for example,
	/// unit:InitAsBattleUnit(1, 4).
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int InitAsBattleUnit(IntPtr L)
	{
		// Exactly three values must be on the stack. Leaving out index, or adding an extra
		// argument, fails the count check before anything is converted.
		LuaScriptMgr.CheckArgsCount(L, 3);
		BGCUCompCache obj = (BGCUCompCache)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUCompCache");
		// Lua numbers are doubles and the int cast truncates toward zero, so 1.9 becomes 1 and
		// -0.5 becomes 0. Callers need whole numbers to get the values they mean.
		int side = (int)LuaScriptMgr.GetNumber(L, 2);
		// index is converted the same way, so 4.0 and 4.7 both reach InitAsBattleUnit as 4.
		int index = (int)LuaScriptMgr.GetNumber(L, 3);
		obj.InitAsBattleUnit(side, index);
		return 0;
	}

	/// <summary>
	/// Uses the same argument layout and truncating conversion as InitAsBattleUnit, but forwards to
	/// the Slow variant.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int InitAsBattleUnitSlow(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		BGCUCompCache obj = (BGCUCompCache)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUCompCache");
		int side = (int)LuaScriptMgr.GetNumber(L, 2);
		int index = (int)LuaScriptMgr.GetNumber(L, 3);
		obj.InitAsBattleUnitSlow(side, index);
		return 0;
	}

	/// <summary>
	/// Forwards InitAsBullet with only the instance as argument.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int InitAsBullet(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BGCUCompCache obj = (BGCUCompCache)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUCompCache");
		obj.InitAsBullet();
		return 0;
	}

	/// <summary>
	/// Forwards InitAsBulletSlow, the counterpart of InitAsBullet, with only the instance.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int InitAsBulletSlow(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BGCUCompCache obj = (BGCUCompCache)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUCompCache");
		obj.InitAsBulletSlow();
		return 0;
	}

	/// <summary>
	/// Forwards InitComponents. The wrapper fills none of the cached fields itself; any lookup of
	/// components happens inside BGCUCompCache.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int InitComponents(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BGCUCompCache obj = (BGCUCompCache)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUCompCache");
		obj.InitComponents();
		return 0;
	}

	/// <summary>
	/// Forwards SetAsFowRederer, spelled as in the wrapped class, with no arguments beyond the
	/// instance.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetAsFowRederer(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BGCUCompCache obj = (BGCUCompCache)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUCompCache");
		obj.SetAsFowRederer();
		return 0;
	}

	/// <summary>
	/// Passes range and shadowHeight on as doubles, with no narrowing to float, so a script's 12.75
	/// arrives as exactly 12.75.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetAsFowRevealer(IntPtr L)
	{
		// Takes three arguments: the instance, then range, then shadowHeight. Their order on the
		// stack decides which parameter receives which number.
		LuaScriptMgr.CheckArgsCount(L, 3);
		BGCUCompCache obj = (BGCUCompCache)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUCompCache");
		double range = LuaScriptMgr.GetNumber(L, 2);
		double shadowHeight = LuaScriptMgr.GetNumber(L, 3);
		obj.SetAsFowRevealer(range, shadowHeight);
		return 0;
	}

	/// <summary>
	/// Forwards InvisiblityRendererInit with only the instance.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int InvisiblityRendererInit(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BGCUCompCache obj = (BGCUCompCache)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUCompCache");
		obj.InvisiblityRendererInit();
		return 0;
	}

	/// <summary>
	/// Forwards ClearAll. The getters afterwards return whatever values ClearAll leaves in the
	/// fields.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ClearAll(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BGCUCompCache obj = (BGCUCompCache)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUCompCache");
		obj.ClearAll();
		return 0;
	}

	/// <summary>
	/// Lets Lua call Awake directly on an existing instance. Each script call runs it again,
	/// separately from any other caller.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Awake(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BGCUCompCache obj = (BGCUCompCache)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUCompCache");
		obj.Awake();
		return 0;
	}

	/// <summary>
	/// Forwards Start with only the instance; each call from Lua runs it again.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Start(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BGCUCompCache obj = (BGCUCompCache)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUCompCache");
		obj.Start();
		return 0;
	}

	/// <summary>
	/// Forwards OnEnable with only the instance.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int OnEnable(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BGCUCompCache obj = (BGCUCompCache)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUCompCache");
		obj.OnEnable();
		return 0;
	}

	/// <summary>
	/// Forwards OnGSDisable with only the instance.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int OnGSDisable(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BGCUCompCache obj = (BGCUCompCache)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUCompCache");
		obj.OnGSDisable();
		return 0;
	}

	/// <summary>
	/// Calls OnDestroy as an ordinary method on the instance; the wrapper itself destroys nothing.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int OnDestroy(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BGCUCompCache obj = (BGCUCompCache)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUCompCache");
		obj.OnDestroy();
		return 0;
	}

	/// <summary>
	/// Forwards Reset with only the instance.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Reset(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BGCUCompCache obj = (BGCUCompCache)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUCompCache");
		obj.Reset();
		return 0;
	}

	/// <summary>
	/// Forwards one OnUpdate call per Lua invocation. A script that drives it every frame pays for
	/// one count check and one instance lookup each time.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int OnUpdate(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BGCUCompCache obj = (BGCUCompCache)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUCompCache");
		obj.OnUpdate();
		return 0;
	}

	/// <summary>
	/// Forwards OnLateUpdate with only the instance.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int OnLateUpdate(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BGCUCompCache obj = (BGCUCompCache)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUCompCache");
		obj.OnLateUpdate();
		return 0;
	}

	/// <summary>
	/// Takes the instance plus two numbers, index and total, and narrows both to float before the
	/// call.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int OnThreadUpdate(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		BGCUCompCache obj = (BGCUCompCache)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUCompCache");
		// index arrives as a float, not an int, so a fractional value such as 2.5 passes through
		// unchanged. total is converted the same way.
		float index = (float)LuaScriptMgr.GetNumber(L, 2);
		float total = (float)LuaScriptMgr.GetNumber(L, 3);
		obj.OnThreadUpdate(index, total);
		return 0;
	}

	/// <summary>
	/// Takes the instance and a position vector.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int OnBorn(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BGCUCompCache obj = (BGCUCompCache)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUCompCache");
		// GetVector3 reads slot 2 as one Vector3, so the position must be a single vector value.
		// Calling unit:OnBorn(x, y, z) passes four arguments and fails the count check.
		Vector3 pos = LuaScriptMgr.GetVector3(L, 2);
		obj.OnBorn(pos);
		return 0;
	}

	/// <summary>
	/// Forwards OnDead with only the instance.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int OnDead(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BGCUCompCache obj = (BGCUCompCache)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUCompCache");
		obj.OnDead();
		return 0;
	}

	/// <summary>
	/// Backs the __eq entry, so Lua's == on two wrapped objects gives the result of this
	/// comparison.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		// Lua passes both operands of ==, so exactly two arguments are expected.
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as-cast yields null for anything that is not a UnityEngine.Object instead of
		// throwing, so unrelated operands raise no error here.
		Object left = LuaScriptMgr.GetLuaObject(L, 1) as Object;
		Object right = LuaScriptMgr.GetLuaObject(L, 2) as Object;
		// This is UnityEngine.Object's overloaded ==, which compares the two references and also
		// treats a destroyed object as equal to null. Two operands that both cast to null, such as
		// two non-Unity values, compare equal.
		bool equal = left == right;
		// Pushes the boolean as the single result, which Lua uses as the value of the ==
		// expression.
		LuaScriptMgr.Push(L, equal);
		return 1;
	}
}
