/*
 * Shakes the camera by jittering the hero's camera offset. On enable, CameraShakeEvent queues a
 * CameraShakeSequence on the hero's camera controller. The sequence waits out its delay, then each
 * frame adds a random x/y displacement to the offset it captured at construction. When the
 * duration ends, it restores that captured offset and ends.
 */
using UnityEngine;


public class CameraShakeSequence : AsyncEventBase
{
    private float intensity;
    private float duration;
    private float delay;
    private Vector3 frameMovement = Vector3.zero;
    private BGCUCompCache heroCompCache;
    private Vector3 localCameraPos = Vector3.zero;

    public CameraShakeSequence(float duration, float intensity, float delay)
    {
        this.intensity = intensity;
        this.duration = duration;
        this.delay = delay;

        // The base offset is captured here at construction, so when the shake ends it overwrites
        // any offset change made meanwhile.
        var heroID = BattleLogicUtil.GetHeroNetID(1);
        this.heroCompCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheByNetID(heroID);
        if(this.heroCompCache != null)
        {
            this.localCameraPos = this.heroCompCache.CameraOffSet;
        }
    }

    public override void OnUpdate(float delta)
    {
        base.OnUpdate(delta);

        // Without a hero component cache, the event ends immediately.
        if (this.heroCompCache == null)
        {
            this.TriggerEnd();
            return;
        }

        if (delay>0f)
        {
            delay -= Time.deltaTime;
            return;
        }

        if (duration > 0)
        {
            // Each of x and y is drawn uniformly from [-intensity, intensity]; z stays at zero.
            frameMovement.x = Random.Range(-intensity, intensity);
            frameMovement.y = Random.Range(-intensity, intensity);
            this.heroCompCache.CameraOffSet = localCameraPos + frameMovement;
            duration -= Time.deltaTime;
        }
        else
        {
            this.heroCompCache.CameraOffSet = this.localCameraPos;
            this.TriggerEnd();
            return;
        }
    }
}

[RequireComponent(typeof(BGCUCompCache))]
public class CameraShakeEvent : GSEMonoBehaviour
{
    public float duration = 1.0f;
    public float intensity = 1f;
    public float delay = 0f;
    private BGCUCompCache m_BGCUCompCache = null;

    void OnEnable()
    {
        m_BGCUCompCache = LuaObjectUtil.GetHeroCompnentCache();
        if (m_BGCUCompCache == null)
        {
            GSELog.LogInfo("CameraShakeEvent Can't found BattleCameraController component for camera shake!");
            return;
        }

        // The inspector intensity is scaled by 0.1, so the default of 1 moves the camera by up to
        // 0.1 units per axis.
        CameraShakeSequence shake = new CameraShakeSequence(duration, intensity * 0.1f, delay);
        m_BGCUCompCache.CCameraCtrl.AddEvent(shake);
    }
}
