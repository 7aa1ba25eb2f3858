/*
 * Stand-in for the Lua framework's LuaScriptMgr, its script files: Start opens the script
 * package (LuaPkg: the archive through GSEFileSystem, and the loose .lua files in the search
 * folders of GSEFileSystem, the front one's copies winning, or under Application.streamingAssetsPath
 * when there is no file system), DoFile runs a script from it, and require finds scripts there.
 */
using System;
using System.IO;
using LuaInterface;
using UnityEngine;

public partial class LuaScriptMgr
{
    LuaPkg luaPkg;
    static LuaCSFunction loaderFunction = Loader;

    partial void InitPkg()
    {
        luaPkg = new LuaPkg();
        if (GSEG.GSEFileSystem != null)
        {
            luaPkg.LoadPkg(IntPtr.Size == 8 ? LuaPkg.LuaPkg64Name : LuaPkg.LuaPkgName);
        }
        // Loose scripts: from GSEFileSystem's folders, the back one first, so that a script in a
        // folder the update put in front (the patch's, on the mobile route) replaces the package's.
        string[] roots = GSEG.GSEFileSystem != null ? GSEG.GSEFileSystem.GetSearchFolders() : new string[] { Application.streamingAssetsPath };
        for (int i = roots.Length - 1; i >= 0; i--)
        {
            string folder = roots[i];
            if (!string.IsNullOrEmpty(folder) && Directory.Exists(folder))
            {
                string root = Path.GetFullPath(folder);
                luaPkg.AddExceptFileForLinux(root, root.Replace("\\", "/").TrimEnd('/') + "/");
            }
        }

        // package.loaders[2] = Loader, ahead of the file system loaders
        IntPtr L = lua.L;
        int oldTop = LuaDLL.lua_gettop(L);
        PushGlobal(L, "table.insert");
        PushGlobal(L, "package.loaders");
        LuaDLL.lua_pushnumber(L, 2);
        LuaDLL.lua_pushstdcallcfunction(L, loaderFunction);
        LuaDLL.ulua_pushtraceback(L);
        LuaDLL.lua_insert(L, oldTop + 1);
        Call(L, oldTop, 3, 0);
        LuaDLL.lua_settop(L, oldTop);
    }

    static string ChunkName(string key)
    {
        return "@" + key.Replace('.', '/') + ".lua";
    }

    /// <summary>
    /// Runs a script of the package by name ("U1/U1Main", "U1.U1Main" or "U1/U1Main.lua").
    /// </summary>
    public object[] DoFile(string fileName)
    {
        string key = LuaPkg.NormalizeLuaPath(fileName);
        byte[] chunk = luaPkg.Loader(key);
        if (chunk == null)
        {
            throw new LuaScriptException("cannot open " + fileName, fileName);
        }
        return DoBuffer(chunk, ChunkName(key));
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Loader(IntPtr L)
    {
        string key = LuaPkg.NormalizeLuaPath(LuaDLL.lua_tostring(L, 1));
        byte[] chunk = Instance.luaPkg.Loader(key);
        if (chunk == null)
        {
            LuaDLL.lua_pushstring(L, "\n\tno script '" + key + "' in the script package");
            return 1;
        }
        if (LuaDLL.luaL_loadbuffer(L, chunk, ChunkName(key)) != 0)
        {
            return LuaDLL.luaL_error(L, LuaDLL.lua_tostring(L, -1));
        }
        return 1;
    }
}
