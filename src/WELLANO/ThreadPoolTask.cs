/*
 * Queues a delegate on a .NET thread-pool thread at construction and marks completion afterwards.
 */
using System.Threading;

namespace WELLANO
{
    public class ThreadPoolTask
    {
        public delegate void TaskImpl();

        private TaskImpl mFunc;
        private bool mIsDone;

        public ThreadPoolTask(TaskImpl func)
        {
            mFunc = func;

            System.Threading.ThreadPool.QueueUserWorkItem(new WaitCallback(DoTask), this);
        }

        public bool IsDone()
        {
            return mIsDone;
        }

        /// <summary>
        /// mIsDone is set only if mFunc returns. An exception skips it.
        /// </summary>
        public static void DoTask(object state)
        {
            ThreadPoolTask self = (ThreadPoolTask)state;
            self.mFunc();
            self.mIsDone = true;
        }
    }
}
