/*
 * Controls one spawned effect object: it restarts, stops and recolours its particle systems,
 * reports how long it plays, stops its trails and aims its bezier movers. The Init helpers gather
 * child particle, trail and BezierController components on first use and cache them in arrays that
 * every later call shares, so children added afterwards are not seen. GetComponentsInChildren
 * skips inactive objects by default, so the caches hold only what was active at that first call.
 * StopParticle alone walks the live hierarchy.
 */
using UnityEngine;
using PigeonCoopToolkit.Effects.Trails;

public class BaseEffectController : GSEMonoBehaviour
{
    [HideInInspector]
    BGCUMessageArgs args;
    [HideInInspector]
    public bool followTarget = false;
    [HideInInspector]
    public GameObject casterUnit = null;
    [HideInInspector]
    public Transform casterAnchor = null;
    public GameObject targetUnit = null;
    public GameObject aimUnit = null;
    public float lifeTime = 2f;
    [HideInInspector]
    public Transform targetAnchor = null;
    [HideInInspector]
    public U1EffectType effectType = U1EffectType.EAT_START;
    [HideInInspector]
    public bool scaleByAnchor = true;
    [HideInInspector]
    public Vector3 targetPos = Vector3.zero;
    [HideInInspector]
    public int quality = 1;

    public BaseEffectController()
    {

    }

    Light[] lights;
    TrailRenderer_Base[] trails;
    ParticleSystem[] subPars;
    GSSimpleParticleSystem[] simpSubPars;
    BezierController[] bezierCtrls;

    /// <summary>
    /// Copies lifetime, caster, target position, scaling, quality and message arguments;
    /// followTarget, targetUnit, aimUnit, targetAnchor and effectType keep their own values.
    /// </summary>
    public void CopySettings(BaseEffectController other)
    {
        this.lifeTime = other.lifeTime;
        this.casterAnchor = other.casterAnchor;
        this.casterUnit = other.casterUnit;
        this.targetPos = other.targetPos;
        this.scaleByAnchor = other.scaleByAnchor;
        this.quality = other.quality;
        this.args = other.args;
    }

    public void OnEnable()
    {
    }

    /// <summary>
    /// Each cache is filled only while it is null, so an array found once, even an empty one, is
    /// kept for the object's lifetime.
    /// </summary>
    void InitSubParticles()
    {
        if (subPars == null)
        {
            subPars = GetComponentsInChildren<ParticleSystem>();
        }

        if (simpSubPars == null)
        {
            simpSubPars = GetComponentsInChildren<GSSimpleParticleSystem>();
        }
    }

    void InitTrails()
    {
        if (trails == null)
        {
            trails = GetComponentsInChildren<TrailRenderer_Base>();
        }
    }

    void InitBezierCtrl()
    {
        if (bezierCtrls == null)
        {
            bezierCtrls = GetComponentsInChildren<BezierController>();
        }
    }

    public virtual void Init(BGCUMessageArgs _args)
    {
        args = _args;
    }

    /// <summary>
    /// Restarts each active particle system here and in the cache: calling Stop and then Play
    /// begins emission again rather than letting a running system continue. Systems on inactive
    /// objects are skipped; simple systems are restarted through Refresh.
    /// </summary>
    public void PlayParticle()
    {
        ParticleSystem root = transform.GetComponent<ParticleSystem>();
        if (root != null && root.gameObject.activeInHierarchy)
        {
            root.Stop();
            root.Play ();
        }
        InitSubParticles();
        if (subPars != null)
        {
            for (int i = 0; i < subPars.Length; ++i)
            {
                if (!subPars[i].gameObject.activeInHierarchy)
                    continue;
                subPars[i].Stop();
                subPars[i].Play();
            }
        }

        GSSimpleParticleSystem s = transform.GetComponent<GSSimpleParticleSystem>();
        if (s != null && s.gameObject.activeInHierarchy)
        {
            s.Refresh();
        }

        if (simpSubPars != null)
        {
            for (int i = 0; i < simpSubPars.Length; ++i)
            {
                if (!simpSubPars[i].gameObject.activeInHierarchy)
                    continue;
                simpSubPars[i].Refresh();
            }
        }
    }

