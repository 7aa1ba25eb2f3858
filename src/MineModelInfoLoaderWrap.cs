using System;
using LuaInterface;

#if USE_LUA_EXPORT
public class MineModelInfoLoaderWrap
{
	public static void Register(IntPtr L)
	{

		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("ApplySetting", ApplySetting),
			new LuaMethod("New", _CreateMineModelInfoLoader),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("mModelCameraPos", get_mModelCameraPos, set_mModelCameraPos),
			new LuaField("mModelCameraRotate", get_mModelCameraRotate, set_mModelCameraRotate),
			new LuaField("mMineCamera", get_mMineCamera, set_mMineCamera),
			new LuaField("mModelPos", get_mModelPos, set_mModelPos),
			new LuaField("mModelRotate", get_mModelRotate, set_mModelRotate),
			new LuaField("mModelScale", get_mModelScale, set_mModelScale),
			new LuaField("mModelNode", get_mModelNode, set_mModelNode),
		};


		LuaScriptMgr.RegisterLib(L, "MineModelInfoLoader", typeof(MineModelInfoLoader), methods, fields, typeof(GSEMonoBehaviour));

	}	



	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateMineModelInfoLoader(IntPtr L)
	{
		LuaDLL.luaL_error(L, "MineModelInfoLoader class does not have a constructor function");
		return 0;
	}
	
		
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}	

	
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mModelCameraPos(IntPtr L)
	{								
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MineModelInfoLoader self = (MineModelInfoLoader)o;
		
		if(self == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mModelCameraPos");
			}		
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mModelCameraPos on a nil value");
			}
		}																	
		LuaScriptMgr.Push(L, self.mModelCameraPos);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mModelCameraRotate(IntPtr L)
	{								
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MineModelInfoLoader self = (MineModelInfoLoader)o;
		
		if(self == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mModelCameraRotate");
			}		
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mModelCameraRotate on a nil value");
			}
		}																	
		LuaScriptMgr.Push(L, self.mModelCameraRotate);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mMineCamera(IntPtr L)
	{								
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MineModelInfoLoader self = (MineModelInfoLoader)o;
		
		if(self == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mMineCamera");
			}		
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mMineCamera on a nil value");
			}
		}																	
		LuaScriptMgr.Push(L, self.mMineCamera);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mModelPos(IntPtr L)
	{								
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MineModelInfoLoader self = (MineModelInfoLoader)o;
		
		if(self == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mModelPos");
			}		
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mModelPos on a nil value");
			}
		}																	
		LuaScriptMgr.Push(L, self.mModelPos);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mModelRotate(IntPtr L)
	{								
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MineModelInfoLoader self = (MineModelInfoLoader)o;
		
		if(self == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mModelRotate");
			}		
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mModelRotate on a nil value");
			}
		}																	
		LuaScriptMgr.Push(L, self.mModelRotate);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mModelScale(IntPtr L)
	{								
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MineModelInfoLoader self = (MineModelInfoLoader)o;
		
		if(self == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mModelScale");
			}		
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mModelScale on a nil value");
			}
		}																	
		LuaScriptMgr.Push(L, self.mModelScale);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mModelNode(IntPtr L)
	{								
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MineModelInfoLoader self = (MineModelInfoLoader)o;
		
		if(self == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mModelNode");
			}		
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mModelNode on a nil value");
			}
		}																	
		LuaScriptMgr.Push(L, self.mModelNode);
		return 1;
	}






	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mModelCameraPos(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MineModelInfoLoader self = (MineModelInfoLoader)o;

		if(self == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mModelCameraPos");
			}		
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mModelCameraPos on a nil value");
			}
		}								
		
		self.mModelCameraPos = LuaScriptMgr.GetVector3(L, 3);

		return 0;
	}


	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mModelCameraRotate(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MineModelInfoLoader self = (MineModelInfoLoader)o;

		if(self == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mModelCameraRotate");
			}		
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mModelCameraRotate on a nil value");
			}
		}								
		
		self.mModelCameraRotate = LuaScriptMgr.GetQuaternion(L, 3);

		return 0;
	}


	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mMineCamera(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MineModelInfoLoader self = (MineModelInfoLoader)o;

		if(self == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mMineCamera");
			}		
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mMineCamera on a nil value");
			}
		}								
		
		self.mMineCamera=(UnityEngine.Camera)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Camera));

		return 0;
	}


	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mModelPos(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MineModelInfoLoader self = (MineModelInfoLoader)o;

		if(self == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mModelPos");
			}		
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mModelPos on a nil value");
			}
		}								
		
		self.mModelPos = LuaScriptMgr.GetVector3(L, 3);

		return 0;
	}


	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mModelRotate(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MineModelInfoLoader self = (MineModelInfoLoader)o;

		if(self == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mModelRotate");
			}		
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mModelRotate on a nil value");
			}
		}								
		
		self.mModelRotate = LuaScriptMgr.GetQuaternion(L, 3);

		return 0;
	}


	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mModelScale(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MineModelInfoLoader self = (MineModelInfoLoader)o;

		if(self == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mModelScale");
			}		
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mModelScale on a nil value");
			}
		}								
		
		self.mModelScale = LuaScriptMgr.GetVector3(L, 3);

		return 0;
	}


	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mModelNode(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MineModelInfoLoader self = (MineModelInfoLoader)o;

		if(self == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mModelNode");
			}		
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mModelNode on a nil value");
			}
		}								
		
		self.mModelNode=(UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Transform));

		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ApplySetting(IntPtr L)
	{		
		LuaScriptMgr.CheckArgsCount(L, 1);

		MineModelInfoLoader obj = (MineModelInfoLoader)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MineModelInfoLoader");
		obj.ApplySetting();

		return 0;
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
	
	static Type classType = typeof(MineModelInfoLoader);
}
#endif
