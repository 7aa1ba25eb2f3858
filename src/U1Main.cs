/*
 * The program's start: the component on the scene's root GameObject "u1main". Awake sets the game
 * going in the order its parts need: U1G (process check, error capture, task graph, scene objects),
 * GSEG (file system, settings and the other shared managers), the game init (tmp folder, search
 * folders, version manifest), the CDN choice, then the logo, which opens the resource update screen
 * whose flow ends in RUOPEnterLogin and the Lua main script. Each frame ticks GSEG, then the Lua
 * callbacks queued by other threads and the auto-test runner, then U1G, and measures the frame rate
 * (GSEG.FPS, and the scene's debug label /u1_uiroot/ui_dbginfo/txt_fps) with the time of GSEG's
 * C# tick, of the queued callbacks and of the runner's main-thread Lua; LateUpdate ticks U1G's
 * late work.
 * OnGameRestart (LuaUtil.LanguageRestart, called from Lua) only marks the restart: it runs at the
 * start of the next Update, outside any Lua call, and starts the update flow again on fresh
 * managers.
 */
using UnityEngine;

public class U1Main : MonoBehaviour
{
    private bool mRestartPending = false;
    private FPSPrinter mFpsPrinter = new FPSPrinter();

    void Awake()
    {
        // U1G.OnUpdate asks the crash window for critical errors from the first frame on.
        gameObject.AddComponent<UILuaCrashEditorWnd>();

        U1G.Init();
        GSEG.Init();
        U1G.GSEGameInit.Start();
        CDNManager.Init();
        UILogo.InitUI();
        mFpsPrinter.Init();
    }

    void Update()
    {
        if (mRestartPending)
        {
            mRestartPending = false;
            Restart();
        }

        mFpsPrinter.MainCSharpTimerStartMS();
        GSEG.UpdateAll(Time.deltaTime);
        mFpsPrinter.MainCSharpTimerEndMS();
        mFpsPrinter.ThreadLuaTimerStartMS();
        LuaDelegateColletor.RunAll();
        mFpsPrinter.ThreadLuaTimerEndMS();
        mFpsPrinter.MainLuaTimerStartMS();
        GSEG.GSEAutoTestMgr.OnUpdate(Time.deltaTime);
        mFpsPrinter.MainLuaTimerEndMS();
        U1G.OnUpdate();

        mFpsPrinter.UpdateTick();
        GSEG.FPS = (float)mFpsPrinter.GetFPS();
    }

    void LateUpdate()
    {
        U1G.OnLateUpdate();
    }

    public void OnGameRestart()
    {
        mRestartPending = true;
    }

    void Restart()
    {
        LuaDelegateColletor.ClearAll();
        StringMapUtil.OnGameRestart();
        U1G.OnGameRestart();
        GSEG.OnGameRestart();
        GSEG.Init();
        UIResUpdate.InitUI();
    }
}
