/*
 * Runs work on the main thread: any thread queues a method with RunFunctionOnMainThread, and
 * Update (ticked by GSEG.UpdateAll) runs what is queued, in order. A method queued while Update
 * runs waits for the next Update. OnGameRestart drops what is still queued.
 */
using System.Collections.Generic;

public class Scheduler
{
    public delegate void ScheduleMethod();

    private List<ScheduleMethod> mQueue = new List<ScheduleMethod>();
    private List<ScheduleMethod> mRunning = new List<ScheduleMethod>();
    private object mLock = new object();

    public void RunFunctionOnMainThread(ScheduleMethod method)
    {
        lock (mLock)
        {
            mQueue.Add(method);
        }
    }

    public void Update(float deltaTime)
    {
        lock (mLock)
        {
            List<ScheduleMethod> tmp = mRunning;
            mRunning = mQueue;
            mQueue = tmp;
        }
        try
        {
            for (int i = 0; i < mRunning.Count; i++)
            {
                mRunning[i]();
            }
        }
        finally
        {
            mRunning.Clear();
        }
    }

    public void OnGameRestart()
    {
        lock (mLock)
        {
            mQueue.Clear();
        }
    }
}
