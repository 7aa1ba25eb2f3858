/*
 * Turns the static members of LuaARUtil into a Lua library named "LuaARUtil" that scripts call as
 * library functions. Register builds the library from the regs table of name and callback pairs
 * and from the empty fields table. Each callback follows one path. It checks the exact argument
 * count on the Lua stack, reads the arguments by 1-based stack index, and calls the matching
 * LuaARUtil method. It then pushes any result and returns how many values it pushed. Register must
 * run on a Lua state before scripts can use any of these names.
 */
using System;
using LuaInterface;
using UnityEngine;

public class LuaARUtilWrap
{
	/// <summary>
	/// Each entry maps a name seen from Lua to its callback. "New" maps to the constructor
	/// callback, not to a method of the same name. A callback left out of this table can't be
	/// reached from Lua, even if it is defined below.
	/// </summary>
	static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("EnableARMode", EnableARMode),
		new LuaMethod("InitARMode", InitARMode),
		new LuaMethod("CloseARMode", CloseARMode),
		new LuaMethod("IsARMode", IsARMode),
		new LuaMethod("ARAmbientSetting", ARAmbientSetting),
		new LuaMethod("CameraSetClipPlanes", CameraSetClipPlanes),
		new LuaMethod("SceneInitForAR", SceneInitForAR),
		new LuaMethod("EnableUnityARVideo", EnableUnityARVideo),
		new LuaMethod("ARHitTestWithAnchor", ARHitTestWithAnchor),
		new LuaMethod("ARCamGetPosition", ARCamGetPosition),
		new LuaMethod("ARCamGetRotation", ARCamGetRotation),
		new LuaMethod("GetAnchorCounter", GetAnchorCounter),
		new LuaMethod("GetARAnchor", GetARAnchor),
		new LuaMethod("GetUIAnchor", GetUIAnchor),
		new LuaMethod("ShowDebugPanel", ShowDebugPanel),
		new LuaMethod("SetARWorldScale", SetARWorldScale),
		new LuaMethod("ToggleDebugPanel", ToggleDebugPanel),
		new LuaMethod("ToggleAnchorLight", ToggleAnchorLight),
		new LuaMethod("MatMulVec3", MatMulVec3),
		new LuaMethod("MatMulQuater", MatMulQuater),
		new LuaMethod("RaycastObjs", RaycastObjs),
		new LuaMethod("New", _CreateLuaARUtil),
		new LuaMethod("GetClassType", GetClassType),
	};


	/// <summary>
	/// This table is empty, so the library exposes no fields or properties, only the functions in
	/// regs.
	/// </summary>
	static LuaField[] fields = new LuaField[]
	{
	};


	public static void Register(IntPtr L)
	{
		// Registers the table under the global name "LuaARUtil", with System.Object passed as the
		// base type.
		LuaScriptMgr.RegisterLib(L, "LuaARUtil", typeof(LuaARUtil), regs, fields, typeof(System.Object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateLuaARUtil(IntPtr L)
	{
		// Only a call with no arguments constructs an instance. Any other argument count falls
		// through to the error below.
		int count = LuaDLL.lua_gettop_32(L);

		if (count == 0)
		{
			var obj = new LuaARUtil();
			// The new instance goes back to Lua through PushObject, and the return value of 1
			// tells Lua that one result is on the stack.
			LuaScriptMgr.PushObject(L, obj);

			return 1;
		}

		// Raises a Lua error that names LuaARUtil.New for any nonzero argument count.
		LuaDLL.luaL_error(L, "invalid arguments to method: LuaARUtil.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// This cached Type is what GetClassType pushes, so scripts get the LuaARUtil type itself and
	/// not an instance.
	/// </summary>
	static Type classType = typeof(LuaARUtil);

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EnableARMode(IntPtr L)
	{
		// The call fails unless exactly one argument is on the stack. Every other callback checks
		// its own fixed count the same way.
		LuaScriptMgr.CheckArgsCount(L, 1);
		bool enable = LuaScriptMgr.GetBoolean(L, 1);
		bool o = LuaARUtil.EnableARMode(enable);
		// The bool result from LuaARUtil goes back to the script as a single return value.
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InitARMode(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		LuaARUtil.InitARMode();
		return 0;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CloseARMode(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		LuaARUtil.CloseARMode();
		return 0;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsARMode(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		bool o = LuaARUtil.IsARMode();
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ARAmbientSetting(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Lua numbers arrive as doubles and are narrowed to float here, so very precise values
		// lose digits.
		float A_c1 = (float)LuaScriptMgr.GetNumber(L, 1);
		float A_c2 = (float)LuaScriptMgr.GetNumber(L, 2);
		LuaARUtil.ARAmbientSetting(A_c1, A_c2);
		return 0;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CameraSetClipPlanes(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The first argument goes into A_c and the second into B_far, in that order, before both
		// are passed on.
		float A_c = (float)LuaScriptMgr.GetNumber(L, 1);
		float B_far = (float)LuaScriptMgr.GetNumber(L, 2);
		LuaARUtil.CameraSetClipPlanes(A_c, B_far);
		return 0;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SceneInitForAR(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		LuaARUtil.SceneInitForAR();
		return 0;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EnableUnityARVideo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		bool enable = LuaScriptMgr.GetBoolean(L, 1);
		LuaARUtil.EnableUnityARVideo(enable);
		return 0;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ARHitTestWithAnchor(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		float posX = (float)LuaScriptMgr.GetNumber(L, 1);
		float posY = (float)LuaScriptMgr.GetNumber(L, 2);
		// The cast truncates toward zero, so a mask given as 5.9 becomes 5.
		int layer_mask = (int)LuaScriptMgr.GetNumber(L, 3);
		LuaARHitTestResult o = LuaARUtil.ARHitTestWithAnchor(posX, posY, layer_mask);
		// The hit test result is not a Unity object, so it goes through PushObject rather than the
		// Unity object overload.
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ARCamGetPosition(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		UnityEngine.Vector3 o = LuaARUtil.ARCamGetPosition();
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ARCamGetRotation(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		UnityEngine.Quaternion o = LuaARUtil.ARCamGetRotation();
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAnchorCounter(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		int o = LuaARUtil.GetAnchorCounter();
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetARAnchor(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		UnityEngine.Transform o = LuaARUtil.GetARAnchor();
		// The cast to UnityEngine.Object picks the Push overload for Unity objects.
		LuaScriptMgr.Push(L, (UnityEngine.Object)o);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetUIAnchor(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		UnityEngine.Transform o = LuaARUtil.GetUIAnchor();
		LuaScriptMgr.Push(L, (UnityEngine.Object)o);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowDebugPanel(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		bool enable = LuaScriptMgr.GetBoolean(L, 1);
		LuaARUtil.ShowDebugPanel(enable);
		return 0;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetARWorldScale(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		float scale = (float)LuaScriptMgr.GetNumber(L, 1);
		LuaARUtil.SetARWorldScale(scale);
		return 0;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ToggleDebugPanel(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		bool enable = LuaScriptMgr.GetBoolean(L, 1);
		LuaARUtil.ToggleDebugPanel(enable);
		return 0;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ToggleAnchorLight(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		bool enable = LuaScriptMgr.GetBoolean(L, 1);
		LuaARUtil.ToggleAnchorLight(enable);
		return 0;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MatMulVec3(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// There is no dedicated matrix getter here, so the matrix is fetched by type with
		// GetNetObject and unboxed to Matrix4x4.
		UnityEngine.Matrix4x4 mat = (UnityEngine.Matrix4x4)LuaScriptMgr.GetNetObject(L, 1, typeof(UnityEngine.Matrix4x4));
		UnityEngine.Vector3 v3 = LuaScriptMgr.GetVector3(L, 2);
		UnityEngine.Vector3 o = LuaARUtil.MatMulVec3(mat, v3);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MatMulQuater(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Matrix4x4 mat = (UnityEngine.Matrix4x4)LuaScriptMgr.GetNetObject(L, 1, typeof(UnityEngine.Matrix4x4));
		// The second argument is read as a Quaternion, so a script must pass a rotation here, not
		// a Vector3.
		UnityEngine.Quaternion v4 = LuaScriptMgr.GetQuaternion(L, 2);
		UnityEngine.Quaternion o = LuaARUtil.MatMulQuater(mat, v4);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RaycastObjs(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The screen position is read as a Vector2 from the single argument.
		Vector2 screenPos = LuaScriptMgr.GetVector2(L, 1);
		UnityEngine.GameObject[] o = LuaARUtil.RaycastObjs(screenPos);
		// The whole GameObject array is pushed as one Lua value, which is why the callback reports
		// one result.
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}
}
