// Headless stand-in for the Unity engine: scenes. One scene is open; loading a scene by name only switches which one is active.
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    /// <summary>
    /// Scenes are only names in a static list. LoadScene takes effect at once and destroys no
    /// objects, and LoadSceneAsync returns an operation that is already done, whereas Unity
    /// finishes loading in a later frame and, in Single mode, unloads the old objects.
    /// </summary>
    public enum LoadSceneMode { Single = 0, Additive = 1 }

    public struct Scene
    {
        internal int m_Handle;
        internal string m_Name;
        public string name { get { return m_Name; } }
        public string path { get { return "Assets/" + m_Name + ".unity"; } }
        public int buildIndex { get { return m_Handle; } }
        public bool isLoaded { get { return m_Name != null; } }
        public bool IsValid() { return m_Name != null; }
        public int rootCount { get { return GetRootGameObjects().Length; } }
        public static bool operator ==(Scene a, Scene b) { return a.m_Handle == b.m_Handle && a.m_Name == b.m_Name; }
        public static bool operator !=(Scene a, Scene b) { return !(a == b); }
        public override bool Equals(object o) { return o is Scene s && s == this; }
        public override int GetHashCode() { return m_Handle; }
        public GameObject[] GetRootGameObjects()
        {
            return GameObject.AllLive().FindAll(g => g.transform.parent == null).ToArray();
        }
    }

    public static class SceneManager
    {
        static readonly List<Scene> s_Scenes = new List<Scene> { new Scene { m_Handle = 0, m_Name = "Main" } };
        static int s_Active;
        public static int sceneCount { get { return s_Scenes.Count; } }
        public static Scene GetActiveScene() { return s_Scenes[s_Active]; }
        public static Scene GetSceneAt(int index) { return s_Scenes[index]; }
        public static Scene GetSceneByName(string name) { return s_Scenes.Find(s => s.m_Name == name); }
        public static bool SetActiveScene(Scene scene) { int i = s_Scenes.FindIndex(s => s.m_Name == scene.m_Name); if (i < 0) return false; s_Active = i; return true; }
        public static void LoadScene(string sceneName) { LoadScene(sceneName, LoadSceneMode.Single); }
        public static void LoadScene(string sceneName, LoadSceneMode mode)
        {
            var s = new Scene { m_Handle = s_Scenes.Count, m_Name = sceneName };
            if (mode == LoadSceneMode.Single) { s_Scenes.Clear(); s.m_Handle = 0; }
            s_Scenes.Add(s);
            s_Active = s_Scenes.Count - 1;
        }
        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode) { LoadScene(sceneName, mode); var op = new AsyncOperation(); op.SetDone(); return op; }
        public static AsyncOperation UnloadSceneAsync(string sceneName)
        {
            int i = s_Scenes.FindIndex(s => s.m_Name == sceneName);
            if (i > 0) { s_Scenes.RemoveAt(i); if (s_Active >= s_Scenes.Count) s_Active = s_Scenes.Count - 1; }
            var op = new AsyncOperation(); op.SetDone(); return op;
        }
    }
}
