/*
 * Runs chains of operations frame by frame. OperationBase keeps an operation's consumed time,
 * timeout, done flag and named integer results, while subclasses supply OnBegin, OnUpdate and
 * OnCancel. OperationCtrl begins an operation; whenever one finishes, a router callback looked up
 * by the operation's runtime type returns the next one, which is begun in the same slot, and a
 * null result ends the chain. Update spends each frame's delta across steps, so several quick
 * operations can finish within one frame.
 */
using System.Collections.Generic;
using WELLANO;

namespace WELLANO
{
    // Operate should be such as:
    //      a resource loading op
    //      a time delay op
    //      a waiting op, waiting some event coming
    // so you need to derived from this class to fit for your business
    public abstract class OperationBase
    {
        /// <summary>
        /// The negative default means no timeout, because IsTimeout only fires for a positive
        /// limit.
        /// </summary>
        private float mTimeout = -2f;
        private float mTime = 0f; 
        private bool mIsDone = false;

        Dictionary<string, int> _intResults = new Dictionary<string, int>();

        public float DoUpdate(float deltaTime)
        {
            float ret = OnUpdate(deltaTime);
            // Time grows by what OnUpdate reports as used, not by the delta offered, so the
            // timeout counts consumed time only.
            mTime += ret;

            if (IsTimeout())
            {
                OnCancel();
                mIsDone = true;
            }

            return ret;
        }

        public void SetTimeout(float timeout)
        {
            mTimeout = timeout;
        }

        protected void DoFinish()
        {
            mIsDone = true;
        }

        // return: real time cost in this frame
        public abstract float OnUpdate(float deltaTime);
        public abstract void OnBegin();
        public abstract void OnCancel();

        public bool IsTimeout()
        {
            // The comparison is strict: with a timeout of 2 and 2.0 accumulated, the operation has
            // not yet timed out.
            return mTime > mTimeout && mTimeout > 0f;
        }

        public bool IsDone()
        {
            return mIsDone;
        }

        public void SetIntResult(string key, int result)
        {
            _intResults[key] = result; 
        }

        public int GetIntReult(string key)
        {
            int ret = 0;
            // TryGetValue writes 0 when the key is absent, so unknown keys read as 0.
            _intResults.TryGetValue(key, out ret);
            return ret;
        }

        public float GetTime()
        {
            return mTime; 
        }
    }

    public class OperationCtrl
    {
        public delegate OperationBase RouterCB(OperationBase op);
        private Dictionary<System.Type, RouterCB> mRouterMap = new Dictionary<System.Type, RouterCB>();

        private List<OperationBase> mRoutines = new List<OperationBase>();

        public OperationCtrl()
        {
            
        }

        public void Start(OperationBase op)
        {
            op.OnBegin();

            // Operations that finish inside OnBegin are routed at once, so a chain of instant
            // operations completes here and never enters the update list.
            while (op.IsDone())
            {
                op = Route(op);
                if (op == null)
                {
                    break;
                }

                op.OnBegin();
            }

            if (op != null)
            {
                mRoutines.Add(op);
            }
        }

        public void RegisterRouterMap(System.Type optype, RouterCB cb)
        {
            mRouterMap[optype] = cb;
        }
        private OperationBase Route(OperationBase op)
        {
            RouterCB cb;
            // The lookup uses the exact runtime type, so a router registered for a base class does
            // not match a subclass.
            if (mRouterMap.TryGetValue(op.GetType(), out cb))
            {
                return cb(op);
            }
            return null;
        }

        public void Update(float deltaTime)
        {
            for (int idx = 0; idx < mRoutines.Count; idx++)
            {
                OperationBase op = mRoutines[idx];
                float leftDeltaTime = deltaTime;
                while (leftDeltaTime > 0f)
                {
                    // Each step subtracts the time it reports using. For example, a 0.1 delta
                    // where a step finishes after using 0.04 leaves 0.06 for the next routed
                    // operation. An unfinished step leaves the loop through the else branch.
                    leftDeltaTime -= op.DoUpdate(leftDeltaTime);

                    if (op.IsDone())
                    {
                        op = Route(op);
                        if (op == null)
                        {
                            mRoutines.RemoveAt(idx);
                            // Step back so the for loop revisits this index, which now holds the
                            // following routine.
                            idx--;
                            break;
                        }
                        else
                        {
                            op.OnBegin();
                            mRoutines[idx] = op;
                        }
                    }
                    else
                        break;
                }
            }
        }

        public void Clear()
        {
            // Routers are forgotten and every pending routine is cancelled before the list is
            // emptied.
            mRouterMap.Clear();
            foreach (var op in mRoutines)
                op.OnCancel();
            mRoutines.Clear();
        }

        public void OnGameRestart()
        {
            Clear();
        }
    }

}
