/*
 * Start checks of the desktop player: only one game process may run at a time (a named mutex held
 * for the life of the process), and a message box for the user. No Windows message box exists
 * here, so its text goes to the error log. This build is not the internal version.
 */
using System.Threading;
using UnityEngine;

public class InitWin32
{
    static Mutex s_Mutex;

    public static bool IsThisProcessAvailable()
    {
        if (s_Mutex == null)
        {
            bool createdNew;
            s_Mutex = new Mutex(true, "U1_" + Application.productName + "_single_instance", out createdNew);
            if (!createdNew)
            {
                s_Mutex = null;
                return false;
            }
        }
        return true;
    }

    public static void ShowWin32MessageBox(string title, string text)
    {
        GSELogBase.LogErr(title + ": " + text);
    }

    public static bool IsWin32InternalVersion()
    {
        return false;
    }
}
