/*
 * The Windows API calls of FlashWindowHelper (user32 and kernel32).
 */
using System;
using System.Runtime.InteropServices;

public static class Win32
{
    /// <summary>
    /// Callback for EnumWindows, called once per top-level window; returning false stops the
    /// enumeration.
    /// </summary>
    public delegate bool WNDENUMPROC(IntPtr hwnd, uint lParam);

    [DllImport("user32.dll")]
    public static extern bool FlashWindow(IntPtr hWnd, bool bInvert);

    /// <summary>
    /// SetLastError = true lets Marshal.GetLastWin32Error read the failure code after a false
    /// return.
    /// </summary>
    [DllImport("user32.dll", SetLastError = true)]
    public static extern bool EnumWindows(WNDENUMPROC lpEnumFunc, uint lParam);

    [DllImport("user32.dll")]
    public static extern IntPtr GetParent(IntPtr hWnd);

    /// <summary>
    /// Returns the thread id and writes the owning process id through the ref argument.
    /// </summary>
    [DllImport("user32.dll")]
    public static extern uint GetWindowThreadProcessId(IntPtr hWnd, ref uint lpdwProcessId);

    [DllImport("kernel32.dll")]
    public static extern void SetLastError(uint dwErrCode);
}
