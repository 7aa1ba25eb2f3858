// The host's part of the Unity player, for the headless engine stand-in: it makes the scene the game expects
// (a root GameObject "u1main" holding U1Main), runs frames, prints what happened and exits.
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
    public static int Main(string[] args)
    {
        int frames = 300;
        float fps = 30f;
        string luaFile = null;
        for (int i = 0; i < args.Length; i++)
        {
            switch (args[i])
            {
                case "--frames": frames = int.Parse(args[++i], CultureInfo.InvariantCulture); break;
                case "--seconds": frames = (int)(float.Parse(args[++i], CultureInfo.InvariantCulture) * fps); break;
                case "--platform": Application.platform = (RuntimePlatform)Enum.Parse(typeof(RuntimePlatform), args[++i]); break;
                case "--data": Application.streamingAssetsPath = System.IO.Path.GetFullPath(args[++i]); break;
                case "--lua": luaFile = args[++i]; break;
                default: Console.Error.WriteLine("usage: Host [--frames N | --seconds S] [--platform RuntimePlatform] [--data folder] [--lua script]"); return 2;
            }
        }
        int errors = 0;
        Application.logMessageReceived += (msg, stack, type) => { if (type == LogType.Error || type == LogType.Exception) errors++; };

        MakeScene();
        new GameObject("u1main").AddComponent<U1Main>();
        Console.WriteLine("host: scene has u1main with U1Main; platform " + Application.platform);

        int ran = 0;
        for (; ran < frames && !Application.quitRequested; ran++)
        {
            HeadlessPlayer.Tick(1f / fps);
            // The given script runs once in the game's Lua state, after the Lua main script.
            if (luaFile != null && U1G.GSEGameInit.IsGameInitDone())
            {
                try { GSEG.LuaScriptMgr.DoString(System.IO.File.ReadAllText(luaFile)); }
                catch (LuaInterface.LuaScriptException e) { Console.Error.WriteLine("host: " + luaFile + ": " + e.Message); return 1; }
                luaFile = null;
            }
        }
        int objects = 0;
        foreach (var go in UnityEngine.SceneManagement.SceneManager.GetActiveScene().GetRootGameObjects()) objects += go.GetComponentsInChildren<Transform>(true).Length;
        Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "host: ran {0} frames ({1:0.0} s game time); {2} objects in the scene; {3} errors logged", ran, Time.time, objects, errors));
        return 0;
    }

    /// <summary>
    /// The rest of the main scene that the start looks up: the UI root with its camera and debug label
    /// (U1SceneObjs, UIResUpdate, FPSPrinter), and the leak detector, switched off (detect mode 0) until
    /// Lua's GM tools set a mode (LuaGMUtil); the prefabs and word tables ship in the output's Resources, the
    /// project's layer names (line N names layer N) in its ProjectSettings.
    /// </summary>
    public static void MakeScene()
    {
        Resources.rootPath = System.IO.Path.Combine(AppContext.BaseDirectory, "Resources");
        string[] layers = System.IO.File.ReadAllLines(System.IO.Path.Combine(AppContext.BaseDirectory, "ProjectSettings", "layers.txt"));
        for (int i = 0; i < layers.Length; i++)
            if (layers[i].Length > 0) LayerMask.SetLayerName(i, layers[i]);
        var uiRoot = new GameObject("u1_uiroot");
        var uiCamera = new GameObject("uiCamera");
        uiCamera.AddComponent<Camera>();
        uiCamera.transform.SetParent(uiRoot.transform);
        var dbgInfo = new GameObject("ui_dbginfo");
        dbgInfo.transform.SetParent(uiRoot.transform);
        var fpsLabel = new GameObject("txt_fps");
        fpsLabel.AddComponent<UnityEngine.UI.Text>();
        fpsLabel.transform.SetParent(dbgInfo.transform);
        new GameObject("detectleak").AddComponent<GSEDetectLeak>();
    }
}
