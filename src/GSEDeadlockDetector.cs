/*
 * Watches the main thread: GSEG.UpdateAll bumps the counter once a frame, and once Init has
 * started the watchdog thread, it logs an error each time the counter has not moved for
 * StallSeconds. Setting needEnd stops the watchdog.
 */
using System.Threading;

public class GSEDeadlockDetector
{
    public const int StallSeconds = 10;

    public volatile bool needEnd = false;
    private int mCounter = 0;
    private Thread mThread;

    public void Increment()
    {
        Interlocked.Increment(ref mCounter);
    }

    public static void Init()
    {
        GSEDeadlockDetector detector = GSEG.GSEDeadlockDetector;
        if (detector == null || detector.mThread != null)
        {
            return;
        }
        detector.mThread = new Thread(detector.Watch) { IsBackground = true, Name = "GSEDeadlockDetector" };
        detector.mThread.Start();
    }

    void Watch()
    {
        int last = mCounter;
        int stalled = 0;
        while (!needEnd)
        {
            Thread.Sleep(1000);
            int now = mCounter;
            if (now != last)
            {
                last = now;
                stalled = 0;
            }
            else if (++stalled % StallSeconds == 0)
            {
                GSELogBase.LogErr("GSEDeadlockDetector: no frame for " + stalled + " s");
            }
        }
    }
}
