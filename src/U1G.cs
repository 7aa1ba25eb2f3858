/*
 * Static hub that holds the global game managers and provides one-time startup, restart reset, and
 * per-frame update and late-update entry points. Init runs once: it asks to quit if another
 * instance of the process is running, initializes the error, feature, task-graph and scene-object
 * managers, and caps the mobile frame rate. OnGameRestart lets the old bullet, object-ID and skill
 * managers handle the restart before replacing them with fresh instances. OnUpdate skips game
 * managers after a critical Lua error.
 */
using UnityEngine;

public class U1G
{
    private static bool s_init = false;
    public static void Init()
    {
        // Later calls return at once, so the startup steps below run at most once per process.
        if (s_init)
        {
            return;
        }
        s_init = true;

        if (!InitWin32.IsThisProcessAvailable())
        {
            global::InitWin32.ShowWin32MessageBox("Error", "Art of War : Red Tides is running");
            Application.Quit();
        }

        U1ErrorMgr.Init();
        FeatureVersionDefs.Init();
        U1TaskGraphMgr.Init();

        if (Application.isMobilePlatform)
        {
            // Only mobile platforms are capped at 30 fps; other platforms keep the default frame
            // rate.
            Application.targetFrameRate = 30;
        }

        U1SceneObjs.Init();
    }

    public static U1ErrorMgr U1ErrorMgr = new U1ErrorMgr();
    public static WELLANOGameInit GSEGameInit = new WELLANOGameInit();
    public static BGBulletObjMgr s_bulletMgr = new BGBulletObjMgr();
    public static BGObjectInstanceIDManager s_objIDMgr = new BGObjectInstanceIDManager();
    public static BGSimpSkillMgr s_simpSkillMgr = new BGSimpSkillMgr();

    public static void OnGameRestart()
    {
        // Old instances receive OnGameRestart before being replaced, so any code reading these
        // static fields afterwards gets the new objects.
        U1TaskGraphMgr.OnGameRestart();
        s_bulletMgr.OnGameRestart();
        s_objIDMgr.OnGameRestart();
        s_simpSkillMgr.OnGameRestart();
        s_bulletMgr = new BGBulletObjMgr();
        s_objIDMgr = new BGObjectInstanceIDManager();
        s_simpSkillMgr = new BGSimpSkillMgr();

        if (!s_init)
        {
            U1ErrorMgr.Init();
        }

        GSEGameInit.OnGameRestart();
		//===
		BGConfigManager.OnGameRestart ();
    }

	public static InitWin32 InitWin32 = new InitWin32();
	public static BGConfigManager BGConfigManager = new BGConfigManager();
	public static U1ReportMgr U1ReportMgr = new U1ReportMgr();
	public static U1ARMgr U1ARMgr = new U1ARMgr();
    public static U1TaskGraphMgr U1TaskGraphMgr = new U1TaskGraphMgr();

	public static void OnUpdate()
	{
        // After a critical Lua error, bullet, skill, object-ID and AR updates all stop.
        if (!UILuaCrashEditorWnd.Instance().HasCriticalError())
        {
		    float deltaTime = Time.deltaTime;

		    //Game Art
		    U1Profile.BeginSample ("s_bulletMgr.OnUpdate");
            s_bulletMgr.OnUpdate();
		    U1Profile.EndSample ();

		    U1Profile.BeginSample ("s_simpSkillMgr.OnUpdate");
            s_simpSkillMgr.OnUpdate();
		    U1Profile.EndSample ();

		    U1Profile.BeginSample ("s_objIDMgr.OnUpdate");
            s_objIDMgr.OnUpdate();
		    U1Profile.EndSample ();

		    U1ARMgr.OnUpdate (deltaTime);
        }

        // Runs every frame, even after a critical error.
        U1ReportMgr.OnUpdate ();
	}

    public static void OnLateUpdate()
    {
        U1Profile.BeginSample("U1G.OnLateUpdate");

        // Object-ID late update runs before the scene manager's late update.
        s_objIDMgr.OnLateUpdate();
        U1SceneManager.LateUpdate();

        U1Profile.EndSample();
    }
}
