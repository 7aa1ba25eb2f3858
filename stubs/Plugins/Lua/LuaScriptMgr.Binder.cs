/*
 * Stand-in for the Lua framework's LuaScriptMgr, its binder: the one call site of LuaBinder.Bind,
 * which Lua's first use of a class name reaches (see LuaScriptMgr.Bind).
 */
using System;

public partial class LuaScriptMgr
{
    static partial void BindWrap(IntPtr L, string name)
    {
        LuaBinder.Bind(L, name);
    }

    static partial void ClearWraps()
    {
        LuaBinder.wrapList.Clear();
    }
}
