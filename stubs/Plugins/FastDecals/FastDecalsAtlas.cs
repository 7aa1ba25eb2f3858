// Stand-in for the fast-decals plug-in's sprite atlas: the frame names an atlas renderer draws by index.
using System;
using UnityEngine;

namespace pmjo.FastDecals
{
    [Serializable]
    public class FastDecalsAtlas
    {
        public string[] frameNames = new string[0];

        public int GetIndexByName(string name)
        {
            return Array.IndexOf(frameNames, name);
        }
    }
}
