/*
 * Exposes the BGCUDoTweenAnimation component to Lua scripts through the LuaInterface binding
 * layer. Register builds a table of method callbacks and a table of property getter/setter pairs,
 * then registers them under the Lua name "BGCUDoTweenAnimation" with GSEMonoBehaviour as the base
 * type. Each method callback checks the argument count, takes the component from stack slot 1 and
 * the arguments from the slots after it, converts them to Unity or .NET types, and forwards the
 * call. Property accessors find the instance at slot 1, and setters read the new value from slot
 * 3. Wherever a TweenCallback is expected, a Lua function is wrapped in a lambda that passes it to
 * LuaDelegateColletor.AddLuaFunc when the delegate fires.
 */
using System;
using LuaInterface;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
/// <summary>
/// Static glue only: it holds no per-instance state, and every callback works on whichever
/// component Lua passes as its first argument.
/// </summary>
public class BGCUDoTweenAnimationWrap
{
	/// <summary>
	/// Must run against a Lua state before any script touches BGCUDoTweenAnimation, because only
	/// the names in the two tables below can be reached from Lua.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Each string is the exact name Lua code uses; renaming one here breaks every script that
		// calls it, even though the C# method is unchanged. "New" points to a callback that always
		// raises an error, and "__eq" installs the equality metamethod.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("ResetOnComplete", ResetOnComplete),
			new LuaMethod("ResetOnUpdate", ResetOnUpdate),
			new LuaMethod("ResetCallbackFun", ResetCallbackFun),
			new LuaMethod("KillAnimation", KillAnimation),
			new LuaMethod("CreateFillAmountAnimation", CreateFillAmountAnimation),
			new LuaMethod("CreateBlinkAnimation", CreateBlinkAnimation),
			new LuaMethod("CreateHpAnimation", CreateHpAnimation),
			new LuaMethod("CreateBulletAnimation", CreateBulletAnimation),
			new LuaMethod("CreateHeroHpAnimation", CreateHeroHpAnimation),
			new LuaMethod("CreateSizeAnimation", CreateSizeAnimation),
			new LuaMethod("CreateTextAnimation", CreateTextAnimation),
			new LuaMethod("CreateLocalMoveYLoopAnimation", CreateLocalMoveYLoopAnimation),
			new LuaMethod("CreateTextFadeOutFadeIn", CreateTextFadeOutFadeIn),
			new LuaMethod("CreateSwitchAnimation", CreateSwitchAnimation),
			new LuaMethod("CreateJumpNumAnimation", CreateJumpNumAnimation),
			new LuaMethod("CreateTaskItemAnimation", CreateTaskItemAnimation),
			new LuaMethod("CreateLocalMoveXLoop", CreateLocalMoveXLoop),
			new LuaMethod("CreateLocalMove", CreateLocalMove),
			new LuaMethod("DoFadeArrow", DoFadeArrow),
			new LuaMethod("MoveAndFade", MoveAndFade),
			new LuaMethod("DoMaterialFlotaAnim", DoMaterialFlotaAnim),
			new LuaMethod("New", _CreateBGCUDoTweenAnimation),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Each entry pairs a getter with a setter, so reading and assigning the Lua property run
		// the get_ and set_ callbacks below.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("ease", get_ease, set_ease),
			new LuaField("onComplete", get_onComplete, set_onComplete),
			new LuaField("onUpdate", get_onUpdate, set_onUpdate),
			new LuaField("callbackFun", get_callbackFun, set_callbackFun),
			new LuaField("animStartAudio", get_animStartAudio, set_animStartAudio),
			new LuaField("animEndAudio", get_animEndAudio, set_animEndAudio),
		};

		// Passing GSEMonoBehaviour as the base type registers the library as deriving from it,
		// while typeof(BGCUDoTweenAnimation) ties the Lua name to the concrete component type.
		LuaScriptMgr.RegisterLib(L, "BGCUDoTweenAnimation", typeof(BGCUDoTweenAnimation), regs, fields, typeof(GSEMonoBehaviour));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateBGCUDoTweenAnimation(IntPtr L)
	{
		// Instances cannot be built from Lua. They have to exist as components already and be
		// handed to scripts, so calling New only raises this Lua error.
		LuaDLL.luaL_error(L, "BGCUDoTweenAnimation class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the cached Type object; the return value of 1 tells Lua that one result was left
		// on the stack.
		LuaScriptMgr.Push(L, BGCUDoTweenAnimationWrap.classType);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_ease(IntPtr L)
	{
		// Slot 1 holds the value being indexed. GetLuaObject yields null when that value is not a
		// mapped C# object, and the cast then leaves obj null.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUDoTweenAnimation obj = (BGCUDoTweenAnimation)o;

		// On a null instance, the error message depends on the Lua type at slot 1. A plain table
		// means the member name is unknown on that table, and any other value is reported as
		// indexing nil.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ease");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ease on a nil value");
			}
		}

		// Pushes the current Ease enum value as the single result.
		LuaScriptMgr.Push(L, obj.ease);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_onComplete(IntPtr L)
	{
		// Same lookup and error reporting as get_ease, but for the onComplete delegate.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUDoTweenAnimation obj = (BGCUDoTweenAnimation)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onComplete");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onComplete on a nil value");
			}
		}

		// Pushes the stored TweenCallback itself. If it was set from Lua, this is the wrapper
		// lambda, not the original Lua function.
		LuaScriptMgr.Push(L, obj.onComplete);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_onUpdate(IntPtr L)
	{
		// Same instance lookup and error path as the other getters, for onUpdate.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUDoTweenAnimation obj = (BGCUDoTweenAnimation)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onUpdate");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onUpdate on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.onUpdate);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_callbackFun(IntPtr L)
	{
		// Same instance lookup and error path as the other getters, for callbackFun.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUDoTweenAnimation obj = (BGCUDoTweenAnimation)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name callbackFun");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index callbackFun on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.callbackFun);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_animStartAudio(IntPtr L)
	{
		// Same instance lookup and error path as the other getters, for animStartAudio.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUDoTweenAnimation obj = (BGCUDoTweenAnimation)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name animStartAudio");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index animStartAudio on a nil value");
			}
		}

		// Pushes the string field as it is stored; whether a null string reaches Lua as nil is
		// decided by the Push overload.
		LuaScriptMgr.Push(L, obj.animStartAudio);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_animEndAudio(IntPtr L)
	{
		// Same instance lookup and error path as the other getters, for animEndAudio.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUDoTweenAnimation obj = (BGCUDoTweenAnimation)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name animEndAudio");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index animEndAudio on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.animEndAudio);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_ease(IntPtr L)
	{
		// Setters use the same slot-1 lookup and the same two error messages as the getters.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUDoTweenAnimation obj = (BGCUDoTweenAnimation)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ease");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ease on a nil value");
			}
		}

		// The new value is read from slot 3 and slot 2 is skipped, which matches the (object, key,
		// value) order of a Lua field assignment. GetNetObject converts the value to the Ease enum
		// type.
		obj.ease = (Ease)LuaScriptMgr.GetNetObject(L, 3, typeof(Ease));
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_onComplete(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUDoTweenAnimation obj = (BGCUDoTweenAnimation)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onComplete");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onComplete on a nil value");
			}
		}

		// The value at slot 3 is checked to choose how it becomes a TweenCallback. A Lua function
		// gets wrapped; anything else goes through GetNetObject as a .NET object of type
		// TweenCallback.
		LuaTypes funcType3 = LuaDLL.lua_type_32(L, 3);

		if (funcType3 != LuaTypes.LUA_TFUNCTION)
		{
			 obj.onComplete = (TweenCallback)LuaScriptMgr.GetNetObject(L, 3, typeof(TweenCallback));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
			// The lambda captures this one LuaFunction. When the tween invokes onComplete, the Lua
			// function is handed to LuaDelegateColletor.AddLuaFunc instead of being called inside
			// the delegate. Every assignment creates a new wrapper.
			obj.onComplete = () => { LuaDelegateColletor.AddLuaFunc(func); };
		}

		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_onUpdate(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUDoTweenAnimation obj = (BGCUDoTweenAnimation)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onUpdate");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onUpdate on a nil value");
			}
		}

		// Same branching as set_onComplete: a Lua function is wrapped, and any other value is
		// converted as a .NET TweenCallback.
		LuaTypes funcType3 = LuaDLL.lua_type_32(L, 3);

		if (funcType3 != LuaTypes.LUA_TFUNCTION)
		{
			 obj.onUpdate = (TweenCallback)LuaScriptMgr.GetNetObject(L, 3, typeof(TweenCallback));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
			// Each time the tween invokes onUpdate, the captured Lua function is passed to
			// LuaDelegateColletor.AddLuaFunc again.
			obj.onUpdate = () => { LuaDelegateColletor.AddLuaFunc(func); };
		}

		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_callbackFun(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUDoTweenAnimation obj = (BGCUDoTweenAnimation)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name callbackFun");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index callbackFun on a nil value");
			}
		}

		// Same branching as the other callback setters, stored into callbackFun.
		LuaTypes funcType3 = LuaDLL.lua_type_32(L, 3);

		if (funcType3 != LuaTypes.LUA_TFUNCTION)
		{
			 obj.callbackFun = (TweenCallback)LuaScriptMgr.GetNetObject(L, 3, typeof(TweenCallback));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
			// Wraps the Lua function in the same way as the onComplete and onUpdate setters, so
			// all three callback fields behave alike.
			obj.callbackFun = () => { LuaDelegateColletor.AddLuaFunc(func); };
		}

		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_animStartAudio(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUDoTweenAnimation obj = (BGCUDoTweenAnimation)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name animStartAudio");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index animStartAudio on a nil value");
			}
		}

		// The string is read from slot 3, again skipping the key at slot 2.
		obj.animStartAudio = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_animEndAudio(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUDoTweenAnimation obj = (BGCUDoTweenAnimation)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name animEndAudio");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index animEndAudio on a nil value");
			}
		}

		// Same slot-3 read as set_animStartAudio, for the end-of-animation audio field.
		obj.animEndAudio = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ResetOnComplete(IntPtr L)
	{
		// Exactly one argument is accepted, the component itself, so Lua must call this with
		// method syntax (obj:ResetOnComplete()).
		LuaScriptMgr.CheckArgsCount(L, 1);
		BGCUDoTweenAnimation obj = (BGCUDoTweenAnimation)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUDoTweenAnimation");
		obj.ResetOnComplete();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ResetOnUpdate(IntPtr L)
	{
		// Same shape as ResetOnComplete: only the self argument, then a direct forward.
		LuaScriptMgr.CheckArgsCount(L, 1);
		BGCUDoTweenAnimation obj = (BGCUDoTweenAnimation)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUDoTweenAnimation");
		obj.ResetOnUpdate();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ResetCallbackFun(IntPtr L)
	{
		// Same shape as ResetOnComplete, forwarding to ResetCallbackFun.
		LuaScriptMgr.CheckArgsCount(L, 1);
		BGCUDoTweenAnimation obj = (BGCUDoTweenAnimation)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUDoTweenAnimation");
		obj.ResetCallbackFun();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int KillAnimation(IntPtr L)
	{
		// Two arguments: the component and the GameObject whose animation is passed to
		// KillAnimation.
		LuaScriptMgr.CheckArgsCount(L, 2);
		BGCUDoTweenAnimation obj = (BGCUDoTweenAnimation)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUDoTweenAnimation");
		GameObject arg0 = (GameObject)LuaScriptMgr.GetUnityObject(L, 2, typeof(GameObject));
		obj.KillAnimation(arg0);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int CreateFillAmountAnimation(IntPtr L)
	{
		// Six slots: self, an Image, three numbers and a callback. Lua numbers are doubles and are
		// narrowed to float here.
		LuaScriptMgr.CheckArgsCount(L, 6);
		BGCUDoTweenAnimation obj = (BGCUDoTweenAnimation)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUDoTweenAnimation");
		Image arg0 = (Image)LuaScriptMgr.GetUnityObject(L, 2, typeof(Image));
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 4);
		float arg3 = (float)LuaScriptMgr.GetNumber(L, 5);
		TweenCallback arg4 = null;
		LuaTypes funcType6 = LuaDLL.lua_type_32(L, 6);

		if (funcType6 != LuaTypes.LUA_TFUNCTION)
		{
			 arg4 = (TweenCallback)LuaScriptMgr.GetNetObject(L, 6, typeof(TweenCallback));
		}
		else
		{
			// Method callbacks fetch the function with GetLuaFunction, while the property setters
			// use ToLuaFunction. Both results are wrapped in the same way.
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 6);
			arg4 = () => { LuaDelegateColletor.AddLuaFunc(func); };
		}

		// Only the converted values are forwarded. The Lua stack is left alone and nothing is
		// pushed, so Lua receives no return value.
		obj.CreateFillAmountAnimation(arg0, arg1, arg2, arg3, arg4);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int CreateBlinkAnimation(IntPtr L)
	{
		// Five slots: self, an Image, a Color read from slot 3, a float and a callback at slot 5.
		LuaScriptMgr.CheckArgsCount(L, 5);
		BGCUDoTweenAnimation obj = (BGCUDoTweenAnimation)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUDoTweenAnimation");
		Image arg0 = (Image)LuaScriptMgr.GetUnityObject(L, 2, typeof(Image));
		Color arg1 = LuaScriptMgr.GetColor(L, 3);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 4);
		TweenCallback arg3 = null;
		LuaTypes funcType5 = LuaDLL.lua_type_32(L, 5);

		if (funcType5 != LuaTypes.LUA_TFUNCTION)
		{
			 arg3 = (TweenCallback)LuaScriptMgr.GetNetObject(L, 5, typeof(TweenCallback));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 5);
			arg3 = () => { LuaDelegateColletor.AddLuaFunc(func); };
		}

		obj.CreateBlinkAnimation(arg0, arg1, arg2, arg3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int CreateHpAnimation(IntPtr L)
	{
		// Five slots with no callback: self, an Image and three numbers narrowed to float.
		LuaScriptMgr.CheckArgsCount(L, 5);
		BGCUDoTweenAnimation obj = (BGCUDoTweenAnimation)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUDoTweenAnimation");
		Image arg0 = (Image)LuaScriptMgr.GetUnityObject(L, 2, typeof(Image));
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 4);
		float arg3 = (float)LuaScriptMgr.GetNumber(L, 5);
		obj.CreateHpAnimation(arg0, arg1, arg2, arg3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int CreateBulletAnimation(IntPtr L)
	{
		// Same argument layout as CreateHpAnimation: self, an Image and three floats.
		LuaScriptMgr.CheckArgsCount(L, 5);
		BGCUDoTweenAnimation obj = (BGCUDoTweenAnimation)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUDoTweenAnimation");
		Image arg0 = (Image)LuaScriptMgr.GetUnityObject(L, 2, typeof(Image));
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 4);
		float arg3 = (float)LuaScriptMgr.GetNumber(L, 5);
		obj.CreateBulletAnimation(arg0, arg1, arg2, arg3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int CreateHeroHpAnimation(IntPtr L)
	{
		// Nine slots in a fixed order: self, a RectTransform, a CanvasGroup, two Vector2 values
		// and four floats.
		LuaScriptMgr.CheckArgsCount(L, 9);
		BGCUDoTweenAnimation obj = (BGCUDoTweenAnimation)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUDoTweenAnimation");
		RectTransform arg0 = (RectTransform)LuaScriptMgr.GetUnityObject(L, 2, typeof(RectTransform));
		CanvasGroup arg1 = (CanvasGroup)LuaScriptMgr.GetUnityObject(L, 3, typeof(CanvasGroup));
		Vector2 arg2 = LuaScriptMgr.GetVector2(L, 4);
		Vector2 arg3 = LuaScriptMgr.GetVector2(L, 5);
		float arg4 = (float)LuaScriptMgr.GetNumber(L, 6);
		float arg5 = (float)LuaScriptMgr.GetNumber(L, 7);
		float arg6 = (float)LuaScriptMgr.GetNumber(L, 8);
		float arg7 = (float)LuaScriptMgr.GetNumber(L, 9);
		obj.CreateHeroHpAnimation(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int CreateSizeAnimation(IntPtr L)
	{
		// Four slots: self, a RectTransform, a Vector2 and a float.
		LuaScriptMgr.CheckArgsCount(L, 4);
		BGCUDoTweenAnimation obj = (BGCUDoTweenAnimation)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUDoTweenAnimation");
		RectTransform arg0 = (RectTransform)LuaScriptMgr.GetUnityObject(L, 2, typeof(RectTransform));
		Vector2 arg1 = LuaScriptMgr.GetVector2(L, 3);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 4);
		obj.CreateSizeAnimation(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int CreateTextAnimation(IntPtr L)
	{
		// Five slots. The string at slot 3 is read with GetLuaString, and the callback at slot 5
		// is wrapped like the others.
		LuaScriptMgr.CheckArgsCount(L, 5);
		BGCUDoTweenAnimation obj = (BGCUDoTweenAnimation)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUDoTweenAnimation");
		Text arg0 = (Text)LuaScriptMgr.GetUnityObject(L, 2, typeof(Text));
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 4);
		TweenCallback arg3 = null;
		LuaTypes funcType5 = LuaDLL.lua_type_32(L, 5);

		if (funcType5 != LuaTypes.LUA_TFUNCTION)
		{
			 arg3 = (TweenCallback)LuaScriptMgr.GetNetObject(L, 5, typeof(TweenCallback));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 5);
			arg3 = () => { LuaDelegateColletor.AddLuaFunc(func); };
		}

		obj.CreateTextAnimation(arg0, arg1, arg2, arg3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int CreateLocalMoveYLoopAnimation(IntPtr L)
	{
		// Four slots: self, a RectTransform and two floats.
		LuaScriptMgr.CheckArgsCount(L, 4);
		BGCUDoTweenAnimation obj = (BGCUDoTweenAnimation)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUDoTweenAnimation");
		RectTransform arg0 = (RectTransform)LuaScriptMgr.GetUnityObject(L, 2, typeof(RectTransform));
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 4);
		obj.CreateLocalMoveYLoopAnimation(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int CreateTextFadeOutFadeIn(IntPtr L)
	{
		// Four slots: self, a Text, a string and a float. Unlike CreateTextAnimation, no callback
		// is taken.
		LuaScriptMgr.CheckArgsCount(L, 4);
		BGCUDoTweenAnimation obj = (BGCUDoTweenAnimation)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUDoTweenAnimation");
		Text arg0 = (Text)LuaScriptMgr.GetUnityObject(L, 2, typeof(Text));
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 4);
		obj.CreateTextFadeOutFadeIn(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int CreateSwitchAnimation(IntPtr L)
	{
		// Six slots: self, two Transforms, two floats and a callback at slot 6.
		LuaScriptMgr.CheckArgsCount(L, 6);
		BGCUDoTweenAnimation obj = (BGCUDoTweenAnimation)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUDoTweenAnimation");
		Transform arg0 = (Transform)LuaScriptMgr.GetUnityObject(L, 2, typeof(Transform));
		Transform arg1 = (Transform)LuaScriptMgr.GetUnityObject(L, 3, typeof(Transform));
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 4);
		float arg3 = (float)LuaScriptMgr.GetNumber(L, 5);
		TweenCallback arg4 = null;
		LuaTypes funcType6 = LuaDLL.lua_type_32(L, 6);

		if (funcType6 != LuaTypes.LUA_TFUNCTION)
		{
			 arg4 = (TweenCallback)LuaScriptMgr.GetNetObject(L, 6, typeof(TweenCallback));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 6);
			arg4 = () => { LuaDelegateColletor.AddLuaFunc(func); };
		}

		obj.CreateSwitchAnimation(arg0, arg1, arg2, arg3, arg4);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int CreateJumpNumAnimation(IntPtr L)
	{
		// Six slots: self, a Text, two integers, a string and a float.
		LuaScriptMgr.CheckArgsCount(L, 6);
		BGCUDoTweenAnimation obj = (BGCUDoTweenAnimation)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUDoTweenAnimation");
		Text arg0 = (Text)LuaScriptMgr.GetUnityObject(L, 2, typeof(Text));
		// The cast truncates toward zero, so Lua 3.7 becomes 3 and -3.7 becomes -3. Fractional
		// values are silently dropped rather than rounded.
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
		string arg3 = LuaScriptMgr.GetLuaString(L, 5);
		float arg4 = (float)LuaScriptMgr.GetNumber(L, 6);
		obj.CreateJumpNumAnimation(arg0, arg1, arg2, arg3, arg4);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int CreateTaskItemAnimation(IntPtr L)
	{
		// Six slots, with an integer first: the int, a CanvasGroup, a Transform, an Image and a
		// callback.
		LuaScriptMgr.CheckArgsCount(L, 6);
		BGCUDoTweenAnimation obj = (BGCUDoTweenAnimation)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUDoTweenAnimation");
		// Truncated the same way as the integers in CreateJumpNumAnimation.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		CanvasGroup arg1 = (CanvasGroup)LuaScriptMgr.GetUnityObject(L, 3, typeof(CanvasGroup));
		Transform arg2 = (Transform)LuaScriptMgr.GetUnityObject(L, 4, typeof(Transform));
		Image arg3 = (Image)LuaScriptMgr.GetUnityObject(L, 5, typeof(Image));
		TweenCallback arg4 = null;
		LuaTypes funcType6 = LuaDLL.lua_type_32(L, 6);

		if (funcType6 != LuaTypes.LUA_TFUNCTION)
		{
			 arg4 = (TweenCallback)LuaScriptMgr.GetNetObject(L, 6, typeof(TweenCallback));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 6);
			arg4 = () => { LuaDelegateColletor.AddLuaFunc(func); };
		}

		obj.CreateTaskItemAnimation(arg0, arg1, arg2, arg3, arg4);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int CreateLocalMoveXLoop(IntPtr L)
	{
		// Five slots: self, a RectTransform and three floats.
		LuaScriptMgr.CheckArgsCount(L, 5);
		BGCUDoTweenAnimation obj = (BGCUDoTweenAnimation)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUDoTweenAnimation");
		RectTransform arg0 = (RectTransform)LuaScriptMgr.GetUnityObject(L, 2, typeof(RectTransform));
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 4);
		float arg3 = (float)LuaScriptMgr.GetNumber(L, 5);
		obj.CreateLocalMoveXLoop(arg0, arg1, arg2, arg3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int CreateLocalMove(IntPtr L)
	{
		// Four slots: self, a RectTransform, a Vector3 read from slot 3 and a float.
		LuaScriptMgr.CheckArgsCount(L, 4);
		BGCUDoTweenAnimation obj = (BGCUDoTweenAnimation)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUDoTweenAnimation");
		RectTransform arg0 = (RectTransform)LuaScriptMgr.GetUnityObject(L, 2, typeof(RectTransform));
		Vector3 arg1 = LuaScriptMgr.GetVector3(L, 3);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 4);
		obj.CreateLocalMove(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DoFadeArrow(IntPtr L)
	{
		// Four slots: self, a RectTransform and two floats.
		LuaScriptMgr.CheckArgsCount(L, 4);
		BGCUDoTweenAnimation obj = (BGCUDoTweenAnimation)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUDoTweenAnimation");
		RectTransform arg0 = (RectTransform)LuaScriptMgr.GetUnityObject(L, 2, typeof(RectTransform));
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 4);
		obj.DoFadeArrow(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int MoveAndFade(IntPtr L)
	{
		// Six slots: self, a RectTransform, a float, a Vector3 and two more floats, in that order.
		LuaScriptMgr.CheckArgsCount(L, 6);
		BGCUDoTweenAnimation obj = (BGCUDoTweenAnimation)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUDoTweenAnimation");
		RectTransform arg0 = (RectTransform)LuaScriptMgr.GetUnityObject(L, 2, typeof(RectTransform));
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
		Vector3 arg2 = LuaScriptMgr.GetVector3(L, 4);
		float arg3 = (float)LuaScriptMgr.GetNumber(L, 5);
		float arg4 = (float)LuaScriptMgr.GetNumber(L, 6);
		obj.MoveAndFade(arg0, arg1, arg2, arg3, arg4);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DoMaterialFlotaAnim(IntPtr L)
	{
		// Six slots: self, a Material, a string and three floats.
		LuaScriptMgr.CheckArgsCount(L, 6);
		BGCUDoTweenAnimation obj = (BGCUDoTweenAnimation)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUDoTweenAnimation");
		Material arg0 = (Material)LuaScriptMgr.GetUnityObject(L, 2, typeof(Material));
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 4);
		float arg3 = (float)LuaScriptMgr.GetNumber(L, 5);
		float arg4 = (float)LuaScriptMgr.GetNumber(L, 6);
		obj.DoMaterialFlotaAnim(arg0, arg1, arg2, arg3, arg4);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		// Backs the __eq metamethod, so it always receives the two operands being compared.
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as cast gives null for any value that is not a UnityEngine.Object. Two such values
		// therefore both become null and compare equal.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// This uses UnityEngine.Object's overloaded ==, so a destroyed component compares equal to
		// null. Two references to the same live object compare true.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// The Type that GetClassType pushes to Lua; it matches the type given to RegisterLib.
	/// </summary>
	private static Type classType = typeof(BGCUDoTweenAnimation);
}
