// Headless stand-in for the Unity engine: SortingLayer. The project's layer list is not here: a name gets the next id
// (and order value) the first time it is asked for, "Default" being 0.
using System.Collections.Generic;

namespace UnityEngine
{
    public struct SortingLayer
    {
        static readonly List<string> s_Names = new List<string> { "Default" };

        int m_Id;
        public int id { get { return m_Id; } }
        public string name { get { return IDToName(m_Id); } }
        public int value { get { return GetLayerValueFromID(m_Id); } }
        public static SortingLayer[] layers { get { var a = new SortingLayer[s_Names.Count]; for (int i = 0; i < a.Length; i++) a[i].m_Id = i; return a; } }

        public static int NameToID(string name)
        {
            if (string.IsNullOrEmpty(name)) return 0;
            lock (s_Names) { int i = s_Names.IndexOf(name); if (i < 0) { i = s_Names.Count; s_Names.Add(name); } return i; }
        }
        public static string IDToName(int id) { return id >= 0 && id < s_Names.Count ? s_Names[id] : ""; }
        public static bool IsValid(int id) { return id >= 0 && id < s_Names.Count; }
        public static int GetLayerValueFromID(int id) { return IsValid(id) ? id : 0; }
        public static int GetLayerValueFromName(string name) { return NameToID(name); }
    }
}