	/// <summary>
	/// Recursively stops the particle systems on root and on every descendant, active or not,
	/// without using the caches.
	/// </summary>
	public void StopParticle(Transform root) {
		ParticleSystem a = root.GetComponent<ParticleSystem>();
		if (a != null) {
			a.Stop();
		}

		GSSimpleParticleSystem s = root.GetComponent<GSSimpleParticleSystem>();
		if (s != null) {
			s.Stop();
		}

		for (int i = 0; i < root.childCount; ++i) {
			StopParticle(root.GetChild(i));
		}
	}

    /// <summary>
    /// Switches this object's particle systems and every cached one to hierarchy scaling, so
    /// scaling a parent transform also scales the particles.
    /// </summary>
    public void ApplyEffectScaleHierarchy()
    {
        ParticleSystem root = transform.GetComponent<ParticleSystem>();
        InitSubParticles();
        if (subPars == null)
        {
            subPars = GetComponentsInChildren<ParticleSystem>();
        }

        if (root != null)
        {
            root.scalingMode = ParticleSystemScalingMode.Hierarchy;
        }
        if (subPars != null)
        {
            for (int i = 0; i < subPars.Length; ++i)
            {
                subPars[i].scalingMode = ParticleSystemScalingMode.Hierarchy;
            }
        }

        GSSimpleParticleSystem s = transform.GetComponent<GSSimpleParticleSystem>();
        if (s != null)
        {
            s.size.scaleMode = GSSimpleParticleSystem.ParticleSizeMode.Hierarchy;
        }
        if (simpSubPars != null)
        {
            for (int i = 0; i < simpSubPars.Length; ++i)
            {
                simpSubPars[i].size.scaleMode = GSSimpleParticleSystem.ParticleSizeMode.Hierarchy;
            }
        }
    }

    public virtual void OnStop()
    {

    }

    public virtual void Reset()
    {

    }

    //获取粒子的长度
    public float GetParticleSystemLength()
    {
        // Returns -1 as soon as any emitting system loops, 0 when nothing emits, and otherwise the
        // longest startDelay plus play time. Play time is startLifetime alone at emission rate 0,
        // otherwise the larger of duration and startLifetime. Example: delay 0.5, duration 2,
        // lifetime 1.5 and rate 10 give 2.5; at rate 0 the same system gives 2.0.
        InitSubParticles();
        if (subPars == null)
        {
            return 0;
        }

        float fMax = 0;
        for (int i = 0; i < subPars.Length; ++i)
        {
            ParticleSystem particle = subPars[i];
            if (particle.emission.enabled)
            {
                //if some particle is loop, return -1
                if (particle.loop)
                    return -1;
                float fParticleTime = 0f;
                if (particle.emissionRate <= 0f)
                {
                    fParticleTime = particle.startDelay + particle.startLifetime;
                }
                else
                {
                    fParticleTime = particle.startDelay + Mathf.Max(particle.duration, particle.startLifetime);
                }
                if (fParticleTime > fMax)
                {
                    fMax = fParticleTime;
                }
            }
        }

        for (int i = 0; i < simpSubPars.Length; ++i)
        {
            GSSimpleParticleSystem particle = simpSubPars[i];
            if (particle.IsEmit())
            {
                //if some particle is loop, return -1
                if (particle.loop)
                    return -1;
                float fParticleTime = 0f;
                if (particle.emit.rate <= 0f)
                {
                    fParticleTime = particle.startDelay + particle.startLifetime;
                }
                else
                {
                    fParticleTime = particle.startDelay + Mathf.Max(particle.duration, particle.startLifetime);
                }
                if (fParticleTime > fMax)
                {
                    fMax = fParticleTime;
                }
            }
        }

        return fMax;
    }
    
