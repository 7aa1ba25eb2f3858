/*
 * Test case that starts UITest mode 1 with argument 5000 and a one-hour timeout, finishes once
 * UITest reports completion, and ends the UITest run on dispose.
 */
using WELLANO;
using UnityEngine;

/// <summary>
/// 战斗测试
/// </summary>
class TestBattleTest : GSETestCaseBase
{
    public TestBattleTest()
    {
    }

    public override void OnBegin()
    {
        UITest.startTest(1, 5000);
        TestTimeout = 3600f;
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
