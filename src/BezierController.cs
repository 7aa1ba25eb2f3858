/*
 * Moves this object along a cubic curve from beginPos, in its parent's space, to a target over
 * totalTime seconds, turning it to face its motion. OnEnable flags a rebuild, so the first
 * LateUpdate after enabling rebuilds the curve and resets child trails when a target is set.
 */
using UnityEngine;
using PigeonCoopToolkit.Effects.Trails;

public class BezierController : GSEMonoBehaviour
{
    public Vector3 beginPos;
    public Vector3 p1;
    public Vector3 p2;
    public Transform targetTransform;
    public bool canRota = true;
    public float totalTime = 0;
    public AnimationCurve speedCurve;

    private TrailRenderer_Base[] mTrails;
    TrailRenderer_Base[] MTrails
    {
        get
        {
            if (mTrails == null)
            {
                mTrails = GetComponentsInChildren<TrailRenderer_Base>();
            }
            return mTrails;
        }
    }

    protected Bezier bezier;
    protected float timer = 0;
    public bool bDrawGizmos = false;
    public Vector3 offset = Vector3.zero;
    protected bool reInitialize = true;

    private bool hasCreateBezierBefore = false;
    private Vector3 targetPos = Vector3.zero;

    void OnEnable()
    {
        reInitialize = true;
        hasCreateBezierBefore = false;
    }

    public void SetTargetTrans (Transform t)
    {
        targetTransform = t;
        targetPos = targetTransform.position;
    }

    public void SetTargetPos(Vector3 p)
    {
        // Positions sent before any curve exists are dropped. After that, the curve is rebuilt
        // without restarting the timer.
        if (!hasCreateBezierBefore)
            return;

        targetPos = p;
        CreateBezierImpl(offset);
    }

    public void CreateBezier(Vector3 offset)
    {
        timer = 0;
        CreateBezierImpl(offset);
        transform.localPosition = beginPos;
    }

    protected void CreateBezierImpl(Vector3 offset)
    {
        hasCreateBezierBefore = true;
        this.offset = offset;

	// The parent's scale is set to one while the points are computed, so TransformPoint ignores
	// it, and it is restored at the end; the start point applies the x scale by hand.
	Vector3 pScale = transform.parent.localScale;
	transform.parent.localScale = Vector3.one;

        Vector3 v0 = transform.parent.TransformPoint(beginPos * pScale.x); // convert to relative coord
        Vector3 v3 = targetPos + offset;

        if (bDrawGizmos && targetTransform != null)
        {
            v3 = targetTransform.position + offset;
        }

        // p1 and p2 are scaled by the straight start-to-end distance. With distance 10 and p1 of
        // (0, 0.5, 0), the first control point lies 5 units above beginPos in the parent's space.
        float sd = Vector3.Distance(v0, v3);
        float d = sd;
        Vector3 v1 = transform.parent.TransformPoint(beginPos + p1 * d);
        Vector3 ip2 = transform.parent.InverseTransformPoint(v3);
        Vector3 v2 = transform.parent.TransformPoint(ip2 + p2 * d);
        bezier = new Bezier(v0, v1, v2, v3, speedCurve);

	transform.parent.localScale = pScale;
    }

    void LateUpdate()
    {
        if (reInitialize)
        {
            if (targetTransform != null)
            {
                CreateBezier(offset);
                for (int i = 0; i < MTrails.Length; ++i)
                {
                    mTrails[i].ResetTrail();
                }
            }
            reInitialize = false;
        }

        if (bezier == null)
            return;

        // timer divided by totalTime gives the curve parameter. Once timer reaches totalTime, or
        // at once when totalTime is 0, the object holds the end point. Rotation changes only after
        // a move of more than 0.01 units, which keeps LookRotation away from a near-zero
        // direction.
        if (timer < totalTime && bezier != null)
        {
            Vector3 oldPos = transform.position;
            transform.position = bezier.GetPointAtTime(timer / totalTime);
            if (Vector3.Distance(transform.position, oldPos) > 0.01f)
                transform.rotation = Quaternion.LookRotation(transform.position - oldPos, Vector3.up);
        }
        else
        {
            transform.position = bezier.GetPointAtTime(1f);
        }
        timer += Time.deltaTime;
    }
}