    /// <summary>
    /// 得到特效消失延迟时间（所有trail中Lifetime与DisApearTime之和的最大值）
    /// </summary>
    /// <returns></returns>
    public double GetEfxDisapearDelay()
    {
        // Starts at 0, so an effect with no trails has no delay. Example: trails with Lifetime 1
        // and DisApearTime 0.5, and with 0.8 and 1, give 1.8.
        double dTime = 0;
        InitTrails();
        if (trails != null)
        {
            for (int i = 0; i < trails.Length; ++i)
            {
                float dLifetime = trails[i].TrailData.Lifetime + trails[i].TrailData.DisApearTime;
                if ((double)dLifetime > dTime)
                {
                    dTime = dLifetime;
                }
            }
        }
        return dTime;
    }

    public void DisableTrails()
    {
        InitTrails();
        if (trails != null)
        {
            for (int i = 0; i < trails.Length; ++i)
            {
                // Clears the Emit flag only on cached trails; trails that were inactive when the
                // cache was built are not reached.
                trails[i].Emit = false;
            }
        }
    }

    /// <summary>
    /// 设置特效跟随motionSign的目标
    /// </summary>
    /// <param name="targetTransform">motionSign目标</param>
    /// <param name="anchorPosition">目标锚点位置</param>
    /// <param name="trans">特效对象，不可旋转时重置其朝向</param>
    public void SetTargetForBezierController(Transform targetTransform, Vector3 anchorPosition, GameObject trans)
    {
        // SetTargetTrans must run before CreateBezier, because the curve end is built from the
        // position that call records. The offset, anchorPosition minus the target position, makes
        // the curve end at the anchor. Only the first controller's canRota decides whether trans
        // has its local rotation zeroed.
        InitBezierCtrl();
        if (bezierCtrls != null)
        {
            for (int i = 0; i < bezierCtrls.Length; ++i)
            {
                bezierCtrls[i].SetTargetTrans(targetTransform);
                bezierCtrls[i].CreateBezier(anchorPosition - targetTransform.position);
            }

            if (bezierCtrls.Length > 0 && !bezierCtrls[0].canRota)
            {
                trans.transform.localEulerAngles = Vector3.zero;
            }
        }
    }

    public void SetTargetPosForBezierController(Vector3 targetPos)
    {
        // Controllers that have not yet built a curve ignore this position.
        InitBezierCtrl();
        if (bezierCtrls != null)
        {
            for (int i = 0; i < bezierCtrls.Length; ++i)
            {
                bezierCtrls[i].SetTargetPos(targetPos);
            }
        }
    }

    public void SetTargetForBezierController(Transform targetTransform, Vector3 anchorPosition, float totalTime)
    {
        // Also sets each controller's travel time. LateUpdate is the only reader of that value, so
        // setting it after CreateBezier takes effect on the next frame.
        InitBezierCtrl();
        if (bezierCtrls != null)
        {
            for (int i = 0; i < bezierCtrls.Length; ++i)
            {
                bezierCtrls[i].SetTargetTrans(targetTransform);
                bezierCtrls[i].CreateBezier(anchorPosition - targetTransform.position);
                bezierCtrls[i].totalTime = totalTime;
            }
        }
    }

    public void SetColorForParticles(Color c)
    {
        // Systems already at colour c are skipped so they are not restarted. Start colour affects
        // only newly emitted particles, so the other systems are cleared and restarted with their
        // children to show the change at once; simple systems are refreshed instead.
        InitSubParticles();
        if (subPars != null)
        {
            for (int i = 0; i < subPars.Length; ++i)
            {
                ParticleSystem ps = subPars[i];
                if (ps.startColor == c)
                    continue;

                ps.startColor = c;
                ps.Clear(true);
                ps.Stop(true);
                ps.Play(true);
            }
        }

        if (simpSubPars != null)
        {
            for (int i = 0; i < simpSubPars.Length; ++i)
            {
                GSSimpleParticleSystem ps = simpSubPars[i];
                if (ps.startColor == c)
                    continue;

                ps.startColor = c;
                ps.Refresh();
            }
        }
    }
}
