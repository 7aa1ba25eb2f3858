/*
 * Wraps an in-memory script archive: LoadPkg reads the archive at a path into memory, and Loader
 * then returns a script's bytes by name.
 */
using LuaInterface;
using UnityEngine;

public class LuaPkg
{

    private MemPkg luaFilePkg = new MemPkg();

    public const string LuaPkgName = "s.dat";
    public const string LuaPkg64Name = "s2.dat";
    public const string LuaPkgForAutoTestName = "s3.dat";

    public LuaPkg()
    {

    }

    public byte[] Loader(string name)
    {
        return luaFilePkg.ReadFile(name);
    }

    public void LoadPkg(string path)
    {
        luaFilePkg.OpenToMemory(path);
    }

    public void AddExceptFileForLinux(string folderName, string pathExcept)
    {
        luaFilePkg.AddExceptFileForLinux(folderName, pathExcept);
    }

    static public string NormalizeLuaPath(string filepath)
    {
        // For example, "ui\main.lua" becomes "ui.main.lua" after these two replacements, and then
        // "ui.main".
        filepath = filepath.Replace("/", ".");
        filepath = filepath.Replace("\\", ".");
        filepath = filepath.Replace(".lua", string.Empty);
        return filepath;
    }
}
