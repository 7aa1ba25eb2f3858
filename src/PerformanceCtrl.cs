/*
 * Static graphics setup for the game. It seeds the saved graphics-quality preference with platform
 * defaults on first run, maps a settings index to a Unity quality level and saves it, and sets the
 * global shader LOD. It also picks a full-screen resolution that keeps a design size while
 * matching the device aspect ratio. GameInitPerfCheck and SetQualityLevel both write the
 * PlayerPrefs key "Game_GraphicsQuality". The chosen resolution is kept in static fields.
 */
using UnityEngine;

internal class PerformanceCtrl
{
    protected static int _sceneLoadQuality = 0;
    public static int sceneLoadQuality
    {
        get { return PerformanceCtrl._sceneLoadQuality; }
        set { PerformanceCtrl._sceneLoadQuality = value; }
    }

    static int scaleWidth = 0;
    static int scaleHeight = 0;

    public static void GameInitPerfCheck()
    {
        //同时读取最后保存的游戏设置信息
        //1 load 配置
        int rt = PlayerPrefs.GetInt("Game_GraphicsQuality", -1);
        // -1 means no saved value. Android then defaults to 3, and iPhone and all other platforms
        // default to 2.
        if (rt == -1)
        {
            //不能读取最后保存的游戏设置信息，使用默认配置
            if (Application.platform == RuntimePlatform.Android)
            {
                rt = 3;
            }
            else if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                rt = 2;
            }
            else
            {
                rt = 2;
            }
        }
        // Writes the value back even when it was read, so the key always exists after this call.
        PlayerPrefs.SetInt("Game_GraphicsQuality", rt);
    }

    public static void SetQualityLevel(int settingSettingLevel)
    {
        var nSystemMemory = GSEPlatform.GetSystemMemoryMB();
        GSELog.LogImpt("sys memory = " + nSystemMemory);
        var configLevel = GSEPlatform.GetMachinePerformanceLevelByIndex(settingSettingLevel);
        // Passing false tells Unity not to apply expensive changes, such as anti-aliasing changes,
        // right away.
        QualitySettings.SetQualityLevel(configLevel, false);
        // Saves the mapped quality level, not the settings index that was passed in.
        PlayerPrefs.SetInt("Game_GraphicsQuality", configLevel);
    }

    public static void SetShaderLOD(int lod)
    {
        // Shader subshaders with an LOD above this value are skipped globally.
        Shader.globalMaximumLOD = lod;
    }

    static void EnableAntialias(bool enable)
    {
        if (Application.isMobilePlatform)
        {
            return;
        }

        GameObject gMainCmara = GameObject.Find("/CamPosCtrl/mainCamera");
        if (null == gMainCmara)
        {
            return;
        }

    }

    public static void EnableImageBloom(bool enable)
    {
        GameObject gMainCmara = GameObject.Find("/CamPosCtrl/mainCamera");
        bool bSuc = false;
        if (gMainCmara)
        {
        }
        // Refreshes the health-bar camera with the flag whether or not the main camera was found.
        UIUnitTopObjCtrl.RefreshHealthBarCamera(enable);
    }

    public static void EnableImageAntialiasing(bool enable)
    {
        GameObject gMainCmara = GameObject.Find("/CamPosCtrl/mainCamera");
        if (gMainCmara)
        {

        }
    }

    public static void MobileScaleResolution(int designWidth, int designHeight)
    {
        //-----------------------------------
        if (scaleWidth == 0 && scaleHeight == 0 && scaleWidth > 0 && scaleHeight > 0)
        {
            if (scaleWidth % 2 == 0)
            {
                scaleWidth++;
            }
            else
            {
                scaleWidth--;
            }

            Screen.SetResolution(scaleWidth, scaleHeight, true);
            return;
        }

        //==================
        //design 1280 x 720
        //test: 960 x 640  4:3
        //==================
        if (designWidth == 0 || designHeight == 0)
        {
            // A zero in either dimension falls back to a 1280x720 design size.
            designWidth = 1280;
            designHeight = 720;
        }

        //------------------------------------
        int deviceWidth = Screen.currentResolution.width;
        // Uses the display's current resolution, not the window size.
        int deviceHeight = Screen.currentResolution.height;

        float designRatio = (float)designWidth / designHeight;

        float deviceRatio = (float)deviceWidth / deviceHeight;
        // One design dimension is kept and the other is stretched to the device ratio. For
        // example, 1280x720 (1.78) on 2340x1080 (2.17) becomes floor(720 × 2.1667) = 1560, giving
        // 1560x720. The same design on 2048x1536 (1.33) becomes floor(1280 / 1.3333) = 960, giving
        // 1280x960.
        if (designRatio < deviceRatio)
        {
            designWidth = Mathf.FloorToInt(designHeight * deviceRatio);
        }
        else if (designRatio > deviceRatio)
        {
            designHeight = Mathf.FloorToInt(designWidth / deviceRatio);
        }

        scaleWidth = designWidth;
        scaleHeight = designHeight;
        Screen.SetResolution(scaleWidth, scaleHeight, true);
    }
}
