/*
 * The program's start: the component on the scene's root GameObject "u1main". Awake sets the game
 * going in the order its parts need: U1G (process check, error capture, task graph, scene objects),
 * GSEG (file system, settings and the other shared managers), the game init (tmp folder, search
 * folders, version manifest), then the logo, which opens the resource update screen whose flow ends
 * in RUOPEnterLogin and the Lua main script. Each frame ticks GSEG, then the Lua callbacks queued by
 * other threads, then U1G; LateUpdate ticks U1G's late work. OnGameRestart (LuaUtil.LanguageRestart,
 * called from Lua) only marks the restart: it runs at the start of the next Update, outside any Lua
 * call, and starts the update flow again on fresh managers.
 */
using UnityEngine;

public class U1Main : MonoBehaviour
{
    private bool mRestartPending = false;

    void Awake()
    {
        // U1G.OnUpdate asks the crash window for critical errors from the first frame on.
        gameObject.AddComponent<UILuaCrashEditorWnd>();

        U1G.Init();
        GSEG.Init();
        U1G.GSEGameInit.Start();
        UILogo.InitUI();
    }

    void Update()
    {
        if (mRestartPending)
        {
            mRestartPending = false;
            Restart();
        }

        GSEG.UpdateAll(Time.deltaTime);
        LuaDelegateColletor.RunAll();
        U1G.OnUpdate();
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
        U1G.OnGameRestart();
        GSEG.OnGameRestart();
        GSEG.Init();
        UIResUpdate.InitUI();
    }
}
