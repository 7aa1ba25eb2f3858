/*
 * Events that run over several frames: Begin starts one, its owner calls OnUpdate(delta) each
 * frame until IsFinished, then Destroy. An event ends itself with TriggerEnd; updates after the
 * end do nothing more. SequenceEvent runs its children one after another (a child that ends lets
 * the next one begin in the same frame, with no time passed), ParallelEvent runs them together,
 * RepeatEvent re-runs one event a given number of times, and OneTimeEvent calls its function on
 * its first update and ends.
 */
using System.Collections.Generic;

/// <summary>
/// The only state here is the finished flag. TriggerEnd sets it, and Begin and Reset clear it.
/// Subclasses call base.OnUpdate and then check IsFinished so that updates after the end do
/// nothing.
/// </summary>
public class AsyncEventBase
{
    private bool mFinished = false;

    public virtual void Begin()
    {
        mFinished = false;
    }

    public virtual void OnUpdate(float delta)
    {
    }

    protected void TriggerEnd()
    {
        mFinished = true;
    }

    public bool IsFinished()
    {
        return mFinished;
    }

    public virtual void Destroy()
    {
    }

    /// <summary>
    /// Clears the flag without starting anything, so a composite can Reset a child and then Begin
    /// it again.
    /// </summary>
    public virtual void Reset()
    {
        mFinished = false;
    }
}

public class SequenceEvent : AsyncEventBase
{
    private List<AsyncEventBase> mEvents = new List<AsyncEventBase>();
    /// <summary>
    /// Index of the child now running; it equals mEvents.Count once every child has finished.
    /// </summary>
    private int mCurIdx = 0;
    // Index of the last child whose Begin was called; children may be added after Begin.
    private int mBegunIdx = -1;

    public void AddEvent(AsyncEventBase e)
    {
        mEvents.Add(e);
    }

    public override void Begin()
    {
        base.Begin();
        mCurIdx = 0;
        mBegunIdx = -1;
    }

    public override void OnUpdate(float delta)
    {
        base.OnUpdate(delta);
        if (IsFinished())
        {
            return;
        }

        // Example with children A and B and a delta of 0.1: A begins, updates with 0.1 and ends. B
        // then begins and updates with 0 in the same frame. If B is still running, the method
        // returns, and next frame B gets the full delta without a second Begin. An empty sequence
        // ends on its first update.
        while (mCurIdx < mEvents.Count)
        {
            AsyncEventBase cur = mEvents[mCurIdx];
            if (mBegunIdx < mCurIdx)
            {
                mBegunIdx = mCurIdx;
                cur.Begin();
            }
            cur.OnUpdate(delta);
            if (!cur.IsFinished())
            {
                return;
            }
            mCurIdx++;
            delta = 0f;
        }
        TriggerEnd();
    }

    public override void Destroy()
    {
        base.Destroy();
        for (int i = 0; i < mEvents.Count; i++)
        {
            mEvents[i].Destroy();
        }
    }

    /// <summary>
    /// Children are reset too, so a RepeatEvent can run the whole sequence again.
    /// </summary>
    public override void Reset()
    {
        base.Reset();
        mCurIdx = 0;
        mBegunIdx = -1;
        for (int i = 0; i < mEvents.Count; i++)
        {
            mEvents[i].Reset();
        }
    }
}

public class ParallelEvent : AsyncEventBase
{
    private List<AsyncEventBase> mEvents = new List<AsyncEventBase>();
    /// <summary>
    /// Begin sets this flag and Reset clears it. While it is set, AddEvent begins a new child at
    /// once so the child joins the running group.
    /// </summary>
    private bool mBegun = false;

    public void AddEvent(AsyncEventBase e)
    {
        mEvents.Add(e);
        if (mBegun)
        {
            e.Begin();
        }
    }

    public override void Begin()
    {
        base.Begin();
        mBegun = true;
        for (int i = 0; i < mEvents.Count; i++)
        {
            mEvents[i].Begin();
        }
    }

    public override void OnUpdate(float delta)
    {
        base.OnUpdate(delta);
        if (IsFinished())
        {
            return;
        }

        // Children that already ended are skipped and leave allFinished unchanged, so the flag
        // stays true only if every child is done after this pass. An empty group ends on its first
        // update.
        bool allFinished = true;
        for (int i = 0; i < mEvents.Count; i++)
        {
            if (!mEvents[i].IsFinished())
            {
                mEvents[i].OnUpdate(delta);
                allFinished &= mEvents[i].IsFinished();
            }
        }
        if (allFinished)
        {
            TriggerEnd();
        }
    }

    public override void Destroy()
    {
        base.Destroy();
        for (int i = 0; i < mEvents.Count; i++)
        {
            mEvents[i].Destroy();
        }
    }

    public override void Reset()
    {
        base.Reset();
        mBegun = false;
        for (int i = 0; i < mEvents.Count; i++)
        {
            mEvents[i].Reset();
        }
    }
}

public class RepeatEvent : AsyncEventBase
{
    private int mCount;
    private int mDone = 0;
    private AsyncEventBase mEvent;

    public RepeatEvent(int count, AsyncEventBase e)
    {
        mCount = count;
        mEvent = e;
    }

    public override void Begin()
    {
        base.Begin();
        mDone = 0;
        mEvent.Begin();
    }

    public override void OnUpdate(float delta)
    {
        base.OnUpdate(delta);
        if (IsFinished())
        {
            return;
        }

        mEvent.OnUpdate(delta);
        if (mEvent.IsFinished())
        {
            mDone++;
            // Example with count 3: the child's third finish makes mDone 3 and ends this event. A
            // count of 0 or less still lets the child run once, because the check comes after its
            // first finish.
            if (mDone >= mCount)
            {
                TriggerEnd();
            }
            else
            {
                // The child restarts in the same frame it ended, but its next update waits for the
                // following frame.
                mEvent.Reset();
                mEvent.Begin();
            }
        }
    }

    public override void Destroy()
    {
        base.Destroy();
        mEvent.Destroy();
    }

    public override void Reset()
    {
        base.Reset();
        mDone = 0;
        mEvent.Reset();
    }
}

public class OneTimeEvent : AsyncEventBase
{
    public delegate void Func();

    protected Func func;

    public OneTimeEvent()
    {
    }

    public OneTimeEvent(Func f)
    {
        func = f;
    }

    /// <summary>
    /// The function runs on the first update, not in Begin, so inside a sequence it fires in the
    /// same frame the previous child ends. A null function just ends the event.
    /// </summary>
    public override void OnUpdate(float delta)
    {
        base.OnUpdate(delta);
        if (IsFinished())
        {
            return;
        }

        if (func != null)
        {
            func();
        }
        TriggerEnd();
    }
}
