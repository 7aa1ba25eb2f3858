/*
 * Queues a camera move on the hero's camera controller. The camera travels from its current
 * position to a point offset above this object, waits for stay seconds, and then travels back.
 * Each leg is a CameraDramaSequence that moves at a constant speed until its own duration runs
 * out. A SequenceEvent runs the two legs and the TimerEvent in that order.
 */
using UnityEngine;

/// <summary>
/// 摄像机下落上升事件
/// </summary>
public class CameraDramaSequence : AsyncEventBase
{
    //总时间
    private float duration;

    //开始位置
    private Vector3 startPos;

    //开始旋转角度
    private Quaternion startRot;

    //结束位置
    private Vector3 endPos;

    //速度
    private float speed;

    public CameraDramaSequence(float duration, Vector3 startPos, Vector3 endPos)
    {
        this.duration = duration;
        this.startPos = startPos;
        this.startRot = Camera.main.transform.rotation;
        this.endPos = endPos;
        // The speed is chosen so that MoveTowards covers the whole distance in duration. Example:
        // 12 units over 6 s gives 2 units per second.
        this.speed = Vector3.Distance(endPos, startPos)/ duration;

    }
    public override void OnUpdate(float delta)
    {
        base.OnUpdate(delta);
        // Ends on the first update after the duration has elapsed.
        if (duration <= 0)
        {
            TriggerEnd();
        }
        else
        {
            // MoveTowards never passes endPos, so uneven frame times cannot carry the camera
            // beyond it.
            Camera.main.transform.position = Vector3.MoveTowards(Camera.main.transform.position, endPos, speed * Time.deltaTime);
            duration -= Time.deltaTime;
        }
    }
}

[RequireComponent(typeof(BGCUCompCache))]
public class CameraDramaEvent : GSEMonoBehaviour
{
    /// <summary>
    /// 总时长
    /// </summary>
    public float duration = 6f;

    /// <summary>
    /// 下降停留时间
    /// </summary>
    public float stay = 1f;

    /// <summary>
    /// 摄像机在下落停留的位置
    /// </summary>
    public Vector3 cameraPosOffest = new Vector3(0.0f, 8f, 0f);

    private BGCUCompCache m_BGCUCompCache = null;

    void OnEnable()
    {
        m_BGCUCompCache = LuaObjectUtil.GetHeroCompnentCache();
        if (m_BGCUCompCache == null)
        {
            GSELog.LogInfo("CameraDramaEvent Can't found BattleCameraController component for camera shake!");
            return;
        }

        Vector3 startPos = Camera.main.transform.position;

        Vector3 endPos = new Vector3(this.transform.position.x + cameraPosOffest.x,
            this.transform.position.y + cameraPosOffest.y, this.transform.position.z + cameraPosOffest.z);

        // Both legs use the full duration, so the whole sequence lasts about 2*duration + stay,
        // which is 13 s with the defaults.
        CameraDramaSequence upData = new CameraDramaSequence(duration, startPos, endPos);

        CameraDramaSequence downData = new CameraDramaSequence(duration, endPos, startPos);

        AsyncEventBase eventset = new SequenceEvent();
        SequenceEvent seqtest = (SequenceEvent)eventset;

        seqtest.AddEvent(upData);
        seqtest.AddEvent(new TimerEvent(stay));
        seqtest.AddEvent(downData);

        m_BGCUCompCache.CCameraCtrl.AddEvent(eventset);
    }
}
