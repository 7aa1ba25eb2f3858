/*
 * Test case that starts UITest mode 4 with argument 5000 and a 24-hour timeout, finishes once
 * UITest reports completion, and ends the run on dispose.
 */
using WELLANO;
using UnityEngine;

/// <summary>
/// 内存泄露测试
/// </summary>
public class TestMemLeakTest : GSETestCaseBase
{
    public TestMemLeakTest()
    {
    }

    public override void OnBegin()
    {
        UITest.startTest(4, 5000);
        TestTimeout = 60f * 60f * 24f;
    }

    public override void OnUpdate(float deltaTime)
    {
        UITest.onUpdate(deltaTime);
        if (UITest.isFinished())
        {
            IsFinishOrError = true;
        }
    }

    public override void OnDispose()
    {
        UITest.endTest();
    }
}
