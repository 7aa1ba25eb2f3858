using UnityEngine;

namespace SimpleFramework
{
    /*
     * Paths of the framework: DataPath is the folder outside the editor where the game's
     * resources are read from (LuaUtil.ResLoadBinary).
     */
    public static class Util
    {
        public static string DataPath
        {
            get { return Application.persistentDataPath; }
        }
    }
}
