/*
 * Exposes the LuaEventHandler component to Lua under the global name "LuaEventHandler". Register
 * builds a table of callable methods and a table of field accessors and hands both to
 * LuaScriptMgr.RegisterLib, so it must run on a Lua state before scripts touch that name. The
 * getters push the handler's current delegate fields back to Lua. The setters either convert a
 * .NET value to FuncDelegate or wrap a Lua function in a FuncDelegate that calls back into Lua
 * with the event argument. The remaining callbacks let scripts invoke the handler's event methods
 * directly with event data objects.
 */
using System;
using LuaInterface;

public class LuaEventHandlerWrap
{
	public static void Register(System.IntPtr L)
    {
        // Maps Lua-visible names to the static callbacks below; "New" points at a callback that
        // only raises an error, and "__eq" is installed as the equality metamethod so == in Lua
        // goes through Lua_Eq.
        LuaMethod[] reg = new LuaMethod[]
        {
		    new LuaMethod("RemoveAllListeners", RemoveAllListeners),
		    new LuaMethod("OnSubmit", OnSubmit),
		    new LuaMethod("OnPointerDown", OnPointerDown),
		    new LuaMethod("OnPointerUp", OnPointerUp),
		    new LuaMethod("OnPointerExit", OnPointerExit),
		    new LuaMethod("OnUpdateSelected", OnUpdateSelected),
		    new LuaMethod("OnPointerClick", OnPointerClick),
		    new LuaMethod("OnPointerEnter", OnPointerEnter),
		    new LuaMethod("New", _CreateLuaEventHandler),
            new LuaMethod("GetClassType", GetClassType),
		    new LuaMethod("__eq", Lua_Eq),
        };

        // Each entry pairs a getter and a setter for one delegate field; the Lua field names
        // (onPointDown, onPointClick, ...) are not the same as the method names (OnPointerDown,
        // OnPointerClick, ...), so scripts must use the exact spelling listed here.
        LuaField[] fields = new LuaField[]
        {
            new LuaField("onPointDown", get_onPointDown, set_onPointDown),
            new LuaField("onPointUp", get_onPointUp, set_onPointUp),
            new LuaField("onPointExit", get_onPointExit, set_onPointExit),
            new LuaField("onUpdateSelected", get_onUpdateSelected, set_onUpdateSelected),
            new LuaField("onPointClick", get_onPointClick, set_onPointClick),
            new LuaField("onSubmit", get_onSubmit, set_onSubmit),
            new LuaField("onPointEnter", get_onPointEnter, set_onPointEnter),
        };

        // The method and field tables are registered together with the LuaEventHandler type, and
        // typeof(GSEMonoBehaviour) is passed as the last argument alongside them.
        LuaScriptMgr.RegisterLib(L, "LuaEventHandler", typeof(LuaEventHandler), reg, fields, typeof(GSEMonoBehaviour));
	}
	
	/// <summary>
	/// Cached Type object that GetClassType pushes, so each call does not repeat the typeof lookup.
	/// </summary>
	static Type classType = typeof(LuaEventHandler);

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateLuaEventHandler(IntPtr L)
    {
		// luaL_error raises a Lua error carrying this message, so calling LuaEventHandler.New from
		// a script always fails instead of creating an instance.
		LuaDLL.luaL_error(L, "LuaEventHandler class does not have a constructor function");
		return 0;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
    {
		// Pushes the Type as a single result; the return value 1 tells Lua how many values were
		// left on the stack.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onPointDown(IntPtr L)
    {
        // Stack slot 1 holds the object being indexed; GetLuaObject maps it back to the C# object,
        // and the cast yields null when no object is found.
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        LuaEventHandler obj = (LuaEventHandler)o;
        
        // A null object is reported as one of two errors: a Lua table at slot 1 means the key is
        // not a known member, anything else is treated as indexing nil.
        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name onPointDown");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index onPointDown on a nil value");
            }
        }

