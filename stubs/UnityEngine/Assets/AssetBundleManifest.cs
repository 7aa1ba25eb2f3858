// Headless stand-in for the Unity engine: AssetBundleManifest, filled from a bundle file's "manifest".
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Keeps each bundle's direct dependencies; GetAllDependencies walks them depth-first, skipping
    /// the asked bundle and repeats, so cycles end.
    /// </summary>
    public class AssetBundleManifest : Object
    {
        internal readonly Dictionary<string, string[]> m_Deps = new Dictionary<string, string[]>();

        public string[] GetAllAssetBundles() { return new List<string>(m_Deps.Keys).ToArray(); }

        public string[] GetDirectDependencies(string assetBundleName)
        {
            string[] d;
            return m_Deps.TryGetValue(assetBundleName, out d) ? (string[])d.Clone() : new string[0];
        }

        public string[] GetAllDependencies(string assetBundleName)
        {
            var all = new List<string>();
            var stack = new Stack<string>(GetDirectDependencies(assetBundleName));
            while (stack.Count > 0)
            {
                var b = stack.Pop();
                if (b == assetBundleName || all.Contains(b)) continue;
                all.Add(b);
                foreach (var d in GetDirectDependencies(b)) stack.Push(d);
            }
            return all.ToArray();
        }
    }
}
