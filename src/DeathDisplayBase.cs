/*
 * Base for all death displays: subclasses read config in Init, build efxEvent and start it, and
 * the owner then calls OnUpdate each frame to advance it. config must therefore be filled in
 * before Init is called.
 */
using UnityEngine;

/* 死亡表现处理 */
public class DeathDisplayBase
{
    public class Config
    {
        public UnityEngine.GameObject u3dObj;
        public int unitEffectQualityLevel;

        /// <summary>
        /// This may be null; each shown subclass then substitutes its own defaults.
        /// </summary>
        public CSCUnitEffectCDesc desc;
        public int displayPriority;

        /// <summary>
        /// Bomb uses this to time its first effect 1.5 s before the move ends.
        /// </summary>
        public float moveDuration;
        public int killerU3dObjID;
        /// <summary>
        /// Devour treats a value of 0 as no killer and skips the devour step.
        /// </summary>
        public int killerNetID;
    }

    /// <summary>
    /// Created empty with the display, so the caller only fills in its fields.
    /// </summary>
    public Config config = new Config();
    public AsyncEventBase efxEvent;

    public DeathDisplayBase()
    {
    }

    public virtual void Init()
    {
    }

    public void OnUpdate(float dt)
    {
        // efxEvent is null before Init, so updates before Init do nothing.
        if (efxEvent != null)
        {
            efxEvent.OnUpdate(dt);
        }
    }

    /// <summary>
    /// Triggers the animation at once, then appends a wait of duration and a hide to efxEvent;
    /// efxEvent must already be a SequenceEvent.
    /// </summary>
    public void PlayAnim(int u3dObjID, string anim_name, float duration)
    {
        BGCUCompCache cache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(u3dObjID);
        if (cache == null)
        {
            return;
        }
        if (cache.CAnimatorController != null)
        {
            cache.CAnimatorController.OnAnimatorCommonTrigger(anim_name);
        }
        SequenceEvent seqEvent = efxEvent as SequenceEvent;
        seqEvent.AddEvent(new TimerEvent(duration));
        seqEvent.AddEvent(new DeactivateUnitEvent(config.u3dObj));
    }

    public const float PRECISION = 0.000001f;
}
