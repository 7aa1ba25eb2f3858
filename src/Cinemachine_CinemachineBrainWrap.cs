/*
 * Exposes the camera brain component to Lua: Register builds a table of callable methods and a
 * table of member accessors and hands both to LuaScriptMgr.RegisterLib under the name
 * Cinemachine.CinemachineBrain. Each instance accessor is a static callback that takes the brain
 * from Lua stack slot 1, turns a missing instance into a Lua error, then either pushes a member's
 * value or assigns one read from slot 3. SoloCamera and GetSoloGUIColor work on static state, so
 * they never read an instance. Register must run on a Lua state before scripts use these names,
 * and the callbacks keep no state of their own apart from the cached type.
 */
using System;
using LuaInterface;
using UnityEngine;

/// <summary>
/// Every callback follows the Lua C-function contract: it reads its arguments from the stack of the
/// state L and returns how many results it left on that stack (1 for getters and queries, 0 for
/// setters).
/// </summary>
public class Cinemachine_CinemachineBrainWrap
{
    /// <summary>
    /// Cached once so GetClassType pushes the same Type object on every call instead of evaluating
    /// typeof each time.
    /// </summary>
    static Type classType = typeof(Cinemachine.CinemachineBrain);
    public static void Register(System.IntPtr L)
    {
        // "__eq" is the Lua equality metamethod, so the script expression a == b on two wrapped
        // brains is answered by Lua_Eq rather than by Lua's own identity test; "New" is mapped to
        // a callback that always fails.
        LuaMethod[] arr_method = new LuaMethod[]
        {
            new LuaMethod("GetSoloGUIColor", GetSoloGUIColor),
            new LuaMethod("IsLive", IsLive),
            new LuaMethod("New", _CreateCinemachine_CinemachineBrain),
            new LuaMethod("GetClassType", GetClassType),
            new LuaMethod("__eq", Lua_Eq),
        };
        // Each entry pairs a member name with its getter and setter callback; a null setter, as
        // for OutputCamera, DefaultWorldUp, IsBlending, ActiveBlend, ActiveVirtualCamera and
        // CurrentCameraState, leaves that member read-only from script.
        LuaField[] arr_field = new LuaField[]
        {
            new LuaField("m_ShowDebugText", get_m_ShowDebugText, set_m_ShowDebugText),
            new LuaField("m_ShowCameraFrustum", get_m_ShowCameraFrustum, set_m_ShowCameraFrustum),
            new LuaField("m_IgnoreTimeScale", get_m_IgnoreTimeScale, set_m_IgnoreTimeScale),
            new LuaField("m_WorldUpOverride", get_m_WorldUpOverride, set_m_WorldUpOverride),
            new LuaField("m_UpdateMethod", get_m_UpdateMethod, set_m_UpdateMethod),
            new LuaField("m_DefaultBlend", get_m_DefaultBlend, set_m_DefaultBlend),
            new LuaField("m_CustomBlends", get_m_CustomBlends, set_m_CustomBlends),
            new LuaField("m_CameraCutEvent", get_m_CameraCutEvent, set_m_CameraCutEvent),
            new LuaField("m_CameraActivatedEvent", get_m_CameraActivatedEvent, set_m_CameraActivatedEvent),
            new LuaField("OutputCamera", get_OutputCamera, null),
            new LuaField("SoloCamera", get_SoloCamera, set_SoloCamera),
            new LuaField("DefaultWorldUp", get_DefaultWorldUp, null),
            new LuaField("IsBlending", get_IsBlending, null),
            new LuaField("ActiveBlend", get_ActiveBlend, null),
            new LuaField("ActiveVirtualCamera", get_ActiveVirtualCamera, null),
            new LuaField("CurrentCameraState", get_CurrentCameraState, null),
        };

        // MonoBehaviour is passed as the last argument, matching the component's base class; the
        // two tables above must list every name script code uses, since unlisted members have no
        // accessor here.
        LuaScriptMgr.RegisterLib(L, "Cinemachine.CinemachineBrain", typeof(Cinemachine.CinemachineBrain), arr_method, arr_field, typeof(MonoBehaviour));
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateCinemachine_CinemachineBrain(IntPtr L)
    {
        // The component cannot be built from script, so any call to New raises a Lua error with
        // this message and pushes nothing.
        LuaDLL.luaL_error(L, "Cinemachine.CinemachineBrain class does not have a constructor function");
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetClassType(IntPtr L)
    {
        // Pushes the cached Type so script code can hand it to APIs that expect a System.Type,
        // such as component lookups.
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_m_ShowDebugText(IntPtr L)
    {
        // Slot 1 is the object being indexed; for a call like brain.m_ShowDebugText it holds the
        // wrapped brain.
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        Cinemachine.CinemachineBrain obj = (Cinemachine.CinemachineBrain)o;

        // A null here means slot 1 did not resolve to a brain instance; the type check only
        // chooses which error text to raise.
        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            // A table in slot 1 means the member was looked up on a table rather than a wrapped
            // instance, so the name is reported as unknown instead of indexing nil.
            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name m_ShowDebugText");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index m_ShowDebugText on a nil value");
            }
        }

        // The null branch reports through luaL_error, which in the Lua C API does not return to
        // its caller, so this push is meant to run only with a non-null obj.
        LuaScriptMgr.Push(L, obj.m_ShowDebugText);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_m_ShowCameraFrustum(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        Cinemachine.CinemachineBrain obj = (Cinemachine.CinemachineBrain)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name m_ShowCameraFrustum");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index m_ShowCameraFrustum on a nil value");
            }
        }

        // Same pattern as the other getters: validate slot 1, push one boolean, report one result.
        LuaScriptMgr.Push(L, obj.m_ShowCameraFrustum);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_m_IgnoreTimeScale(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        Cinemachine.CinemachineBrain obj = (Cinemachine.CinemachineBrain)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name m_IgnoreTimeScale");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index m_IgnoreTimeScale on a nil value");
            }
        }

        // Returns the flag as a Lua boolean; the matching setter reads it back with GetBoolean.
        LuaScriptMgr.Push(L, obj.m_IgnoreTimeScale);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_m_WorldUpOverride(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        Cinemachine.CinemachineBrain obj = (Cinemachine.CinemachineBrain)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name m_WorldUpOverride");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index m_WorldUpOverride on a nil value");
            }
        }

        // Pushes the override transform as a wrapped engine object; the setter accepts only a
        // Transform in slot 3.
        LuaScriptMgr.Push(L, obj.m_WorldUpOverride);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_m_UpdateMethod(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        Cinemachine.CinemachineBrain obj = (Cinemachine.CinemachineBrain)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name m_UpdateMethod");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index m_UpdateMethod on a nil value");
            }
        }

        // The enum value is pushed as-is; the setter expects the same enum type in slot 3 through
        // GetNetObject.
        LuaScriptMgr.Push(L, obj.m_UpdateMethod);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_m_DefaultBlend(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        Cinemachine.CinemachineBrain obj = (Cinemachine.CinemachineBrain)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name m_DefaultBlend");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index m_DefaultBlend on a nil value");
            }
        }

        // The default blend goes through PushValue rather than Push, and its setter casts slot 3
        // back to CinemachineBlendDefinition, so the two must keep agreeing on that type.
        LuaScriptMgr.PushValue(L, obj.m_DefaultBlend);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_m_CustomBlends(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        Cinemachine.CinemachineBrain obj = (Cinemachine.CinemachineBrain)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name m_CustomBlends");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index m_CustomBlends on a nil value");
            }
        }

        // Pushes the blender settings object referenced by the brain; the setter takes an engine
        // object of type CinemachineBlenderSettings.
        LuaScriptMgr.Push(L, obj.m_CustomBlends);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_m_CameraCutEvent(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        Cinemachine.CinemachineBrain obj = (Cinemachine.CinemachineBrain)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name m_CameraCutEvent");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index m_CameraCutEvent on a nil value");
            }
        }

        // The event object is pushed with PushObject so script code can reach its members, for
        // example to add listeners.
        LuaScriptMgr.PushObject(L, obj.m_CameraCutEvent);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_m_CameraActivatedEvent(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        Cinemachine.CinemachineBrain obj = (Cinemachine.CinemachineBrain)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name m_CameraActivatedEvent");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index m_CameraActivatedEvent on a nil value");
            }
        }

        // Handled like m_CameraCutEvent; the setter expects a VcamEvent instead of a BrainEvent.
        LuaScriptMgr.PushObject(L, obj.m_CameraActivatedEvent);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_OutputCamera(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        Cinemachine.CinemachineBrain obj = (Cinemachine.CinemachineBrain)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name OutputCamera");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index OutputCamera on a nil value");
            }
        }

        // Read-only from script because the field table gives OutputCamera no setter.
        LuaScriptMgr.Push(L, obj.OutputCamera);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_SoloCamera(IntPtr L)
    {
        // SoloCamera is static on CinemachineBrain, so slot 1 is never read and the value is the
        // same whichever brain, or the class table, it is read through.
        LuaScriptMgr.PushObject(L, Cinemachine.CinemachineBrain.SoloCamera);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_DefaultWorldUp(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        Cinemachine.CinemachineBrain obj = (Cinemachine.CinemachineBrain)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name DefaultWorldUp");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index DefaultWorldUp on a nil value");
            }
        }

        // Read-only; the value comes from the brain's DefaultWorldUp property on each read.
        LuaScriptMgr.Push(L, obj.DefaultWorldUp);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_IsBlending(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        Cinemachine.CinemachineBrain obj = (Cinemachine.CinemachineBrain)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name IsBlending");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index IsBlending on a nil value");
            }
        }

        // Pushes whether the brain reports a blend in progress; no setter exists.
        LuaScriptMgr.Push(L, obj.IsBlending);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_ActiveBlend(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        Cinemachine.CinemachineBrain obj = (Cinemachine.CinemachineBrain)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name ActiveBlend");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index ActiveBlend on a nil value");
            }
        }

        // Pushed with PushObject, so scripts get the blend object the brain reports at the time of
        // the read.
        LuaScriptMgr.PushObject(L, obj.ActiveBlend);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_ActiveVirtualCamera(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        Cinemachine.CinemachineBrain obj = (Cinemachine.CinemachineBrain)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name ActiveVirtualCamera");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index ActiveVirtualCamera on a nil value");
            }
        }

        // Pushes the virtual camera currently reported active by the brain, read fresh on each
        // access.
        LuaScriptMgr.PushObject(L, obj.ActiveVirtualCamera);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_CurrentCameraState(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        Cinemachine.CinemachineBrain obj = (Cinemachine.CinemachineBrain)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name CurrentCameraState");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index CurrentCameraState on a nil value");
            }
        }

        // The camera state is pushed with PushValue like m_DefaultBlend; it is read-only from
        // script.
        LuaScriptMgr.PushValue(L, obj.CurrentCameraState);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_m_ShowDebugText(IntPtr L)
    {
        // Setters get the same slot 1 validation as getters, so assigning to a member through a
        // table or nil raises the same two errors.
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        Cinemachine.CinemachineBrain obj = (Cinemachine.CinemachineBrain)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name m_ShowDebugText");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index m_ShowDebugText on a nil value");
            }
        }

        // Slot 3 holds the assigned value, following the (object, key, value) order of a Lua
        // assignment; slot 2 holds the member name.
        obj.m_ShowDebugText = LuaScriptMgr.GetBoolean(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_m_ShowCameraFrustum(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        Cinemachine.CinemachineBrain obj = (Cinemachine.CinemachineBrain)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name m_ShowCameraFrustum");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index m_ShowCameraFrustum on a nil value");
            }
        }

        // GetBoolean reads slot 3 as a boolean flag and stores it directly on the brain.
        obj.m_ShowCameraFrustum = LuaScriptMgr.GetBoolean(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_m_IgnoreTimeScale(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        Cinemachine.CinemachineBrain obj = (Cinemachine.CinemachineBrain)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name m_IgnoreTimeScale");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index m_IgnoreTimeScale on a nil value");
            }
        }

        // Stored directly on the brain; reading m_IgnoreTimeScale afterwards through the getter
        // returns this value.
        obj.m_IgnoreTimeScale = LuaScriptMgr.GetBoolean(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_m_WorldUpOverride(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        Cinemachine.CinemachineBrain obj = (Cinemachine.CinemachineBrain)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name m_WorldUpOverride");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index m_WorldUpOverride on a nil value");
            }
        }

        // GetUnityObject is asked for a Transform, so slot 3 must hold a transform-typed engine
        // object to be accepted.
        obj.m_WorldUpOverride = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Transform));
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_m_UpdateMethod(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        Cinemachine.CinemachineBrain obj = (Cinemachine.CinemachineBrain)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name m_UpdateMethod");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index m_UpdateMethod on a nil value");
            }
        }

        // GetNetObject with the enum type, so slot 3 must already carry an UpdateMethod value, for
        // example one read from the getter.
        obj.m_UpdateMethod = (Cinemachine.CinemachineBrain.UpdateMethod)LuaScriptMgr.GetNetObject(L, 3, typeof(Cinemachine.CinemachineBrain.UpdateMethod));
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_m_DefaultBlend(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        Cinemachine.CinemachineBrain obj = (Cinemachine.CinemachineBrain)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name m_DefaultBlend");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index m_DefaultBlend on a nil value");
            }
        }

        // The value is cast to CinemachineBlendDefinition, the same type the getter pushes, so a
        // value read from m_DefaultBlend can be assigned back unchanged.
        obj.m_DefaultBlend = (Cinemachine.CinemachineBlendDefinition)LuaScriptMgr.GetNetObject(L, 3, typeof(Cinemachine.CinemachineBlendDefinition));
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_m_CustomBlends(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        Cinemachine.CinemachineBrain obj = (Cinemachine.CinemachineBrain)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name m_CustomBlends");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index m_CustomBlends on a nil value");
            }
        }

        // Read as an engine object of type CinemachineBlenderSettings, unlike the events, which go
        // through GetNetObject.
        obj.m_CustomBlends = (Cinemachine.CinemachineBlenderSettings)LuaScriptMgr.GetUnityObject(L, 3, typeof(Cinemachine.CinemachineBlenderSettings));
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_m_CameraCutEvent(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        Cinemachine.CinemachineBrain obj = (Cinemachine.CinemachineBrain)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name m_CameraCutEvent");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index m_CameraCutEvent on a nil value");
            }
        }

        // Assignment replaces the whole event object, so listeners added to the previous object
        // are no longer reached through this field.
        obj.m_CameraCutEvent = (Cinemachine.CinemachineBrain.BrainEvent)LuaScriptMgr.GetNetObject(L, 3, typeof(Cinemachine.CinemachineBrain.BrainEvent));
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_m_CameraActivatedEvent(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        Cinemachine.CinemachineBrain obj = (Cinemachine.CinemachineBrain)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name m_CameraActivatedEvent");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index m_CameraActivatedEvent on a nil value");
            }
        }

        // Same replacement rule as m_CameraCutEvent: listeners on the old VcamEvent stay with that
        // old object.
        obj.m_CameraActivatedEvent = (Cinemachine.CinemachineBrain.VcamEvent)LuaScriptMgr.GetNetObject(L, 3, typeof(Cinemachine.CinemachineBrain.VcamEvent));
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_SoloCamera(IntPtr L)
    {
        // Writes static state shared by every brain; slot 1 is never checked, so the assignment
        // works through any brain or the class table.
        Cinemachine.CinemachineBrain.SoloCamera = (Cinemachine.ICinemachineCamera)LuaScriptMgr.GetNetObject(L, 3, typeof(Cinemachine.ICinemachineCamera));
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetSoloGUIColor(IntPtr L)
    {
        // Exactly zero arguments are allowed, so scripts must call this with dot syntax; colon
        // syntax passes the brain as self, makes the count 1 and fails this check.
        LuaScriptMgr.CheckArgsCount(L, 0);
        // Static call; the returned Color is pushed as the single result.
        UnityEngine.Color o = Cinemachine.CinemachineBrain.GetSoloGUIColor();
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int IsLive(IntPtr L)
    {
        // Two arguments are required: the brain as self in slot 1 and the camera to test in slot
        // 2, as in brain:IsLive(vcam).
        LuaScriptMgr.CheckArgsCount(L, 2);
        // GetUnityObjectSelf validates slot 1 as a brain under the given type name before the
        // method is called on it.
        Cinemachine.CinemachineBrain obj = (Cinemachine.CinemachineBrain)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Cinemachine.CinemachineBrain");
        Cinemachine.ICinemachineCamera arg0 = (Cinemachine.ICinemachineCamera)LuaScriptMgr.GetNetObject(L, 2, typeof(Cinemachine.ICinemachineCamera));
        // The brain decides whether the given camera is live; the boolean is returned to Lua as
        // one result.
        bool o = obj.IsLive(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Lua_Eq(System.IntPtr L)
    {
        // Lua passes both operands of == to this metamethod, so the count is always checked
        // against 2.
        LuaScriptMgr.CheckArgsCount(L, 2);
        // The as casts turn any operand that is not an engine object into null, so two such
        // operands compare equal here.
        UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
        UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
        // Uses the engine's overloaded Object equality rather than plain reference comparison, so
        // an engine object that has been destroyed compares equal to null.
        bool ret = obj1 == obj2;
        LuaScriptMgr.Push(L, ret);
        return 1;
    }
}
