// Stand-in for the Wwise sound engine's script API. No sound is played: the engine keeps what it is
// given (posted events, stops, states, switches, RTPC values, base paths, language) so that it can be
// read back, and every posted event ends on a later frame, when AkCallbackManager delivers its
// end-of-event callback. Events named in unknownEvents are not in any bank: posting them fails.
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Each call is recorded in public static fields rather than sent to an audio engine, and every
/// setter answers AK_Success; this enum keeps only three results, where the Wwise AKRESULT has many
/// more.
/// </summary>
public enum AKRESULT
{
    AK_NotImplemented = 0,
    AK_Success = 1,
    AK_Fail = 2
}

public static class AkSoundEngine
{
    public const uint AK_INVALID_PLAYING_ID = 0;
    public const uint AK_INVALID_UNIQUE_ID = 0;

    public class PostedEvent
    {
        public string name;
        public GameObject gameObject;
        public uint playingID;
        public uint flags;
    }

    public static readonly HashSet<string> unknownEvents = new HashSet<string>();
    public static readonly List<PostedEvent> postedEvents = new List<PostedEvent>();
    public static readonly List<GameObject> stopped = new List<GameObject>();
    public static readonly Dictionary<string, string> states = new Dictionary<string, string>();
    public static readonly Dictionary<KeyValuePair<GameObject, string>, string> switches = new Dictionary<KeyValuePair<GameObject, string>, string>();
    public static readonly Dictionary<string, float> rtpcValues = new Dictionary<string, float>();
    public static readonly List<string> basePaths = new List<string>();
    public static string currentLanguage = string.Empty;
    public static int stopAllCount;
    static uint s_NextPlayingID = 1;

    public static uint PostEvent(string in_pszEventName, GameObject in_gameObjectID)
    {
        return PostEvent(in_pszEventName, in_gameObjectID, 0, null, null);
    }

    public static uint PostEvent(string in_pszEventName, GameObject in_gameObjectID, uint in_uFlags, AkCallbackManager.EventCallback in_pfnCallback, object in_pCookie)
    {
        if (string.IsNullOrEmpty(in_pszEventName) || unknownEvents.Contains(in_pszEventName))
        {
            return AK_INVALID_PLAYING_ID;
        }
        uint id = s_NextPlayingID++;
        postedEvents.Add(new PostedEvent { name = in_pszEventName, gameObject = in_gameObjectID, playingID = id, flags = in_uFlags });
        if (in_pfnCallback != null && (in_uFlags & (uint)AkCallbackType.AK_EndOfEvent) != 0)
        {
            AkCallbackManager.Queue(in_pfnCallback, in_pCookie, AkCallbackType.AK_EndOfEvent, id);
        }
        return id;
    }

    /// <summary>
    /// Only counts the call and leaves postedEvents and any queued callbacks as they are, where the
    /// Wwise engine stops every playing sound.
    /// </summary>
    public static void StopAll()
    {
        stopAllCount++;
    }

    public static void StopAll(GameObject in_gameObjectID)
    {
        stopped.Add(in_gameObjectID);
    }

    public static AKRESULT ClearBanks()
    {
        AkBankManager.loadedBanks.Clear();
        return AKRESULT.AK_Success;
    }

    public static AKRESULT SetBasePath(string in_pszBasePath)
    {
        basePaths.Clear();
        basePaths.Add(in_pszBasePath);
        return AKRESULT.AK_Success;
    }

    public static AKRESULT AddBasePath(string in_pszBasePath)
    {
        basePaths.Add(in_pszBasePath);
        return AKRESULT.AK_Success;
    }

    public static AKRESULT SetCurrentLanguage(string in_pszLanguageName)
    {
        currentLanguage = in_pszLanguageName;
        return AKRESULT.AK_Success;
    }

    public static AKRESULT SetState(string in_pszStateGroup, string in_pszState)
    {
        states[in_pszStateGroup] = in_pszState;
        return AKRESULT.AK_Success;
    }

    public static AKRESULT SetSwitch(string in_pszSwitchGroup, string in_pszSwitchState, GameObject in_gameObjectID)
    {
        switches[new KeyValuePair<GameObject, string>(in_gameObjectID, in_pszSwitchGroup)] = in_pszSwitchState;
        return AKRESULT.AK_Success;
    }

    public static AKRESULT SetRTPCValue(string in_pszRtpcName, float in_value)
    {
        rtpcValues[in_pszRtpcName] = in_value;
        return AKRESULT.AK_Success;
    }
}
