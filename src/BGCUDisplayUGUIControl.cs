/*
 * Wraps an AVPro Video MediaPlayer for a UI video panel. Awake finds the player on this node or
 * its children when none is assigned and subscribes to its events. Each event updates the finished
 * flag, logs errors and is passed to OnMediaPlayerCallback as its numeric event type. Most other
 * methods pass play, pause, volume, loop and open requests to the player, or return false or 0
 * when there is no player.
 */
using UnityEngine;

namespace RenderHeads.Media.AVProVideo.U1
{
    /// <summary>
    /// 视频面板控制: 通过同节点(或子节点)上的 MediaPlayer 加载、播放视频, 并把播放器事件转给 Lua
    /// </summary>
    public class BGCUDisplayUGUIControl : GSEMonoBehaviour
    {
        public delegate void MediaPlayerCallback(uint eventType);

        public MediaPlayer mMediaPlayer;
        public MediaPlayerCallback OnMediaPlayerCallback;

        private bool mDisplayDebugGUI;
        private bool mFinished;

        void Awake()
        {
            if (mMediaPlayer == null)
            {
                // GetComponentInChildren also looks at this object itself, so a player on the same
                // node is found first.
                mMediaPlayer = GetComponentInChildren<MediaPlayer>();
            }
            if (mMediaPlayer != null)
            {
                // The listener is added only here, so a player assigned after Awake gets no event
                // forwarding.
                mMediaPlayer.Events.AddListener(OnMediaPlayerEvent);
            }
        }

        public void SetMediaPlayerEnable(bool enable)
        {
            if (mMediaPlayer != null)
            {
                mMediaPlayer.enabled = enable;
            }
        }

        public void OnMediaPlayerEvent(MediaPlayer mp, MediaPlayerEvent.EventType et, ErrorCode errorCode)
        {
            // mFinished is set by FinishedPlaying and cleared by Started, by a rewind or by a new
            // load; other events leave it unchanged.
            if (et == MediaPlayerEvent.EventType.FinishedPlaying)
            {
                mFinished = true;
            }
            else if (et == MediaPlayerEvent.EventType.Started)
            {
                mFinished = false;
            }
            if (et == MediaPlayerEvent.EventType.Error)
            {
                Debug.LogWarning("cs.BGCUDisplayUGUIControl: video error " + errorCode + " " + (mp != null ? mp.m_VideoPath : ""));
            }
            if (OnMediaPlayerCallback != null)
            {
                // Passed as the enum's underlying number, so a receiver compares it with the
                // EventType values as integers.
                OnMediaPlayerCallback((uint)et);
            }
        }

        public void SetDisplayDebugGUI(bool display)
        {
            mDisplayDebugGUI = display;
        }

        public bool IsMuteAudio()
        {
            return mMediaPlayer != null && mMediaPlayer.m_Muted;
        }

        public float GetAudioVolume()
        {
            return mMediaPlayer != null ? mMediaPlayer.m_Volume : 0f;
        }

        public void SetVideoLoop(bool loop)
        {
            if (mMediaPlayer != null)
            {
                mMediaPlayer.m_Loop = loop;
            }
        }

        public bool VideoIsReady()
        {
            return mMediaPlayer != null && mMediaPlayer.IsOpened;
        }

        public bool AudioIsReady()
        {
            return mMediaPlayer != null && mMediaPlayer.IsOpened;
        }

        public bool VideoCanPlay()
        {
            // Unlike VideoIsReady, this also needs the player component enabled, which
            // SetMediaPlayerEnable switches.
            return mMediaPlayer != null && mMediaPlayer.enabled && mMediaPlayer.IsOpened;
        }

        public bool IsVideoPaused()
        {
            return mMediaPlayer != null && mMediaPlayer.IsPaused;
        }

        public bool IsVideoFinished()
        {
            // Reads the event-driven flag, not the player, so it stays false after StopVideo until
            // a FinishedPlaying event arrives.
            return mFinished;
        }

        public bool IsVideoPlaying()
        {
            return mMediaPlayer != null && mMediaPlayer.IsPlaying;
        }

        public void PlayVideo()
        {
            if (mMediaPlayer != null)
            {
                mMediaPlayer.Play();
            }
        }

        public void PauseVideo()
        {
            if (mMediaPlayer != null)
            {
                mMediaPlayer.Pause();
            }
        }

        public void StopVideo()
        {
            if (mMediaPlayer != null)
            {
                mMediaPlayer.Stop();
            }
        }

        public void RewindVideo()
        {
            // Cleared before the rewind, so IsVideoFinished turns false at once without waiting
            // for a Started event.
            mFinished = false;
            if (mMediaPlayer != null)
            {
                mMediaPlayer.Rewind(false);
            }
        }

        public void SetMuteAudio(bool mute)
        {
            if (mMediaPlayer != null)
            {
                mMediaPlayer.m_Muted = mute;
            }
        }

        public void SetAudioVolume(float volume)
        {
            if (mMediaPlayer != null)
            {
                mMediaPlayer.m_Volume = volume;
            }
        }

        /// <summary>
        /// The LoadVideoBy methods differ only in the FileLocation that tells the player how to
        /// resolve path.
        /// </summary>
        public void LoadVideoByStreamingAssets(string path, bool autoPlay)
        {
            LoadVideo(MediaPlayer.FileLocation.RelativeToStreamingAssetsFolder, path, autoPlay);
        }

        public void LoadVideoByAbsoluteOrUrl(string path, bool autoPlay)
        {
            LoadVideo(MediaPlayer.FileLocation.AbsolutePathOrURL, path, autoPlay);
        }

        public void LoadVideoByProjectFolder(string path, bool autoPlay)
        {
            LoadVideo(MediaPlayer.FileLocation.RelativeToProjectFolder, path, autoPlay);
        }

        public void LoadVideoByDataFolder(string path, bool autoPlay)
        {
            LoadVideo(MediaPlayer.FileLocation.RelativeToDataFolder, path, autoPlay);
        }

        public void LoadVideoByPeristentDataFolder(string path, bool autoPlay)
        {
            LoadVideo(MediaPlayer.FileLocation.RelativeToPeristentDataFolder, path, autoPlay);
        }

        private void LoadVideo(MediaPlayer.FileLocation location, string path, bool autoPlay)
        {
            // A new load clears the finished state even when there is no player.
            mFinished = false;
            if (mMediaPlayer != null)
            {
                mMediaPlayer.OpenVideoFromFile(location, path, autoPlay);
            }
        }
    }
}
