// Stand-in for the AVPro Video plug-in (namespace RenderHeads.Media.AVProVideo). No video is decoded here: the player
// resolves the file it is given (a URL counts as found), reports it opened and ready or failed through its events, and
// keeps its play, pause, loop, mute and volume state. Playback never advances, so it never finishes by itself.
using System;
using System.IO;
using UnityEngine;
using UnityEngine.Events;

namespace RenderHeads.Media.AVProVideo
{
    public enum ErrorCode { None = 0, LoadFailed = 100, DecodeFailed = 200 }

    [Serializable]
    public class MediaPlayerEvent : UnityEvent<MediaPlayer, MediaPlayerEvent.EventType, ErrorCode>
    {
        public enum EventType { MetaDataReady, ReadyToPlay, Started, FirstFrameReady, FinishedPlaying, Closing, Error, SubtitleChange, Stalled, Unstalled }
    }

    public class MediaPlayer : MonoBehaviour
    {
        public enum FileLocation { AbsolutePathOrURL, RelativeToProjectFolder, RelativeToStreamingAssetsFolder, RelativeToDataFolder, RelativeToPeristentDataFolder }

        public FileLocation m_VideoLocation = FileLocation.RelativeToStreamingAssetsFolder;
        public string m_VideoPath;
        public bool m_Loop;
        public bool m_Muted;
        public float m_Volume = 1f;
        public MediaPlayerEvent m_events = new MediaPlayerEvent();

        bool m_Opened, m_Playing, m_Paused;

        public MediaPlayerEvent Events { get { return m_events; } }
        public bool IsOpened { get { return m_Opened; } }
        public bool IsPlaying { get { return m_Playing; } }
        public bool IsPaused { get { return m_Paused; } }

        public bool OpenVideoFromFile(FileLocation location, string path, bool autoPlay)
        {
            CloseVideo();
            m_VideoLocation = location;
            m_VideoPath = path;
            string fullPath = GetFilePath(path, location);
            if (string.IsNullOrEmpty(path) || (!fullPath.Contains("://") && !File.Exists(fullPath)))
            {
                m_events.Invoke(this, MediaPlayerEvent.EventType.Error, ErrorCode.LoadFailed);
                return false;
            }
            m_Opened = true;
            // These events fire synchronously inside this call here, whereas AVPro Video raises
            // them later, once the media has actually loaded.
            m_events.Invoke(this, MediaPlayerEvent.EventType.MetaDataReady, ErrorCode.None);
            m_events.Invoke(this, MediaPlayerEvent.EventType.ReadyToPlay, ErrorCode.None);
            if (autoPlay) Play();
            return true;
        }

        public static string GetFilePath(string path, FileLocation location)
        {
            switch (location)
            {
                case FileLocation.RelativeToProjectFolder: return Path.Combine(Path.GetDirectoryName(Application.dataPath), path);
                case FileLocation.RelativeToStreamingAssetsFolder: return Path.Combine(Application.streamingAssetsPath, path);
                case FileLocation.RelativeToDataFolder: return Path.Combine(Application.dataPath, path);
                case FileLocation.RelativeToPeristentDataFolder: return Path.Combine(Application.persistentDataPath, path);
                default: return path;
            }
        }

        public void CloseVideo()
        {
            if (!m_Opened) return;
            m_events.Invoke(this, MediaPlayerEvent.EventType.Closing, ErrorCode.None);
            m_Opened = m_Playing = m_Paused = false;
        }

        public void Play()
        {
            if (!m_Opened) return;
            m_Playing = true;
            m_Paused = false;
            m_events.Invoke(this, MediaPlayerEvent.EventType.Started, ErrorCode.None);
        }

        public void Pause()
        {
            if (!m_Playing) return;
            m_Playing = false;
            m_Paused = true;
        }

        public void Stop()
        {
            m_Playing = m_Paused = false;
        }

        public void Rewind(bool pause)
        {
            // Only pauses in this stub; AVPro Video's Rewind also seeks back to the start.
            if (pause) Pause();
        }

        void OnDestroy()
        {
            CloseVideo();
        }
    }
}
