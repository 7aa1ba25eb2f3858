/*
 * Binds C# delegates to the native ulua library by function id. Each register method stores the
 * delegate in a static dictionary and then passes its function pointer to gse_ffi_register_csharp,
 * so native code can call back into managed code.
 */
using UnityEngine;
using System.Runtime.InteropServices;
using System;
using System.Collections.Generic;



public class CSCDll
{

	private const string LUADLL = "ulua";

    // Registered delegates are kept referenced here so native code can keep calling them.
    private static readonly Dictionary<int, Delegate> s_registered = new Dictionary<int, Delegate>();

    [DllImport(LUADLL, EntryPoint = "gse_ffi_register_csharp", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    public static extern void gse_ffi_register_csharp(int funcid, System.IntPtr func);

    public delegate void f_v_i1f3(int i1, float f1, float f2, float f3);

    public delegate void f_v_i1f4(int i1, float f1, float f2, float f3, float f4);    

    public static void gse_ffi_register_v_i1f3(int funcid, f_v_i1f3 func)
    {
        // Registering the same funcid again replaces the stored delegate, so the earlier delegate
        // is no longer held here.
        s_registered[funcid] = func;
        gse_ffi_register_csharp(funcid, Marshal.GetFunctionPointerForDelegate(func));
    }

    public static void gse_ffi_register_v_i1f4(int funcid, f_v_i1f4 func)
    {
        s_registered[funcid] = func;
        gse_ffi_register_csharp(funcid, Marshal.GetFunctionPointerForDelegate(func));
    }


}
