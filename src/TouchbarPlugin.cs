/*
 * Relays touch bar gestures to static delegates that other code assigns. The three TouchBarGesture
 * methods null-check and forward the coordinates; began and ended also log the x value. The native
 * imports are declared, but Init, SetEnabled, Start and Update have empty bodies, so nothing here
 * calls the native library.
 */
using System.Runtime.InteropServices;
using LuaInterface;
using UnityEngine;

public class TouchbarPlugin : MonoBehaviour {
    public delegate void TouchBarGestureDelegate(float x, float y);

    /// <summary>
    /// Static delegates are shared by every instance and stay null until assigned; each relay
    /// method checks for null before invoking.
    /// </summary>
    public static TouchBarGestureDelegate OnTouchBarGestureBegan = null;
    public static TouchBarGestureDelegate OnTouchBarGestureChanged;
    public static TouchBarGestureDelegate OnTouchBarGestureEnded;

    [DllImport("TouchBarSupport", EntryPoint = "InitPlugin")]
    public static extern void InitPlugin(bool isDevice);


    [DllImport("TouchBarSupport", EntryPoint = "setTouchBarEnabled")]
    public static extern void setTouchBarEnabled(bool enabled); 
    
    [NoToLuaAttribute]
    public static void Init()
    {
    }

    
    public static void SetEnabled(bool enabled)
    {
    }

    [NoToLuaAttribute]
    void Start()
    {

    }

    [NoToLuaAttribute]
    void Update()
    {

    }

    [NoToLuaAttribute]
    public static void TouchBarGestureBegan(float x, float y)
    {
        GSELog.LogImpt("TouchBarGestureBegin. " + x);
        if (OnTouchBarGestureBegan != null)
        {
            OnTouchBarGestureBegan(x, y);
        }
    }

    [NoToLuaAttribute]
    public static void TouchBarGestureEnded(float x, float y)
    {
        GSELog.LogImpt("TouchBarGestureEnded. " + x);
        if (OnTouchBarGestureEnded != null)
        {
            OnTouchBarGestureEnded(x, y);
        }
    }

    [NoToLuaAttribute]
    public static void TouchBarGestureChanged(float x, float y)
    {
        // Unlike began and ended, this relay writes no log entry.
        if (OnTouchBarGestureChanged != null)
        {
            OnTouchBarGestureChanged(x, y);
        }

    }
}
