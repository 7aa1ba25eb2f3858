/*
 * Bind receives a native Lua state pointer and returns without using it.
 */
using System;

public static class LuaBinderForLinux
{
    public static void Bind(IntPtr L)
    {

    }
}
