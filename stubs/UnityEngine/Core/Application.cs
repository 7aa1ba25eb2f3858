// Headless stand-in for the Unity engine: Application. Paths live in folders on disk, the platform is a setting.
using System;
using System.IO;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11,
        LinuxPlayer = 13, LinuxEditor = 16, WebGLPlayer = 17, WSAPlayerX86 = 18, WSAPlayerX64 = 19, WSAPlayerARM = 20,
        PS4 = 25, XboxOne = 27, tvOS = 31, Switch = 32
    }
    public enum NetworkReachability { NotReachable = 0, ReachableViaCarrierDataNetwork = 1, ReachableViaLocalAreaNetwork = 2 }
    public enum SystemLanguage
    {
        Afrikaans = 0, Arabic = 1, Basque = 2, Belarusian = 3, Bulgarian = 4, Catalan = 5, Chinese = 6, Czech = 7, Danish = 8, Dutch = 9,
        English = 10, Estonian = 11, Faroese = 12, Finnish = 13, French = 14, German = 15, Greek = 16, Hebrew = 17, Icelandic = 19,
        Indonesian = 20, Italian = 21, Japanese = 22, Korean = 23, Latvian = 24, Lithuanian = 25, Norwegian = 26, Polish = 27,
        Portuguese = 28, Romanian = 29, Russian = 30, SerboCroatian = 31, Slovak = 32, Slovenian = 33, Spanish = 34, Swedish = 35,
        Thai = 36, Turkish = 37, Ukrainian = 38, Vietnamese = 39, ChineseSimplified = 40, ChineseTraditional = 41, Unknown = 42, Hungarian = 18
    }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        static string s_Root = Path.Combine(Path.GetTempPath(), "u1player");
        /// <summary>Stand-in settings: the platform reported, and the folders that stand for the player's data paths.</summary>
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.LinuxPlayer;
        public static string dataPath { get; set; } = Path.Combine(s_Root, "Data");
        public static string persistentDataPath { get; set; } = Path.Combine(s_Root, "persistent");
        public static string temporaryCachePath { get; set; } = Path.Combine(s_Root, "cache");
        public static string streamingAssetsPath { get; set; } = Path.Combine(AppContext.BaseDirectory, "StreamingAssets");
        public static SystemLanguage systemLanguage { get; set; } = SystemLanguage.English;
        public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;
        public static string version { get; set; } = "1.0.0";
        public static string identifier { get; set; } = "com.headless.player";
        public static string productName { get; set; } = "U1";
        public static string companyName { get; set; } = "";
        /// <summary>
        /// A fixed string here, not the version of a running engine.
        /// </summary>
        public static string unityVersion { get { return "2019.4.0f1"; } }
        public static int targetFrameRate { get; set; } = -1;
        public static bool runInBackground { get; set; }
        /// <summary>
        /// Always true in this stub, even when platform is set to an editor. Unity gives false in
        /// the editor outside play mode.
        /// </summary>
        public static bool isPlaying { get { return true; } }
        public static bool isEditor { get { return platform == RuntimePlatform.WindowsEditor || platform == RuntimePlatform.OSXEditor || platform == RuntimePlatform.LinuxEditor; } }
        public static bool isMobilePlatform { get { return platform == RuntimePlatform.Android || platform == RuntimePlatform.IPhonePlayer; } }
        /// <summary>
        /// Always true here. Unity gives false while the player lacks focus.
        /// </summary>
        public static bool isFocused { get { return true; } }
        /// <summary>Set when the game asked to quit; the host stops its frame loop.</summary>
        public static bool quitRequested { get; internal set; }
        /// <summary>The last address handed to OpenURL (no browser here).</summary>
        public static string lastOpenedURL { get; private set; }

        public static event LogCallback logMessageReceived;
        static LogCallback s_Legacy;
        [Obsolete] public static void RegisterLogCallback(LogCallback handler) { s_Legacy = handler; }
        internal static void RaiseLog(string condition, string stack, LogType type)
        {
            logMessageReceived?.Invoke(condition, stack, type);
            s_Legacy?.Invoke(condition, stack, type);
        }

        public static void Quit() { quitRequested = true; }
        /// <summary>
        /// The exit code is ignored here. Unity hands it to the process when the player quits.
        /// </summary>
        public static void Quit(int exitCode) { quitRequested = true; }
        public static void OpenURL(string url) { lastOpenedURL = url; }
    }
}
