/*
 * Counts frames to produce a frames-per-second figure once per second, and keeps smoothed timings
 * for main-thread Lua, main-thread C# and threaded Lua work through paired start/end calls. Each
 * frame, UpdateTick writes these timings, Mono, Lua and app memory, and keyed custom lines into a
 * debug Text label found under the UI root. Each Start call must come before its End call. The
 * MainLua and MainCSharp pairs share one stopwatch, so their pairs must not overlap. The hidden
 * flag and custom lines are static and shared by all instances.
 */
using UnityEngine;
using Debug = UnityEngine.Debug;
using System.Diagnostics;
using System.Collections.Generic;
using UnityEngine.UI;
using System.Text;

class FPSPrinter
{
    public void Init()
    {
        // Only debug builds show the label here; otherwise it stays hidden by its static default
        // until SetCloseFpsLable(false) is called.
        if (Debug.isDebugBuild)
        {
            FPSPrinter.mHideFpsLable = false;
        }
    }

    long mFrameCount = 0;
    long mLastFrameTime = 0; //unit: ms

    StringBuilder sbuilder = new StringBuilder();

    /// <summary>
    /// Smoothed timings start at one frame at 30 fps (about 33.3 ms), so the first averages do not
    /// start from zero.
    /// </summary>
    double mMainLuaSmoothTimeLagMS = 1000.0 / 30.0;
    double mMainCSharpSmoothTimeLagMS = 1000.0 / 30.0;
    double mThreadLuaSmoothTimeLagMS = 1000.0 / 30.0;

    Stopwatch mMainLuaWatch = new Stopwatch();
    Stopwatch mThreadLuaWatch = new Stopwatch();

    static long mLastFps = 0;
    static bool mHideFpsLable = true;

    // ==============
    static List<string> customStringList = new List<string>();
    /// <summary>
    /// Maps each key to its index in customStringList, so a repeated key overwrites its line in
    /// place and lines keep the order their keys were first added.
    /// </summary>
    static Dictionary<string,int> customStringDict = new Dictionary<string,int>();
    // ==============

    public void UpdateTick()
    {
        // fps
        mFrameCount++;
        long currentTimeMs = TickToMilliSec(System.DateTime.UtcNow.Ticks);
        // On the first tick this seeds the window start, so no fps value is produced until a full
        // second has passed.
        if (mLastFrameTime == 0)
        {
            mLastFrameTime = TickToMilliSec(System.DateTime.UtcNow.Ticks);
        }

        if (currentTimeMs - mLastFrameTime >= 1000)
        {
            // Frames divided by elapsed seconds: for example, 62 frames over 1030 ms gives 62 /
            // 1.03 ≈ 60.2, truncated to 60.
            long fps = (long)(mFrameCount * 1.0f / ((currentTimeMs - mLastFrameTime) / 1000.0f));
            mLastFps = fps;
            mFrameCount = 0;
            mLastFrameTime = currentTimeMs;
        }

		// Finds the label if needed and syncs its active state with the hidden flag before any
		// text is built.
		GetFpsText ();

        if (mFpsText != null && !mHideFpsLable)
        {
			sbuilder.Length = 0;
            int lmemKB = 0;
            if (GSEG.LuaScriptMgr != null)
            {
                lmemKB = GSEG.LuaScriptMgr.GetGCTotalMemKB();
            }
			// Memory figures are in MB, from bytes / 1024 / 1024 for Mono and from KB / 1024 for
			// Lua. The extra space before '/' when the Lua time is below 10 pads a one-digit
			// value.
			sbuilder
				.Append("fps: ").Append(mLastFps).Append(" lua(MS): ").Append((int)mMainLuaSmoothTimeLagMS).Append(mMainLuaSmoothTimeLagMS < 10 ? " /" : "/").Append((int)mThreadLuaSmoothTimeLagMS).Append("/").Append((int)mMainCSharpSmoothTimeLagMS)
				.Append("\nmono: ").Append(UnityEngine.Profiling.Profiler.GetMonoUsedSizeLong() / 1024 / 1024).Append(" lmem: ").Append(lmemKB / 1024).Append(" mem: ").Append((int)GSEPlatform.GetAppUsedMemoryMB());

            if (GSEG.LowMemChecker.IsLowMemoryDanger())
            {
                sbuilder.Append('!');
            }

            sbuilder.Append("\n");
            for (int i = 0; i < customStringList.Count; i++)
            {
                sbuilder.Append(customStringList[i]);
                sbuilder.Append("\n");
            }
            mFpsText.text = sbuilder.ToString();
        }
    }

