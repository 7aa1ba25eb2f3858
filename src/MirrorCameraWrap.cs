using System;
using LuaInterface;

#if USE_LUA_EXPORT
public class MirrorCameraWrap
{
	public static void Register(IntPtr L)
	{

		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("Active", Active),
			new LuaMethod("RegistMirror", RegistMirror),
			new LuaMethod("UnRegistMirror", UnRegistMirror),
			new LuaMethod("isMirror", isMirror),
			new LuaMethod("New", _CreateMirrorCamera),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("mBMirror", get_mBMirror, set_mBMirror),
			new LuaField("mirrorTeamIdx", get_mirrorTeamIdx, set_mirrorTeamIdx),
		};

		LuaScriptMgr.RegisterLib(L, "MirrorCamera", typeof(MirrorCamera), methods, fields, typeof(UnityEngine.MonoBehaviour));

	}	


	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateMirrorCamera(IntPtr L)
	{
		LuaDLL.luaL_error(L, "MirrorCamera class does not have a constructor function");
		return 0;
	}
	
		
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}	

	
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mBMirror(IntPtr L)
	{								
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MirrorCamera self = (MirrorCamera)o;
		
		if(self == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mBMirror");
			}		
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mBMirror on a nil value");
			}
		}																	
		LuaScriptMgr.Push(L, self.mBMirror);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mirrorTeamIdx(IntPtr L)
	{								
		LuaScriptMgr.Push(L, MirrorCamera.mirrorTeamIdx);
		return 1;
	}


	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mBMirror(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MirrorCamera self = (MirrorCamera)o;

		if(self == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mBMirror");
			}		
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mBMirror on a nil value");
			}
		}								
		
		self.mBMirror = LuaScriptMgr.GetBoolean(L, 3);

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mirrorTeamIdx(IntPtr L)
	{
		MirrorCamera.mirrorTeamIdx = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}	
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Active(IntPtr L)
	{		
		LuaScriptMgr.CheckArgsCount(L, 1);

		bool arg0 = LuaScriptMgr.GetBoolean(L, 1);
		MirrorCamera.Active(arg0);

		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RegistMirror(IntPtr L)
	{		
		LuaScriptMgr.CheckArgsCount(L, 1);

		MirrorCameraComp arg0 = (MirrorCameraComp)LuaScriptMgr.GetUnityObject(L, 1, typeof(MirrorCameraComp));
		MirrorCamera.RegistMirror(arg0);

		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnRegistMirror(IntPtr L)
	{		
		LuaScriptMgr.CheckArgsCount(L, 1);

		MirrorCameraComp arg0 = (MirrorCameraComp)LuaScriptMgr.GetUnityObject(L, 1, typeof(MirrorCameraComp));
		MirrorCamera.UnRegistMirror(arg0);

		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isMirror(IntPtr L)
	{		
		LuaScriptMgr.CheckArgsCount(L, 0);

		bool o = MirrorCamera.isMirror();
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	


	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	
	static Type classType = typeof(MirrorCamera);
}
#endif
