// Stand-in for the Wwise callback dispatcher (see AkSoundEngine.cs). Callbacks queued by PostEvent are
// delivered at the end of a later frame of the player, never inside the call that queued them.
using System.Collections.Generic;
using UnityEngine;

public static class AkCallbackManager
{
    public delegate void EventCallback(object in_cookie, AkCallbackType in_type, object in_info);

    public delegate void BankCallback(string in_bankName, AKRESULT in_eLoadResult, object in_Cookie);

    class Pending
    {
        public int frame;
        public System.Action call;
    }

    static readonly List<Pending> s_Pending = new List<Pending>();

    static AkCallbackManager()
    {
        HeadlessPlayer.onFrameEnd += PostCallbacks;
    }

    internal static void Queue(EventCallback callback, object cookie, AkCallbackType type, uint playingID)
    {
        s_Pending.Add(new Pending { frame = Time.frameCount, call = () => callback(cookie, type, playingID) });
    }

    internal static void Queue(BankCallback callback, string bankName, AKRESULT result)
    {
        s_Pending.Add(new Pending { frame = Time.frameCount, call = () => callback(bankName, result, null) });
    }

    public static void PostCallbacks()
    {
        List<Pending> due = s_Pending.FindAll(p => p.frame != Time.frameCount);
        s_Pending.RemoveAll(p => p.frame != Time.frameCount);
        foreach (Pending p in due)
        {
            p.call();
        }
    }
}
