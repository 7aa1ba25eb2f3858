/*
 * Registers UnityEngine.UI.Slider.SliderEvent for Lua with no properties, only New and
 * GetClassType, and gives UnityEvent<float> as its base type.
 */
using System;
using LuaInterface;

public class UnityEngine_UI_Slider_SliderEventWrap
{
	static Type classType = typeof(UnityEngine.UI.Slider.SliderEvent);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateSliderEvent),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.Slider.SliderEvent", typeof(UnityEngine.UI.Slider.SliderEvent), regs, fields, typeof(UnityEngine.Events.UnityEvent<float>));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateSliderEvent(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		UnityEngine.UI.Slider.SliderEvent obj = new UnityEngine.UI.Slider.SliderEvent();
		// The new event is pushed with PushObject, the same call the slider wrapper uses when
		// returning onValueChanged.
		LuaScriptMgr.PushObject(L, obj);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
}
