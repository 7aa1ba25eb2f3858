using System.Collections;
using UnityEngine;

/*
 * The screen shot behind a blurred UI background: BeginCapture asks for it, it is done once the
 * current frame has been drawn, and IsCaptureDone tells the scripts when
 * (LuaUIUtil.CaptureBlurUIBegin / CaptureBlurUIIsDone).
 */
public class UIBlurCapture : MonoBehaviour
{
    private static UIBlurCapture sInstance;

    private static bool sCaptureDone;

    public static void BeginCapture()
    {
        sCaptureDone = false;
        if (sInstance == null)
        {
            GameObject go = new GameObject("UIBlurCapture");
            DontDestroyOnLoad(go);
            sInstance = go.AddComponent<UIBlurCapture>();
        }
        sInstance.StartCoroutine(sInstance.Capture());
    }

    public static bool IsCaptureDone()
    {
        return sCaptureDone;
    }

    private IEnumerator Capture()
    {
        yield return new WaitForEndOfFrame();
        sCaptureDone = true;
    }
}
