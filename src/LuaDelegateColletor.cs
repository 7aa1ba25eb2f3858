/*
 * Holds pending callbacks in one static queue shared by all callers, wrapping Lua functions as
 * delegates, and RunAll invokes them in the order they were added.
 */
using System.Collections;
using System.Collections.Generic;
using LuaInterface;


public class LuaDelegateColletor
{
    public LuaDelegateColletor()
    {

    }
    public delegate void Callback();

    static Queue<Callback> mFuncDeleLFs = new Queue<Callback>();


    public static void AddLuaFunc(LuaFunction lf)
    {
        mFuncDeleLFs.Enqueue(() =>
        {
            lf.Call();
        });
    }

    public static void AddFuncDelegate(Callback dele)
    {
        mFuncDeleLFs.Enqueue(dele);
    }

    public static void RunAll()
    {
        // Callbacks added while this loop runs are handled in the same pass, because Count is
        // checked again on each iteration.
        while (mFuncDeleLFs.Count > 0)
        {
            Callback dele = mFuncDeleLFs.Dequeue();
            // A null entry ends the pass and leaves any later entries in the queue.
            if (dele == null)
                break;

            dele();

        }
    }

    public static void ClearAll()
    {
        mFuncDeleLFs.Clear();
    }
}
