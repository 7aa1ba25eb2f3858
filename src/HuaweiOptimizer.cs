/*
 * Registers the app with a native performance service through an Android Java object and, if
 * registration succeeded, sends the shared game state as a JSON string once a second. Awake runs
 * Init, StartSync starts the reporting coroutine and StopSync stops it. Each tick refreshes fps
 * and a load level derived from the object count before building the JSON. The service can also be
 * asked for phone info, whose temperature field maps to an enum.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Text;

public class HuaweiOptimizer : U1MonoSingleton<HuaweiOptimizer>
{
    //游戏状态信息
    public static UpdateStateInput gameStateInfo = new UpdateStateInput();
    /// <summary>
    /// Shared state sent on every tick; only fps and level are written in this class, and the other
    /// fields go out as they currently stand.
    /// </summary>
    [Serializable]
    public class UpdateStateInput
    {
        public int sceneID;
        public int level;
        public double fps;
        public int objectCount;
        public int effect;
        public bool safePowerMode;
        public int latency;
        public bool loading;
    }

    //和U3D的通信与Csharp交互相关
    private bool bInit = false;
    private AndroidJavaObject HuaweiHelperObj = null;
    public static bool updateByCSharp = true;
    StringBuilder jsonCombiner = new StringBuilder();
    private Coroutine syncCoroutine;
    void Awake()
    {
        Init();
    }

    public void StartSync()
    {
        syncCoroutine = StartCoroutine(UpdateGameAppInfoCoroutine());
    }

    public void StopSync()
    {
        if (syncCoroutine != null)
        {
            StopCoroutine(syncCoroutine);
            syncCoroutine = null;
        }
    }
    public void Init()
    {

        HuaweiHelperObj = new AndroidJavaObject("com.huawei.iaware.sdk.gamesdk.IAwareGameSdk");
        if (HuaweiHelperObj == null)
        {
            Debug.LogError("没有获取到指定的类");
            return;
        }

        // The result of registerGame, given the app identifier, is kept in bInit and decides
        // whether the reporting loop runs at all.
        bool bRet = HuaweiHelperObj.Call<bool>("registerGame", Application.identifier);
        bInit = bRet;
    }

    /// <summary>
    /// Waits a second before each report and rechecks bInit each time, so a false bInit ends the
    /// loop without sending anything.
    /// </summary>
    IEnumerator UpdateGameAppInfoCoroutine()
    {
        while (bInit)
        {
            yield return new WaitForSeconds(1);
            gameStateInfo.fps =  FPSPrinter.GetGlobalFPS();
            gameStateInfo.level = JudgeLevel();
            string inputJson = GetInputJson(gameStateInfo);
            HuaweiHelperObj.Call("updateGameAppInfo", inputJson);
        }
    }

    /// <summary>
    /// Maps objectCount to 0 for zero or less, 1 for 1–29, 2 for 30–60 and 3 above 60; for example
    /// 45 gives 2 and 61 gives 3.
    /// </summary>
    int JudgeLevel()
    {
        int level = 0;
        if (gameStateInfo.objectCount > 0)
        {
            level = 1;
        }
        if (gameStateInfo.objectCount > 29)
        {
            level = 2;
        }
        if(gameStateInfo.objectCount > 60)
        {
            level = 3;
        }

        return level;
    }
    string GetInputJson(UpdateStateInput updateInfo)
    {
        // Resetting Length reuses one builder every second instead of allocating a new one.
        jsonCombiner.Length = 0;
        jsonCombiner.Append("{").
            Append("\"sceneId\":").Append(updateInfo.sceneID).Append(",").
            Append("\"level\":").Append(updateInfo.level).Append(",").
            Append("\"fps\":").Append(updateInfo.fps.ToString(System.Globalization.CultureInfo.InvariantCulture)).Append(",").
            Append("\"objectCount\":").Append(updateInfo.objectCount).Append(",").
            Append("\"effect\":").Append(updateInfo.effect).Append(",").
            Append("\"safePowerMode\":").Append(updateInfo.safePowerMode ? "true" : "false").Append(",").
            Append("\"latency\":").Append(updateInfo.latency).Append(",").
            Append("\"loading\":").Append(updateInfo.loading ? "true" : "false").Append("}");
        return jsonCombiner.ToString();
    }
    public HWTemperature GetPhoneTemperature()
    {
        // The cast accepts any integer, so a temperature outside 0–4 becomes an enum value with no
        // named member.
        string json = HuaweiHelperObj.Call<string>("getPhoneInfo");
        return (HWTemperature)(GetPhoneStatus(json).temperature);
    }

    PhoneStatus GetPhoneStatus(string json)
    {
        return JsonUtility.FromJson<PhoneStatus>(json);
    }

    [Serializable]
    public class PhoneStatus
    {
        public int temperature;
    }

    public enum HWTemperature
    {
        Low = 0,
        Normal = 1,
        High = 2,
        VeryHigh = 3,
        HolyHigh = 4
    }
}
