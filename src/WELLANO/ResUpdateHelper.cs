/*
 * Resolves a resource's relative path to the first existing copy, checking the patch folder and
 * then the OBB data folder. If neither exists, the streaming-assets path is returned without an
 * existence check, so callers may get a path to a file that is not there.
 */
using UnityEngine;
using WELLANO;

namespace WELLANO
{
    class ResUpdateHelper
    {
        public static string GetFileLocalPath(string subpath)
        {
            string mPatchFile = GSEFileUtil.CombinePath(GSEFileUtil.GetPatchPath(), subpath);
            if (!System.IO.File.Exists(mPatchFile))
            {
                string mOBBFile = GSEFileUtil.CombinePath(GSEFileUtil.GetObbDataPath(), subpath);
                if (!System.IO.File.Exists(mOBBFile))
                {
                    return GSEFileUtil.CombinePath(GSEFileUtil.GetStreamingAssetsPath(), subpath);
                }
                return mOBBFile;
            }
            return mPatchFile;
        }
    }
}
