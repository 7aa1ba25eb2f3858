/*
 * Runs tasks off the main thread between two points of a frame. AddTaskWithFence starts a task on
 * a worker thread under a fence number; WaitForFence blocks until every task under that fence has
 * run. With threads disabled (SetEnableThread(false)) a task runs at once on the caller's thread.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

public abstract class IGraphTask
{
    public abstract void DoTask();
}

public class U1TaskGraphMgr
{
    private bool mEnableThread = true;
    private Dictionary<int, List<Task>> mFences = new Dictionary<int, List<Task>>();

    public void Init()
    {
        mFences.Clear();
    }

    public void OnGameRestart()
    {
        foreach (var fence in new List<int>(mFences.Keys))
        {
            WaitForFence(fence);
        }
    }

    public void SetEnableThread(bool enable)
    {
        mEnableThread = enable;
    }

    public void AddTaskWithFence(int fence, IGraphTask task)
    {
        if (!mEnableThread)
        {
            task.DoTask();
            return;
        }

        List<Task> tasks;
        if (!mFences.TryGetValue(fence, out tasks))
        {
            tasks = new List<Task>();
            mFences[fence] = tasks;
        }
        tasks.Add(Task.Run(new Action(task.DoTask)));
    }

    public void WaitForFence(int fence)
    {
        List<Task> tasks;
        if (!mFences.TryGetValue(fence, out tasks))
        {
            return;
        }
        for (int i = 0; i < tasks.Count; i++)
        {
            try
            {
                tasks[i].Wait();
            }
            catch (AggregateException e)
            {
                GSELogBase.LogException(e.InnerException);
            }
        }
        tasks.Clear();
    }
}