        // Returns the stored delegate as the single result; whatever is currently assigned,
        // including a wrapper built by set_onPointDown, is what Lua receives.
        LuaScriptMgr.Push(L, obj.onPointDown);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_onPointUp(IntPtr L)
    {
        // Same lookup and error reporting as get_onPointDown, but for the onPointUp field.
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        LuaEventHandler obj = (LuaEventHandler)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name onPointUp");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index onPointUp on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.onPointUp);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_onPointExit(IntPtr L)
    {
        // Same pattern as the other getters, reading onPointExit.
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        LuaEventHandler obj = (LuaEventHandler)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name onPointExit");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index onPointExit on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.onPointExit);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_onUpdateSelected(IntPtr L)
    {
        // Same pattern as the other getters, reading onUpdateSelected.
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        LuaEventHandler obj = (LuaEventHandler)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name onUpdateSelected");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index onUpdateSelected on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.onUpdateSelected);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_onPointClick(IntPtr L)
    {
        // Same pattern as the other getters, reading onPointClick.
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        LuaEventHandler obj = (LuaEventHandler)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name onPointClick");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index onPointClick on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.onPointClick);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_onSubmit(IntPtr L)
    {
        // Same pattern as the other getters, reading onSubmit.
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        LuaEventHandler obj = (LuaEventHandler)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name onSubmit");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index onSubmit on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.onSubmit);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_onPointEnter(IntPtr L)
    {
        // Same pattern as the other getters, reading onPointEnter.
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        LuaEventHandler obj = (LuaEventHandler)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name onPointEnter");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index onPointEnter on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.onPointEnter);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onPointDown(IntPtr L)
    {
		// Setters are called with the object in slot 1, the key in slot 2 and the new value in
		// slot 3; the null check here matches the one in the getters.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		LuaEventHandler obj = (LuaEventHandler)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name onPointDown");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index onPointDown on a nil value");
            }
        }

        // Only the type of the value in slot 3 decides which branch runs; a Lua function is
        // wrapped, while any other value goes through GetNetObject and a cast to FuncDelegate.
        LuaTypes funcType2 = LuaDLL.lua_type_32(L, 3);

        if (funcType2 != LuaTypes.LUA_TFUNCTION)
        {
            // Used when the script assigns a value that is not a Lua function, such as a delegate
            // that already came from C#; plain assignment replaces any earlier delegate instead of
            // adding to it.
            obj.onPointDown = (FuncDelegate)LuaScriptMgr.GetNetObject(L, 3, typeof(FuncDelegate));
        }
        else
        {
            // The LuaFunction and the state pointer L are captured by the closure below, so the
            // Lua function is still referenced after this setter returns.
            LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
            // The FuncDelegate does not call Lua directly; each time it fires with one argument,
            // it passes a new parameterless closure to LuaDelegateColletor.AddFuncDelegate, and
            // that closure makes the actual Lua call.
            obj.onPointDown = (param0) =>
            {
                LuaDelegateColletor.AddFuncDelegate(() =>
                {
                    // The order matters: BeginPCall records the stack top first, then the single
                    // argument is pushed, PCall runs with an argument count of 1 to match that one
                    // push, and EndPCall uses the recorded top to finish the call.
                    int top = func.BeginPCall();
                    LuaScriptMgr.PushObject(L, param0);
                    func.PCall(top, 1);
                    func.EndPCall(top);
                });
            };
        }

		// Returns 0 because an assignment produces no Lua results.
		return 0;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_onPointUp(IntPtr L)
    {
        // Same as set_onPointDown, but stores into onPointUp.
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        LuaEventHandler obj = (LuaEventHandler)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name onPointUp");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index onPointUp on a nil value");
            }
        }

        LuaTypes funcType2 = LuaDLL.lua_type_32(L, 3);

        if (funcType2 != LuaTypes.LUA_TFUNCTION)
        {
            obj.onPointUp = (FuncDelegate)LuaScriptMgr.GetNetObject(L, 3, typeof(FuncDelegate));
        }
        else
        {
            // A Lua function is wrapped the same way as in set_onPointDown: one pushed argument,
            // with the call made by the closure given to AddFuncDelegate.
            LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
            obj.onPointUp = (param0) =>
            {
                LuaDelegateColletor.AddFuncDelegate(() =>
                {
                    int top = func.BeginPCall();
                    LuaScriptMgr.PushObject(L, param0);
                    func.PCall(top, 1);
                    func.EndPCall(top);
                });
            };
        }

        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_onPointExit(IntPtr L)
    {
        // Same as set_onPointDown, but stores into onPointExit.
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        LuaEventHandler obj = (LuaEventHandler)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name onPointExit");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index onPointExit on a nil value");
            }
        }

        LuaTypes funcType2 = LuaDLL.lua_type_32(L, 3);

        if (funcType2 != LuaTypes.LUA_TFUNCTION)
        {
            obj.onPointExit = (FuncDelegate)LuaScriptMgr.GetNetObject(L, 3, typeof(FuncDelegate));
        }
        else
        {
            // Wraps the Lua function exactly as set_onPointDown does, passing the event argument
            // as its only parameter.
            LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
            obj.onPointExit = (param0) =>
            {
                LuaDelegateColletor.AddFuncDelegate(() =>
                {
                    int top = func.BeginPCall();
                    LuaScriptMgr.PushObject(L, param0);
                    func.PCall(top, 1);
                    func.EndPCall(top);
                });
            };
        }

        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_onUpdateSelected(IntPtr L)
    {
        // Same as set_onPointDown, but stores into onUpdateSelected.
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        LuaEventHandler obj = (LuaEventHandler)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name onUpdateSelected");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index onUpdateSelected on a nil value");
            }
        }

        LuaTypes funcType2 = LuaDLL.lua_type_32(L, 3);

        if (funcType2 != LuaTypes.LUA_TFUNCTION)
        {
            obj.onUpdateSelected = (FuncDelegate)LuaScriptMgr.GetNetObject(L, 3, typeof(FuncDelegate));
        }
        else
        {
            // Wraps the Lua function exactly as set_onPointDown does.
            LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
            obj.onUpdateSelected = (param0) =>
            {
                LuaDelegateColletor.AddFuncDelegate(() =>
                {
                    int top = func.BeginPCall();
                    LuaScriptMgr.PushObject(L, param0);
                    func.PCall(top, 1);
                    func.EndPCall(top);
                });
            };
        }

        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_onPointClick(IntPtr L)
    {
        // Same as set_onPointDown, but stores into onPointClick.
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        LuaEventHandler obj = (LuaEventHandler)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name onPointClick");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index onPointClick on a nil value");
            }
        }

        LuaTypes funcType2 = LuaDLL.lua_type_32(L, 3);

        if (funcType2 != LuaTypes.LUA_TFUNCTION)
        {
            obj.onPointClick = (FuncDelegate)LuaScriptMgr.GetNetObject(L, 3, typeof(FuncDelegate));
        }
        else
        {
            // Wraps the Lua function exactly as set_onPointDown does.
            LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
            obj.onPointClick = (param0) =>
            {
                LuaDelegateColletor.AddFuncDelegate(() =>
                {
                    int top = func.BeginPCall();
                    LuaScriptMgr.PushObject(L, param0);
                    func.PCall(top, 1);
                    func.EndPCall(top);
                });
            };
        }

        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_onSubmit(IntPtr L)
    {
        // Same as set_onPointDown, but stores into onSubmit.
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        LuaEventHandler obj = (LuaEventHandler)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name onSubmit");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index onSubmit on a nil value");
            }
        }

        LuaTypes funcType2 = LuaDLL.lua_type_32(L, 3);

        if (funcType2 != LuaTypes.LUA_TFUNCTION)
        {
            obj.onSubmit = (FuncDelegate)LuaScriptMgr.GetNetObject(L, 3, typeof(FuncDelegate));
        }
        else
        {
            // Wraps the Lua function exactly as set_onPointDown does.
            LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
            obj.onSubmit = (param0) =>
            {
                LuaDelegateColletor.AddFuncDelegate(() =>
                {
                    int top = func.BeginPCall();
                    LuaScriptMgr.PushObject(L, param0);
                    func.PCall(top, 1);
                    func.EndPCall(top);
                });
            };
        }

        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_onPointEnter(IntPtr L)
    {
        // Same as set_onPointDown, but stores into onPointEnter.
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        LuaEventHandler obj = (LuaEventHandler)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name onPointEnter");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index onPointEnter on a nil value");
            }
        }

        LuaTypes funcType2 = LuaDLL.lua_type_32(L, 3);

        if (funcType2 != LuaTypes.LUA_TFUNCTION)
        {
            obj.onPointEnter = (FuncDelegate)LuaScriptMgr.GetNetObject(L, 3, typeof(FuncDelegate));
        }
        else
        {
            // Wraps the Lua function exactly as set_onPointDown does.
            LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
            obj.onPointEnter = (param0) =>
            {
                LuaDelegateColletor.AddFuncDelegate(() =>
                {
                    int top = func.BeginPCall();
                    LuaScriptMgr.PushObject(L, param0);
                    func.PCall(top, 1);
                    func.EndPCall(top);
                });
            };
        }

        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveAllListeners(IntPtr L)
    {
		// The argument count is checked against 1 (only self, as in handler:RemoveAllListeners()),
		// and GetUnityObjectSelf resolves slot 1 to the component, using the type name
		// "LuaEventHandler".
		LuaScriptMgr.CheckArgsCount(L, 1);
		LuaEventHandler obj = (LuaEventHandler)LuaScriptMgr.GetUnityObjectSelf(L, 1, "LuaEventHandler");
		obj.RemoveAllListeners();
		return 0;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnSubmit(IntPtr L)
    {
		// Expects self plus one event data argument. Submit and update-selected events take
		// BaseEventData, while the pointer methods below take PointerEventData.
		LuaScriptMgr.CheckArgsCount(L, 2);
		LuaEventHandler obj = (LuaEventHandler)LuaScriptMgr.GetUnityObjectSelf(L, 1, "LuaEventHandler");
		// Slot 2 is converted with GetNetObject and then cast to BaseEventData before being
		// forwarded.
		UnityEngine.EventSystems.BaseEventData arg0 = (UnityEngine.EventSystems.BaseEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.BaseEventData));
		obj.OnSubmit(arg0);
		return 0;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPointerDown(IntPtr L)
    {
		// Same shape as OnSubmit, but slot 2 is read as PointerEventData and passed to the
		// component's OnPointerDown.
		LuaScriptMgr.CheckArgsCount(L, 2);
		LuaEventHandler obj = (LuaEventHandler)LuaScriptMgr.GetUnityObjectSelf(L, 1, "LuaEventHandler");
		UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
		obj.OnPointerDown(arg0);
		return 0;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPointerUp(IntPtr L)
    {
		// Forwards self and a PointerEventData to OnPointerUp; like the other forwarders, it
		// returns no Lua results.
		LuaScriptMgr.CheckArgsCount(L, 2);
		LuaEventHandler obj = (LuaEventHandler)LuaScriptMgr.GetUnityObjectSelf(L, 1, "LuaEventHandler");
		UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
		obj.OnPointerUp(arg0);
		return 0;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPointerExit(IntPtr L)
    {
		// Forwards self and a PointerEventData to OnPointerExit.
		LuaScriptMgr.CheckArgsCount(L, 2);
		LuaEventHandler obj = (LuaEventHandler)LuaScriptMgr.GetUnityObjectSelf(L, 1, "LuaEventHandler");
		UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
		obj.OnPointerExit(arg0);
		return 0;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnUpdateSelected(IntPtr L)
    {
		// Forwards self and a BaseEventData, not a PointerEventData, to OnUpdateSelected.
		LuaScriptMgr.CheckArgsCount(L, 2);
		LuaEventHandler obj = (LuaEventHandler)LuaScriptMgr.GetUnityObjectSelf(L, 1, "LuaEventHandler");
		UnityEngine.EventSystems.BaseEventData arg0 = (UnityEngine.EventSystems.BaseEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.BaseEventData));
		obj.OnUpdateSelected(arg0);
		return 0;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPointerClick(IntPtr L)
    {
		// Forwards self and a PointerEventData to OnPointerClick.
		LuaScriptMgr.CheckArgsCount(L, 2);
		LuaEventHandler obj = (LuaEventHandler)LuaScriptMgr.GetUnityObjectSelf(L, 1, "LuaEventHandler");
		UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
		obj.OnPointerClick(arg0);
		return 0;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPointerEnter(IntPtr L)
    {
		// Forwards self and a PointerEventData to OnPointerEnter.
		LuaScriptMgr.CheckArgsCount(L, 2);
		LuaEventHandler obj = (LuaEventHandler)LuaScriptMgr.GetUnityObjectSelf(L, 1, "LuaEventHandler");
		UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
		obj.OnPointerEnter(arg0);
		return 0;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Lua_Eq(IntPtr L)
    {
        // The __eq metamethod gets both operands; each is converted to UnityEngine.Object with
        // "as", which yields null for values of any other type.
        LuaScriptMgr.CheckArgsCount(L, 2);
        UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
        UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
        // Because both operands are typed as UnityEngine.Object, this uses Unity's overloaded ==.
        // Two values that both convert to null compare equal, so the result is true in that case.
        bool o = obj1 == obj2;
        // Pushes the boolean as the one value that Lua's == sees.
        LuaScriptMgr.Push(L, o);
        return 1;
    }
}
