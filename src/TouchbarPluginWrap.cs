/// <summary>
/// Exposes the static members of TouchbarPlugin to Lua as a library table named "TouchbarPlugin",
/// whose base type is MonoBehaviour. Register binds three boolean switches, a class-type query, an
/// equality operator and a constructor entry that only raises an error. The three gesture handlers
/// are read and written as fields. A Lua function assigned to one of them is wrapped in a two-float
/// delegate. Gesture calls are not run at once: each call hands a closure to LuaDelegateColletor,
/// which later calls the Lua function with the two numbers.
/// </summary>
public class TouchbarPluginWrap
{
	public static void Register(System.IntPtr L)
	{



		// Callable entries of the library. "New" maps to a function that always raises a Lua
		// error, so scripts cannot construct the type.
		LuaMethod[] a = new LuaMethod[]



		{



			new LuaMethod("InitPlugin", (LuaInterface.LuaCSFunction)InitPlugin),



			new LuaMethod("setTouchBarEnabled", (LuaInterface.LuaCSFunction)setTouchBarEnabled),



			new LuaMethod("SetEnabled", (LuaInterface.LuaCSFunction)SetEnabled),



			new LuaMethod("New", (LuaInterface.LuaCSFunction)_CreateTouchbarPlugin),



			new LuaMethod("GetClassType", (LuaInterface.LuaCSFunction)GetClassType),



			new LuaMethod("__eq", (LuaInterface.LuaCSFunction)Lua_Eq)



		};



		// Each handler pairs a getter and a setter, so scripts can both read and assign
		// TouchbarPlugin.OnTouchBarGesture* as if they were plain fields.
		LuaField[] b = new LuaField[]



		{



			new LuaField("OnTouchBarGestureBegan", (LuaInterface.LuaCSFunction)get_OnTouchBarGestureBegan, (LuaInterface.LuaCSFunction)set_OnTouchBarGestureBegan),



			new LuaField("OnTouchBarGestureChanged", (LuaInterface.LuaCSFunction)get_OnTouchBarGestureChanged, (LuaInterface.LuaCSFunction)set_OnTouchBarGestureChanged),



			new LuaField("OnTouchBarGestureEnded", (LuaInterface.LuaCSFunction)get_OnTouchBarGestureEnded, (LuaInterface.LuaCSFunction)set_OnTouchBarGestureEnded)



		};



		LuaScriptMgr.RegisterLib(L, "TouchbarPlugin", typeof(TouchbarPlugin), a, b, typeof(UnityEngine.MonoBehaviour));



	}



	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]



	static int _CreateTouchbarPlugin(System.IntPtr L)
	{



		// luaL_error reports the failure to the calling script as a Lua error, with this message.
		LuaInterface.LuaDLL.luaL_error(L, "TouchbarPlugin class does not have a constructor function");



		return 0;



	}



	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]



	static int GetClassType(System.IntPtr L)
	{



		// Pushes the cached Type object from classType, so every call returns the same value.
		LuaScriptMgr.Push(L, classType);



		return 1;



	}



	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]



	static int get_OnTouchBarGestureBegan(System.IntPtr L)
	{



		// Pushes whatever delegate is currently stored, including one wrapped from a Lua function
		// by the setter below.
		LuaScriptMgr.Push(L, TouchbarPlugin.OnTouchBarGestureBegan);



		return 1;



	}



	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]



	static int get_OnTouchBarGestureChanged(System.IntPtr L)
	{



		LuaScriptMgr.Push(L, TouchbarPlugin.OnTouchBarGestureChanged);



		return 1;



	}



	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]



	static int get_OnTouchBarGestureEnded(System.IntPtr L)
	{



		LuaScriptMgr.Push(L, TouchbarPlugin.OnTouchBarGestureEnded);



		return 1;



	}



	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]



	static int set_OnTouchBarGestureBegan(System.IntPtr L)
	{



		// When a field is assigned, the new value sits at stack slot 3, after the table and the
		// field name.
		LuaInterface.LuaTypes funcType2 = LuaInterface.LuaDLL.lua_type_32(L, 3);



		if (funcType2 != LuaInterface.LuaTypes.LUA_TFUNCTION)



		 {



			 // A non-function value is converted directly to the delegate type, so an existing
			 // .NET delegate can be assigned unchanged.
			 TouchbarPlugin.OnTouchBarGestureBegan = (TouchbarPlugin.TouchBarGestureDelegate)LuaScriptMgr.GetNetObject(L, 3, typeof(TouchbarPlugin.TouchBarGestureDelegate));



		}



		else



		{



			 LuaInterface.LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);



			 // The wrapper captures the state pointer L and the LuaFunction. Each gesture call
			 // only queues a closure that holds that call's two floats. For example, a call with
			 // (0.5, 2) queues one closure that later runs func(0.5, 2).
			 TouchbarPlugin.OnTouchBarGestureBegan = (float param0, float param1) =>
			{



			



				LuaDelegateColletor.AddFuncDelegate( () =>
				{



					// BeginPCall returns the stack top. The two floats are pushed after the
					// function, PCall runs it with 2 arguments, and EndPCall uses top to bring the
					// stack back to that height.
					int top = func.BeginPCall();



					LuaScriptMgr.Push(L, param0);



					LuaScriptMgr.Push(L, param1);



					func.PCall(top, 2);



					func.EndPCall(top);



			



				} );



			



			};



		}



		return 0;



	}



	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]



	static int set_OnTouchBarGestureChanged(System.IntPtr L)
	{



		// Same slot-3 value check as the began setter. Only the target field differs.
		LuaInterface.LuaTypes funcType2 = LuaInterface.LuaDLL.lua_type_32(L, 3);



		if (funcType2 != LuaInterface.LuaTypes.LUA_TFUNCTION)



		 {



			 TouchbarPlugin.OnTouchBarGestureChanged = (TouchbarPlugin.TouchBarGestureDelegate)LuaScriptMgr.GetNetObject(L, 3, typeof(TouchbarPlugin.TouchBarGestureDelegate));



		}



		else



		{



			 LuaInterface.LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);



			 TouchbarPlugin.OnTouchBarGestureChanged = (float param0, float param1) =>
			{



			



				LuaDelegateColletor.AddFuncDelegate( () =>
				{



					int top = func.BeginPCall();



					LuaScriptMgr.Push(L, param0);



					LuaScriptMgr.Push(L, param1);



					func.PCall(top, 2);



					func.EndPCall(top);



			



				} );



			



			};



		}



		return 0;



	}



	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]



	static int set_OnTouchBarGestureEnded(System.IntPtr L)
	{



		// Same pattern again, for the ended handler.
		LuaInterface.LuaTypes funcType2 = LuaInterface.LuaDLL.lua_type_32(L, 3);



		if (funcType2 != LuaInterface.LuaTypes.LUA_TFUNCTION)



		 {



			 TouchbarPlugin.OnTouchBarGestureEnded = (TouchbarPlugin.TouchBarGestureDelegate)LuaScriptMgr.GetNetObject(L, 3, typeof(TouchbarPlugin.TouchBarGestureDelegate));



		}



		else



		{



			 LuaInterface.LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);



			 TouchbarPlugin.OnTouchBarGestureEnded = (float param0, float param1) =>
			{



			



				LuaDelegateColletor.AddFuncDelegate( () =>
				{



					int top = func.BeginPCall();



					LuaScriptMgr.Push(L, param0);



					LuaScriptMgr.Push(L, param1);



					func.PCall(top, 2);



					func.EndPCall(top);



			



				} );



			



			};



		}



		return 0;



	}



	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]



	static int InitPlugin(System.IntPtr L)
	{



		// Exactly one argument is required. Its value is read as a boolean and passed straight
		// through.
		LuaScriptMgr.CheckArgsCount(L, 1);



		bool arg0 = LuaScriptMgr.GetBoolean(L, 1);



		TouchbarPlugin.InitPlugin(arg0);



		return 0;



	}



	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]



	static int setTouchBarEnabled(System.IntPtr L)
	{



		LuaScriptMgr.CheckArgsCount(L, 1);



		bool arg0 = LuaScriptMgr.GetBoolean(L, 1);



		TouchbarPlugin.setTouchBarEnabled(arg0);



		return 0;



	}



	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]



	static int SetEnabled(System.IntPtr L)
	{



		LuaScriptMgr.CheckArgsCount(L, 1);



		bool arg0 = LuaScriptMgr.GetBoolean(L, 1);



		TouchbarPlugin.SetEnabled(arg0);



		return 0;



	}



	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]



	static int Lua_Eq(System.IntPtr L)
	{



		// Both operands are cast with "as". Any value that is not a UnityEngine.Object becomes
		// null, so two such values compare equal. Unity's overloaded == then decides the result.
		LuaScriptMgr.CheckArgsCount(L, 2);



		UnityEngine.Object obj = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;



		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;



		bool o = obj == obj2;



		LuaScriptMgr.Push(L, o);



		return 1;



	}



	static System.Type classType = typeof(TouchbarPlugin);
}
