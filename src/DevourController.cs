/*
 * Animates a target being pulled into a killer's "weapon_01" anchor. SetInfos resolves both
 * transforms and the duration, and must run before Begin, which resets the clock and captures the
 * target's scale. Each frame, OnUpdate moves the target toward the anchor. After 30% of the
 * duration it also shrinks the target toward half its starting scale. At the end, the target snaps
 * to the anchor at the final scale and is deactivated.
 */
using UnityEngine;
using LuaInterface;


public class DevourController : BGCUCompElement
{
    private Vector3 realStart = Vector3.zero;
    private Vector3 realEnd = Vector3.zero;

    private Vector3 realScaleStart = Vector3.zero;
    private Vector3 realScaleEnd = Vector3.zero;

    public int killerID;
    public int targetID;
    public float duration;
    private float passedTime;

    private Transform killerTrans;
    private Transform targetTrans;

    private const string killerTransAnchorName = "weapon_01";
    private const float scaleRate = 0.5f;
    private const float scaleDelayRate = 0.3f;

    private float scaleDelay;

    public DevourController(BGCUCompCache compCache) : base(compCache)
    {
    }

    public override void OnUpdate()
    {
        // Once the animation has finished, or after OnReset has set duration to zero, updates do
        // nothing.
        if (passedTime >= duration)
        {
            return;
        }

        if (killerTrans == null || targetTrans == null)
        {
            return;            
        }

        passedTime += Time.deltaTime;

        // The start is re-read from the target's current position each frame, so each step is a
        // fraction of the gap that remains. At passedTime equal to half the duration, for example,
        // the target covers half of what is left.
        realStart = targetTrans.position;
        realEnd = killerTrans.position;

        if (passedTime >= duration)
        {
            targetTrans.position = realEnd;
            targetTrans.localScale = realScaleEnd;
            targetTrans.gameObject.SetActive(false);

        }
        else
        {
            Vector3 delta = realEnd - realStart;
            Vector3 value = realStart + delta * passedTime / duration;
            targetTrans.position = value;

            if (passedTime >= scaleDelay)
            {
                Vector3 scaleDelta = realScaleEnd - realScaleStart;
                // Scale runs linearly from start to end over the time left after the delay. With
                // duration 1 the delay is 0.3, so at 0.65 the scale is halfway between the start
                // size and half size.
                Vector3 scaleValue = realScaleStart + scaleDelta * (passedTime-scaleDelay) / (duration - scaleDelay);
                targetTrans.localScale = scaleValue;
            }
        }
    }

    public void OnReset()
    {
        killerID = 0;
        targetID = 0;
        duration = 0f;
        passedTime = 0f;

        killerTrans = null;
        targetTrans = null;
    }

    public void SetInfos(int killer, int target, float totalTime)
    {
        // Zero ids mean no entity. Any failed lookup clears all state through OnReset, which keeps
        // OnUpdate idle.
        if (killer != 0 && target != 0)
        {
            BGCUCompCache killerCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(killer);
            Transform killerTrans = null;
            if(killerCache != null)
            {
                killerTrans = killerCache.CDataController.GetAnchorPoint(killerTransAnchorName);
            }

            GameObject targetObj = BGObjectInstanceIDManager.GetInstance().GetObjectByInstanceID(target);
            if (killerTrans != null && targetObj != null)
            {
                this.killerID = killer;
                this.killerTrans = killerTrans;
                this.targetID = target;
                this.targetTrans = targetObj.transform;
                this.duration = totalTime;
            }
            else
            {
                OnReset();
            }
        }
        else
        {
            OnReset();
        }
    }

    /// <summary>
    /// 基础坐标修改完毕之后, 再来调用其他特效
    /// </summary>
    public void Begin()
    {
        passedTime = 0f;
        if (targetTrans == null)
        {
            return;
        }
        // The scale read here becomes the starting point of the shrink, so the target's scale must
        // already be final.
        realScaleStart = targetTrans.localScale;
        realScaleEnd = realScaleStart * scaleRate;

        scaleDelay = this.duration * scaleDelayRate;
    }

    /// <summary>
    /// 实现IBGCUComponent
    /// </summary>
    public override void OnDestroy()
    {
        
    }

}
