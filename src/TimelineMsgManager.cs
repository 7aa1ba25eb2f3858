using System.Collections.Generic;

/*
 * Messages that a playing timeline leaves for the scripts, taken one at a time in the order they
 * came (LuaUtil.GetTimelineMsgInfo), and the trigger that closes the timeline's rewind
 * (LuaUtil.CloseTimelineRewind).
 */
public struct TimeLineMsg
{
}

public class TimelineMsgManager
{
    private static TimelineMsgManager mInstance;

    private Queue<TimeLineMsg> mMsgs = new Queue<TimeLineMsg>();

    public bool timelineTrigger { get; private set; }

    public static TimelineMsgManager GetInstance()
    {
        if (mInstance == null)
        {
            mInstance = new TimelineMsgManager();
        }
        return mInstance;
    }

    public TimeLineMsg PopMsg()
    {
        return mMsgs.Count > 0 ? mMsgs.Dequeue() : default(TimeLineMsg);
    }

    public void SetTimelineTrigger()
    {
        timelineTrigger = true;
    }
}
