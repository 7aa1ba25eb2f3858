/*
 * Runs queued test cases one at a time and records each as passed or failed. Tests are added from
 * Lua or C#, then RunTests starts the first one. After that, the host must call OnUpdate every
 * frame; it adds up elapsed time against each case's timeout and moves on when a case finishes or
 * errors. Once the queue is empty, the failures or passed IDs are logged, and on non-mobile
 * platforms the application quits.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Reflection;
using LuaInterface;

public class GSETestCaseBase
{
    public string TestID = string.Empty;
    public string TestDesc = string.Empty;
    public string TestWriter = string.Empty;

    /// <summary>
    /// Once this is true, the manager files the case and moves on. HasError decides whether it goes
    /// into the failed list or the passed list.
    /// </summary>
    public bool IsFinishOrError = false;
    public bool HasError = false;

    /// <summary>
    /// In seconds, compared against PassedTime, which is the sum of the deltaTime values passed to
    /// the manager's OnUpdate.
    /// </summary>
    public float TestTimeout = 5f; // 默认超时5s
    public float PassedTime = 0;

    public virtual void OnBegin()
    {

    }

    public virtual void OnUpdate(float deltaTime)
    {

    }

    public virtual void OnDispose()
    {

    }
}

/// <summary>
/// Delegates the test to three global Lua functions. They are looked up once and shared by every
/// instance; only begin receives the script path.
/// </summary>
class LuaTestCaseBase : GSETestCaseBase
{
    private string mLuaPath;

    static LuaFunction sBeginFunc;
    static LuaFunction sUpdateFunc;
    static LuaFunction sDisposeFunc;
    static LuaScriptMgr sLuaScriptMgr;

    public LuaTestCaseBase(string luapath)
    {
        mLuaPath = luapath;

        // Lookup happens on the first construction in each Lua state, so the Lua globals must
        // already be loaded when the first Lua test is added.
        if (sBeginFunc == null || sLuaScriptMgr != GSEG.LuaScriptMgr)
        {
            sLuaScriptMgr = GSEG.LuaScriptMgr;
            sBeginFunc = GSEG.LuaScriptMgr.GetLuaFunction("GSETestLuaBegin");
            sUpdateFunc = GSEG.LuaScriptMgr.GetLuaFunction("GSETestLuaUpdate");
            sDisposeFunc = GSEG.LuaScriptMgr.GetLuaFunction("GSETestLuaDispose");
        }
    }

    public override void OnBegin()
    {
        sBeginFunc.Call(mLuaPath);
    }

    public override void OnUpdate(float deltaTime)
    {
        // The first return value true means finished. A non-null second value is treated as an
        // error message and is thrown. The manager's OnUpdate catches it and logs it through
        // AddError, which marks the case failed. Returning (true, nil) finishes the case with no
        // error.
        object[] rets = sUpdateFunc.Call(deltaTime);
        if (rets.Length > 0)
        {
            if (rets[0].Equals(true))
            {
                IsFinishOrError = true;
                if (rets.Length > 1 && rets[1] != null)
                {
                    string errormsg = rets[1].ToString();
                    HasError = errormsg.Length > 0;
                    throw new Exception(errormsg);
                }
            }
        }
    }

    public override void OnDispose()
    {
        sDisposeFunc.Call();
    }
}

public class GSEAutoTestMgr
{
    public bool IsAutoTest { get; private set; }

    private Queue<GSETestCaseBase> mTestCases = new Queue<GSETestCaseBase>();

    private GSETestCaseBase mCurTestCase;

    StringBuilder mOutputLogBuilder = new StringBuilder();
    List<GSETestCaseBase> mPassedTest = new List<GSETestCaseBase>();
    List<GSETestCaseBase> mFailedTest = new List<GSETestCaseBase>();

    public void Init()
    {
    }

    /// <summary>
    /// Call this after all tests are added. With an empty queue, it goes straight to the summary
    /// and the quit.
    /// </summary>
    public void RunTests()
    {
        NextTestCase();
    }
	
    public static GSEAutoTestMgr GetLuaInstance()
    {
        return GSEG.GSEAutoTestMgr;
    }

    public void AddLuaTest(string luapath, string desc, string writer)
    {
        LuaTestCaseBase luatestcase = new LuaTestCaseBase(luapath);
        AddCSharpTest(luatestcase, luapath, desc, writer);
    }

    public void AddLuaTestWithTimeout(string luapath, string desc, string writer, float timeout)
    {
        LuaTestCaseBase luatestcase = new LuaTestCaseBase(luapath);
        luatestcase.TestTimeout = timeout;
        AddCSharpTest(luatestcase, luapath, desc, writer);
    }

    public void AddCSharpTestByClassName(string classname, string testID, string desc, string writer)
    {
        // The class name is resolved in the caller's assembly and must be the full type name. If
        // it is not found, CreateInstance returns null and the next call throws a
        // NullReferenceException.
        Assembly AM = Assembly.GetCallingAssembly();
        GSETestCaseBase testcase = (GSETestCaseBase)AM.CreateInstance(classname);
        AddCSharpTest(testcase, testID, desc, writer);
    }

    public void AddCSharpTest(GSETestCaseBase tc, string testID, string desc, string writer)
    {
        tc.TestID = testID;
        tc.TestDesc = desc;
        tc.TestWriter = writer;
        mTestCases.Enqueue(tc);
    }

    /// <summary>
    /// The timeout check runs before the case's own update, so the case still gets that frame's
    /// update. With a 5s timeout and 0.1s frames, the timeout fires on about the 51st frame.
    /// </summary>
    public void OnUpdate(float deltaTime)
    {
        if (mCurTestCase != null && !mCurTestCase.IsFinishOrError)
        {
            try
            {
                mCurTestCase.PassedTime += deltaTime;
                if (mCurTestCase.PassedTime > mCurTestCase.TestTimeout)
                {
                    mCurTestCase.IsFinishOrError = true;
                    mCurTestCase.HasError = true;
                    AddError("test case timeout : " + mCurTestCase.TestID);
                }
                mCurTestCase.OnUpdate(deltaTime);
            }
            catch (Exception ex)
            {
                mCurTestCase.IsFinishOrError = true;
                AddError(ex.ToString());
            }

            // An exception recorded by U1ErrorMgr elsewhere is also charged to the current case,
            // and its traceback is logged.
            if (U1G.U1ErrorMgr.hasCaughtException())
            {
                mCurTestCase.IsFinishOrError = true;
                AddError(U1G.U1ErrorMgr.getLastTrackback());
            }

            if (mCurTestCase.IsFinishOrError)
            {
                NextTestCase();
            }
        }
    }

    /// <summary>
    /// Disposes the finished case and files it, as failed if the dispose throws. It then dequeues
    /// cases until one is still running after OnBegin. Cases that finish or throw inside OnBegin
    /// are filed immediately and the loop continues.
    /// </summary>
    private void NextTestCase()
    {
        if (mCurTestCase != null)
        {
            try
            {
                mCurTestCase.OnDispose();
                if (mCurTestCase.HasError)
                {
                    mFailedTest.Add(mCurTestCase);
                }
                else
                {
                    mPassedTest.Add(mCurTestCase);
                }
                mCurTestCase = null;
            }
            catch (Exception ex)
            {
                AddError(ex.ToString());
                mFailedTest.Add(mCurTestCase);
                mCurTestCase = null;
            }
        }

        while (mTestCases.Count > 0)
        {
            mCurTestCase = mTestCases.Dequeue();
            try
            {
                mCurTestCase.OnBegin();
            }
            catch (Exception ex)
            {
                mCurTestCase.IsFinishOrError = true;
                AddError(ex.ToString());
            }

            // Leaving the loop here keeps a running case for OnUpdate to drive.
            if (!mCurTestCase.IsFinishOrError)
            {
                break;
            }
            else
            {
                try
                {
                    mCurTestCase.OnDispose();
                    if (mCurTestCase.HasError)
                    {
                        mFailedTest.Add(mCurTestCase);
                    }
                    else
                    {
                        mPassedTest.Add(mCurTestCase);
                    }
                    mCurTestCase = null;
                }
                catch (Exception ex)
                {
                    AddError(ex.ToString());
                    mFailedTest.Add(mCurTestCase);
                    mCurTestCase = null;
                }
            }
        }

        // Reached with nothing current and nothing queued, so the summary is written once, after
        // the last case.
        if (mTestCases.Count == 0 && mCurTestCase == null)
        {
            if (mFailedTest.Count > 0)
            {
                StringBuilder namebuilder = new StringBuilder();
                foreach (var testcase in mFailedTest)
                {
                    namebuilder.Append(testcase.TestID);
                    namebuilder.Append(", ");
                }
                // The failure message carries every AddError line collected during the run, each
                // one prefixed with its test ID.
                string msg = mFailedTest.Count.ToString() + " testcases failed\n" + mOutputLogBuilder.ToString();
                GSERtxNotice.RtxNotice("tester1,tester2,tester3", msg);
                GSELog.LogImpt("GSEAutoTest failed: " + namebuilder.ToString());
            }
            else
            {
                StringBuilder namebuilder = new StringBuilder();
                foreach (var testcase in mPassedTest)
                {
                    namebuilder.Append(testcase.TestID);
                    namebuilder.Append(", ");
                }
                GSERtxNotice.RtxNotice("tester1,tester2,tester3", "all test case passed, id: " + namebuilder.ToString());
                GSELog.LogImpt("GSEAutoTest passed: " + namebuilder.ToString());
            }
            
            // Mobile builds keep running after the summary; other platforms quit.
            if(!UnityEngine.Application.isMobilePlatform)
            {
                UnityEngine.Application.Quit();
            }
        }
    }

    /// <summary>
    /// Takes effect when called from inside the current case's OnBegin or OnUpdate, because the
    /// manager checks the flag right after those calls.
    /// </summary>
    public void TestFinish()
    {
        mCurTestCase.IsFinishOrError = true;
    }

    /// <summary>
    /// Also true when no case is current, for example before RunTests or after the last case.
    /// </summary>
    public bool IsTestFinish()
    {
        if (mCurTestCase == null)
        {
            return true;
        }
        return mCurTestCase.IsFinishOrError;
    }

    /// <summary>
    /// Needs a current case. Each message is logged right away and also kept for the failure
    /// summary.
    /// </summary>
    void AddError(string errormsg)
    {
        mCurTestCase.HasError = true;
        string msg = mCurTestCase.TestID + " >>>>>>>>>> " + errormsg;
        GSELogBase.LogErr(msg);
        mOutputLogBuilder.AppendLine(msg);
    }

    /// <summary>
    /// A false condition only marks the case as failed. The case keeps running until it finishes or
    /// times out.
    /// </summary>
    public void Assert(bool condition, string desc)
    {
        if (!condition)
        {
            AddError(desc);
        }
    }
}
