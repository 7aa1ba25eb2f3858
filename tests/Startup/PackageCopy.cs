using System;
using System.IO;

namespace Game.Tests.Startup
{
    static class PackageCopy
    {
        // A copy of the shipped StreamingAssets under root, for a test to add files to.
        public static string Make(string root)
        {
            string pkg = Path.Combine(root, "StreamingAssets");
            string src = Path.Combine(AppContext.BaseDirectory, "StreamingAssets");
            foreach (string f in Directory.GetFiles(src, "*", SearchOption.AllDirectories))
            {
                string to = Path.Combine(pkg, Path.GetRelativePath(src, f));
                Directory.CreateDirectory(Path.GetDirectoryName(to));
                File.Copy(f, to);
            }
            return pkg;
        }
    }
}
