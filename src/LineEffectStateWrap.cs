/*
 * Exposes the LineEffectState enum to Lua. Register hands the static enums table to
 * LuaScriptMgr.RegisterLib, which pairs each name with a callback that pushes one enum member onto
 * the Lua stack. IntToEnum turns a Lua number back into the enum.
 */
using System;
using LuaInterface;

public class LineEffectStateWrap
{
    public static void Register(IntPtr L)
    {
        LuaScriptMgr.RegisterLib(L, "LineEffectState", typeof(LineEffectState), enums);
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetInActive(IntPtr L)
    {
        LuaScriptMgr.Push(L, LineEffectState.InActive);
        // Returning 1 tells Lua that this call leaves one result on the stack, the pushed member.
        // Every getter below follows the same pattern.
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetWillActive(IntPtr L)
    {
        LuaScriptMgr.Push(L, LineEffectState.WillActive);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetActiving(IntPtr L)
    {
        LuaScriptMgr.Push(L, LineEffectState.Activing);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetActived(IntPtr L)
    {
        LuaScriptMgr.Push(L, LineEffectState.Actived);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetWillDie(IntPtr L)
    {
        LuaScriptMgr.Push(L, LineEffectState.WillDie);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetDying(IntPtr L)
    {
        LuaScriptMgr.Push(L, LineEffectState.Dying);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetDead(IntPtr L)
    {
        LuaScriptMgr.Push(L, LineEffectState.Dead);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int IntToEnum(IntPtr L)
    {
        // Reads the first Lua argument as a number and casts it to int. C# enum casts do not check
        // membership, so any integer yields a LineEffectState value.
        int arg0 = (int)LuaDLL.lua_tonumber_32(L, 1);
        LineEffectState o = (LineEffectState)arg0;
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    /// <summary>
    /// Each string is the name the callback beside it is registered under.
    /// </summary>
    static LuaMethod[] enums = new LuaMethod[]
    {
        new LuaMethod("InActive", GetInActive),
        new LuaMethod("WillActive", GetWillActive),
        new LuaMethod("Activing", GetActiving),
        new LuaMethod("Actived", GetActived),
        new LuaMethod("WillDie", GetWillDie),
        new LuaMethod("Dying", GetDying),
        new LuaMethod("Dead", GetDead),
        new LuaMethod("IntToEnum", IntToEnum),
    };
}
