/*
 * Wraps Wwise as an eagerly created singleton: static helpers load sound banks and start or stop
 * the first music, and instance methods post events and set states, switches and RTPCs. Instance
 * posts go through CheckCanPostEvent, and any event whose post returns an invalid playing ID goes
 * into a shared failure set that blocks it until StopAll clears the set. PlaySoundEventIfEnd adds
 * a single gate flag, closed on a successful post and reopened by the end-of-event callback, so
 * only one gated event plays at a time.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

// 类的作用：负责音效的播放、停止等管理
// 类的接口：
// 1. 单例
// 2. 一套通用的入口接口
public class AudioManager  
{
    /// <summary>
    /// Gate for PlaySoundEventIfEnd: false while an event it posted has not yet reported end of
    /// event; StopAll also reopens it.
    /// </summary>
    private bool mIsPostEnd = true;

    //mErrSoundIDs中记录的为Wwise报错的音效ID，即音效库中没有的资源
    private HashSet<string> mErrSoundIDs = new HashSet<string>();

    private static AudioManager inst = new AudioManager();

    private AudioManager()
    {

    }

    public static AudioManager Instance
    {
        get { return inst; }
    }

    #region 播放优化

    private GameObject mMusicObj;
    private GameObject mSceneObj;

    public void SetMusicSceneObj(GameObject musicObj, GameObject sceneObj)
    {
        mMusicObj = musicObj;
        mSceneObj = sceneObj;
    }

    #endregion

    #region 音效播放基本接口

    public static void StopFirstMusic(GameObject obj)
    {
        AkSoundEngine.StopAll(obj);
    }

    public static void PlayFisrtMusic()
    {
        AkSoundEngine.PostEvent("bg_first_music", Camera.main.gameObject);
    }

    public static void Initialize_GameBank()
    {
        // Banks and the bank manager are cleared first, and the search paths are set before Init
        // is loaded so that the load uses them: streaming assets become the base path, then the
        // OBB and patch folders for the platform are added.
        AkSoundEngine.ClearBanks();
        AkBankManager.Reset();

        string bankPath = GSEFileUtil.CombinePath(GSEFileUtil.GetStreamingAssetsPath(), "Audio/GeneratedSoundBanks", AkBasePathGetter.GetPlatformName());
        AKRESULT ret = AkSoundEngine.SetBasePath(bankPath);
        GSELog.LogImpt("WwiseUnity(Initialize_GameBank): SetBasePath " + bankPath + "  " + ret);

        bankPath = GSEFileUtil.CombinePath(GSEFileUtil.GetObbDataPath(),"Audio/GeneratedSoundBanks",AkBasePathGetter.GetPlatformName());
        ret = AkSoundEngine.AddBasePath(bankPath);
        GSELog.LogImpt("WwiseUnity(Initialize_GameBank): add base SoundBank path " + bankPath + "  " + ret);

        bankPath = GSEFileUtil.CombinePath(GSEFileUtil.GetPatchPath(), "Audio/GeneratedSoundBanks", AkBasePathGetter.GetPlatformName());
        ret = AkSoundEngine.AddBasePath(bankPath);
        GSELog.LogImpt("WwiseUnity(Initialize_GameBank): add base SoundBank path " + bankPath + "  " + ret);

        AkBankManager.LoadBank("Init", false, false);

    }

    public static void Initialize_FirstMusic()
    {
        AkBankManager.LoadBank("first_music", false, false);
    }

    public uint PlaySoundEvent(string eventName, GameObject obj)
    {
        if (!CheckCanPostEvent(eventName, obj))
        {
            return AkSoundEngine.AK_INVALID_PLAYING_ID;
        }

        uint playingID = AkSoundEngine.PostEvent(eventName, obj);
        // 注意:AkSoundEngine.PostEvent()会与6个返回值可供参考:PlayingID（唯一播放ID）；AK_INVALID_PLAYING_ID（播放失败，id=0）； AK_INVALID_UNIQUE_ID（传入的的事件ID不存在）；...
        if (playingID == AkSoundEngine.AK_INVALID_PLAYING_ID)
        {
            AddInvalidSoundEvent(eventName);
            // A failed post returns AK_INVALID_UNIQUE_ID, while a call rejected by
            // CheckCanPostEvent returns AK_INVALID_PLAYING_ID.
            return AkSoundEngine.AK_INVALID_UNIQUE_ID;
        }
        else
        {
            return playingID;
        }
    }

    public void Stop(GameObject obj)
    {
        if (obj == null)
        {
            return;
        }
        AkSoundEngine.StopAll(obj);
    }

    public void StopAll()
    {
        // Besides stopping all sound, this forgets every recorded failure, so events that failed
        // before are tried again, and it reopens the PlaySoundEventIfEnd gate.
        mIsPostEnd = true;
        mErrSoundIDs.Clear();
        AkSoundEngine.StopAll();
    }

    public void AddInvalidSoundEvent(string eventName)
    {
        mErrSoundIDs.Add(eventName);
    }

    public bool IsSoundEventValid(string eventName)
    {
        if (mErrSoundIDs.Contains(eventName))
        {
            return false;
        }

        return true;
    }

    #endregion

    #region 音效播放具体应用接口

    // 仅供内部调用，ui预播放音效使用。
    private bool CheckCanPostEvent(string eventName, GameObject obj)
    {
        // Only the object's own active flag is checked; activeSelf does not look at whether a
        // parent is inactive.
        if (string.IsNullOrEmpty(eventName) || obj == null || !obj.activeSelf)
        {
            return false;
        }

        return IsSoundEventValid(eventName);
    }

    public uint PlaySoundEventIfEnd(string eventName, GameObject obj)
    {
        // Rejected while an earlier gated post has not ended: a second call made before the first
        // event's AK_EndOfEvent callback returns AK_INVALID_PLAYING_ID.
        if (!CheckCanPostEvent(eventName, obj) ||
            !mIsPostEnd)
        {
            return AkSoundEngine.AK_INVALID_PLAYING_ID;
        }

        int callbackCookie = 0;
        uint playingID = AkSoundEngine.PostEvent(eventName, obj, (uint)AkCallbackType.AK_EndOfEvent,
            new AkCallbackManager.EventCallback(CallbackEndFunc), callbackCookie);

        if (playingID == AkSoundEngine.AK_INVALID_PLAYING_ID)
        {
            AddInvalidSoundEvent(eventName);
            return AkSoundEngine.AK_INVALID_UNIQUE_ID;
        }
        else
        {
            // The gate closes only after a successful post; a failed post leaves it open.
            mIsPostEnd = false;
            return playingID;
        }
    }

    private void CallbackEndFunc(object in_cookie, AkCallbackType in_type, object in_info)
    {
        if (in_type == AkCallbackType.AK_EndOfEvent)
        {
            mIsPostEnd = true;
        }
    }

    #endregion

    // 状态切换接口
    public void SetState(string groupName, string stateName, GameObject obj)
    {
        // The object only gates the call: Wwise states are global, so the state applies to all
        // objects.
        if (obj == null || !obj.activeSelf)
        {
            return;
        }

        AkSoundEngine.SetState(groupName, stateName);
    }

    public void SetSwitch(string switchGroup, string switchState, GameObject obj)
    {
        if (obj == null || !obj.activeSelf)
        {
            return;
        }

        AkSoundEngine.SetSwitch(switchGroup, switchState, obj);
    }

    // 参数切换接口
    public uint SetRTPCValue(string rtpcName, float rtpcValue)
    {
        // Returns the Wwise result code cast to uint.
        return (uint)AkSoundEngine.SetRTPCValue(rtpcName, rtpcValue);
    }

    public void OnGameRestart()
    {
        AkSoundEngine.ClearBanks();
        AkBankManager.Reset();

        // Unlike Initialize_GameBank, only the Audio/FirstMusic folder is set as the base path,
        // with no added paths, before Init is loaded again.
        string bankPath = GSEFileUtil.CombinePath(GSEFileUtil.GetStreamingAssetsPath(), "Audio/FirstMusic", AkBasePathGetter.GetPlatformName());
        AKRESULT ret = AkSoundEngine.SetBasePath(bankPath);
        GSELog.LogImpt("AudioManager:OnGameRestart" + bankPath + "  " + ret);
        AkBankManager.LoadBank("Init", false, false);
    }
}
