/// <summary>
/// Exposes Unity's Space enum to Lua: Register installs a library named after the enum, built from
/// the enums table, whose callbacks each push one Space value onto the Lua stack and return 1, the
/// count of results Lua receives.
/// </summary>
public class SpaceWrap
{
    public static void Register(System.IntPtr L)
    {
        LuaScriptMgr.RegisterLib(L, "UnityEngine.Space", typeof(UnityEngine.Space), enums);
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int GetWorld(System.IntPtr L)
    {
        LuaScriptMgr.Push(L, UnityEngine.Space.World);
        return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int GetSelf(System.IntPtr L)
    {
        LuaScriptMgr.Push(L, UnityEngine.Space.Self);
        return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int IntToEnum(System.IntPtr L)
    {
        // Reads the first Lua argument as a number, so IntToEnum(1) yields Self.
        int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber_32(L, 1);
        UnityEngine.Space o = (UnityEngine.Space)arg0;
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    /// <summary>
    /// Register uses this table, so each string here becomes a field name on the Lua side.
    /// </summary>
    static LuaMethod[] enums = new LuaMethod[]
    {
        new LuaMethod("World", GetWorld),
        new LuaMethod("Self", GetSelf),
        new LuaMethod("IntToEnum", IntToEnum),
    };
}
