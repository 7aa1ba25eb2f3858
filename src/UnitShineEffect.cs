/*
 * Makes the unit this object sits under glow in a timed pulse. Until it finds the unit's component
 * cache, each frame it walks up to the ancestor named "root" and looks up the cache by the
 * instance ID of root's parent. After that, it advances a timer, samples the alpha curve over one
 * period and sends the tinted color to the cache's color control. When a non-looping pulse ends,
 * or the object is disabled, the color is reverted, the cache is dropped and the effect stays idle
 * until re-enabled.
 */
using UnityEngine;

/// <summary>
/// 单位发光特效
/// </summary>
public class UnitShineEffect : GSEMonoBehaviour {
    public AnimationCurve alphaCurve;
    public float shinePeriod;
    public Color shineColor;
    private Transform oldParent;
    private Color[] originColors;
    private float shinedTime;
    public bool loop;
    private BGCUCompCache compCache;

    private Color defaultColor = new Color(0, 0, 0, 0);

    public Transform RootParent {
        get {
            Transform root = oldParent;
            root = this.transform.parent;
            // Stops at the first ancestor named "root" or at the top of the hierarchy.
            while (root.parent != null && root.name != "root") {
                root = root.parent;
            }

            if (oldParent != null && oldParent != root) {
                RevertColors();
                oldParent = root;
            }

            // Without a "root" ancestor, this component destroys itself and yields null.
            if (root.name != "root") {
                Destroy(this);
                return null;
            }
            return root.parent;
        }
    }
    void GetCache() {
        if (this.transform.parent != null) {
            if (RootParent == null) {
                return;
            }
            int instanceId = RootParent.gameObject.GetInstanceID();
            compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(instanceId);
            if (compCache != null) {
                compCache.CSpeColorCtrl.SetSpeColorOfID(3, 999f, defaultColor, true);
            }
        }
    }

    private bool isUsed = false;

    void OnEnable() {
        isUsed = false;
    }

    void Update() {
        if (isUsed) {
            return;
        }

        if (compCache == null) {
            GetCache();
        } else {
            shinedTime += Time.deltaTime;
            // Holds the world rotation fixed whatever the parent does.
            this.transform.rotation = Quaternion.identity;

            if (shinedTime > shinePeriod || shinePeriod <= 0) {
                if (loop) {
                    shinedTime = 0;
                }
                else
                {
                    RevertColors();
                    return;
                }
            }

            // Example: a period of 2 with 0.5 seconds elapsed gives t = 0.25 on the curve.
            float t = shinePeriod > 0 ? shinedTime / shinePeriod : 0f;
            float alpha = alphaCurve.Evaluate(t);
            shineColor.a = alpha;
            compCache.CSpeColorCtrl.SetSpeColorOfID(3, 999f, shineColor, true);
        }
    }

    void RevertColors() {
        if (compCache != null && compCache.CSpeColorCtrl!=null ) {
            compCache.CSpeColorCtrl.RevertSpeColor();
            compCache = null;
            isUsed = true;
        }
    }

    void OnDisable() {
        shinedTime = 0;
        RevertColors();
    }
}
