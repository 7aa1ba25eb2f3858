/*
 * Posts a Wwise event on this object once a delay has passed after it is enabled or after
 * PlayAudioEvent is called, and posts an optional end event when it is disabled. Update adds up
 * frame time while the start flag is set and posts only once. Both posts skip events already in
 * AudioManager's failure set, and a post that fails adds its event to that set.
 */
using UnityEngine;

public class AudioDelayPlayUtil : GSEMonoBehaviour
{
    public string mAudioEventName = string.Empty;
    public float mDelayTime;
    public string mEndEventName = string.Empty;

    private float mTimer;
    /// <summary>
    /// Set by OnEnable and PlayAudioEvent, and cleared after the delayed post, so each time it is
    /// armed the event plays once.
    /// </summary>
    private bool mBStartTimer;

    //--------virtual functions------------
    void Start()
    {
        mTimer = 0f;
    }

    void OnEnable()
    {
        mTimer = 0f;
        mBStartTimer = true;
    }

    void OnDisable()
    {
        if (mEndEventName.Length > 0 && AudioManager.Instance.IsSoundEventValid(mEndEventName))
        {
            uint playingID = AkSoundEngine.PostEvent(mEndEventName, this.gameObject);
            if (playingID == AkSoundEngine.AK_INVALID_PLAYING_ID)
            {
                AudioManager.Instance.AddInvalidSoundEvent(mEndEventName);
            }
        }
    }

    //--------public functions------------
    public void SetAudioEventInfo(string eventName, float delayTime)
    {
        mAudioEventName = eventName;
        mDelayTime = delayTime;
    }

    public void PlayAudioEvent(string eventName, float delayTime)
    {
        SetAudioEventInfo(eventName, delayTime);
        // Resetting the timer here re-arms a pending or finished play; with a delay of 0 the event
        // posts on the next Update.
        mTimer = 0f;
        mBStartTimer = true;
    }

    public void PlayAudioEventByParams()
    {
        PlayAudioEvent(mAudioEventName, mDelayTime);
    }

    //--------private functions------------
    void PlayAudioEvent()
    {
        if (!AudioManager.Instance.IsSoundEventValid(mAudioEventName))
        {
            return;
        }

        uint playingID = AkSoundEngine.PostEvent(mAudioEventName, this.gameObject);
        if (playingID == AkSoundEngine.AK_INVALID_PLAYING_ID)
        {
            AudioManager.Instance.AddInvalidSoundEvent(mAudioEventName);
        }
    }

    void Update()
    {
        // Check play event
        if (mBStartTimer)
        {
            mTimer += Time.deltaTime;
            if (mTimer >= mDelayTime)
            {
                PlayAudioEvent();
                mBStartTimer = false;
            }
        }
    }
}