    private static long TickToMilliSec(long tick)
    {
        // DateTime ticks are 100 ns each, so 10,000 ticks make one millisecond.
        return tick / 10000;
    }

    public void MainLuaTimerStartMS()
    {
        mMainLuaWatch.Reset();
        mMainLuaWatch.Start();
    }

    //上一次到这一次之间耽误的ms数量: 开始和结束 中间隔了多久
    public double MainLuaTimerEndMS()
    {
        mMainLuaWatch.Stop();
        // The average keeps 90% of the old value: an old value of 33.3 ms and a new sample of 50
        // ms give 35.0 ms.
        double deltaMS = mMainLuaWatch.Elapsed.TotalMilliseconds;

        //smooth time lag
        mMainLuaSmoothTimeLagMS = (mMainLuaSmoothTimeLagMS * 9 + deltaMS) / 10;
        return mMainLuaSmoothTimeLagMS;
    }

    public void MainCSharpTimerStartMS()
    {
        // Uses mMainLuaWatch too, so starting this timer inside a main Lua pair resets that Lua
        // measurement.
        mMainLuaWatch.Reset();
        mMainLuaWatch.Start();
    }


    public double MainCSharpTimerEndMS()
    {
        mMainLuaWatch.Stop();
        double deltaMS = mMainLuaWatch.Elapsed.TotalMilliseconds;

        //smooth time lag
        mMainCSharpSmoothTimeLagMS = (mMainCSharpSmoothTimeLagMS * 9 + deltaMS) / 10;
        return mMainCSharpSmoothTimeLagMS;
    }

    public void ThreadLuaTimerStartMS()
    {
        mThreadLuaWatch.Reset();
        mThreadLuaWatch.Start();
    }

    public double ThreadLuaTimerEndMS()
    {
        mThreadLuaWatch.Stop();
        double deltaMS = mThreadLuaWatch.Elapsed.TotalMilliseconds;

        // This timer is not averaged. It takes a raw duration only when it is at least 2 ms, and
        // otherwise keeps the previous value.
        if (deltaMS >= 2.0d)
        {
            mThreadLuaSmoothTimeLagMS = deltaMS;
        }
        
        return mThreadLuaSmoothTimeLagMS;
    }

    /// <summary>
    /// Stays 99 until GetFPS is first called, and afterwards holds whatever GetFPS last returned.
    /// </summary>
    static double globalFps = 99;
    public static double GetGlobalFPS()
    {
        return globalFps;
    }

    public double GetFPS()
    {
        globalFps = mLastFps;
        return mLastFps;
    }

    public double GetFrameLuaTime()
    {
        return mMainLuaSmoothTimeLagMS;
    }

	Text mFpsText = null;

    bool GetFpsText()
	{
		if (mFpsText == null)
		{
			// The result is cached, so Find runs only until the label has been found once.
			GameObject fpsObj = GameObject.Find ("/u1_uiroot/ui_dbginfo/txt_fps");
			if (fpsObj != null)
			{
				mFpsText = fpsObj.GetComponent<Text> ();
			}
		}
        // Acts only when the state is wrong, meaning the label is active while hidden or inactive
        // while shown.
        if (mFpsText != null && mFpsText.gameObject.activeSelf == mHideFpsLable)
        {
            mFpsText.gameObject.SetActive(!mHideFpsLable);
        }

		return mFpsText != null;
	}

    public static void SetCloseFpsLable(bool bHide)
    {
        mHideFpsLable = bHide;
    }

    public static void AddCustomString(string key, string content)
    {
        if (customStringDict.ContainsKey(key))
        {
            customStringList[customStringDict[key]] = content;
        }
        else
        {
            customStringList.Add(content);
            customStringDict[key] = customStringList.Count - 1;
        }
    }
}
