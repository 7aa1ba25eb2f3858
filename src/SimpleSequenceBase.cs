/// <summary>
/// 简易时序事件：首次OnUpdate（或Reset后）调用OnInit，由OnInit设定步骤延时；
/// 一步模式：延时delay1后执行Steps(0)；两步模式：再过delay2后执行Steps(1)；最后一步执行后结束。
/// </summary>
public class SimpleSequenceBase : AsyncEventBase
{
    private bool mInited = false;
    private int mStepCount = 0;
    private float[] mStepDelays = new float[2];
    private int mCurStep = 0;
    private float mTimer = 0f;

    public virtual void OnInit()
    {
    }

    public virtual void Steps(int idx)
    {
    }

    public void SetOneStepDelay(float delay)
    {
        mStepCount = 1;
        mStepDelays[0] = delay;
        mCurStep = 0;
        mTimer = 0f;
    }

    public void SetTwoStepDelay(float delay1, float delay2)
    {
        mStepCount = 2;
        mStepDelays[0] = delay1;
        mStepDelays[1] = delay2;
        mCurStep = 0;
        mTimer = 0f;
    }

    public override void Begin()
    {
        base.Begin();
        mCurStep = 0;
        mTimer = 0f;
    }

    public override void OnUpdate(float delta)
    {
        base.OnUpdate(delta);
        if (IsFinished())
        {
            return;
        }

        // OnInit runs once, lazily on the first update after construction or Reset, and is
        // expected to call SetOneStepDelay or SetTwoStepDelay. If it sets neither, mStepCount
        // stays 0 and the event ends on this same update.
        if (!mInited)
        {
            mInited = true;
            OnInit();
            if (IsFinished())
            {
                return;
            }
        }

        mTimer += delta;
        // The loop lets one large delta fire several steps while carrying the leftover time. For
        // example, with delays 0.5 and 0.3 and a first delta of 1.0, step 0 fires leaving 0.5,
        // then step 1 fires leaving 0.2.
        while (mCurStep < mStepCount && mTimer >= mStepDelays[mCurStep])
        {
            mTimer -= mStepDelays[mCurStep];
            // The index is advanced before Steps is called, so the event's state already points
            // past this step while Steps runs.
            int idx = mCurStep;
            mCurStep++;
            Steps(idx);
            if (IsFinished())
            {
                return;
            }
        }
        if (mCurStep >= mStepCount)
        {
            TriggerEnd();
        }
    }

    public override void Reset()
    {
        base.Reset();
        mInited = false;
        mStepCount = 0;
        mCurStep = 0;
        mTimer = 0f;
    }
}
