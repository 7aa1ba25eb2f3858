/*
 * Applies one set of fade settings to every renderer in a hierarchy. Awake walks this object and
 * all of its descendants. On each object with a Renderer it picks up an existing FadeInComponent
 * or ColorFadeInComponent, or adds a FadeInComponent if neither exists. It then copies its own
 * delay, duration, curve, alpha and rim values into each one. Run starts every collected fade at
 * the same time.
 */
using System.Collections.Generic;
using UnityEngine;

public class FadeInAllComponent : MonoBehaviour
{
    public float mDelayTime = 0.0f;
    public float mDurationTime = 1.0f;
    public float mStartAlpha = 0.0f;
    public float mTargetRimLightInten = 0.0f;
    public AnimationCurve speedCurve = AnimationCurve.Linear(0, 0, 1, 1);

    public float mTargetAlpha = 1.0f;
    public float mStartRimLightInten = 1.0f;

    private List<FadeInComAbstract> fades = new List<FadeInComAbstract>();
    public List<GameObject> territoryList = new List<GameObject>();

    void Awake()
    {
        AddFadeComponent(transform);

        for (int i = 0; i < fades.Count; i++)
        {
            // Entries whose component has been destroyed since collection compare equal to null
            // and are skipped.
            if (fades[i] == null)
            {
                continue;
            }
            fades[i].mDelayTime = mDelayTime;
            fades[i].mDurationTime = mDurationTime;
            fades[i].speedCurve = speedCurve;
            fades[i].mStartAlpha = mStartAlpha;
            fades[i].mTargetAlpha = mTargetAlpha;
            fades[i].mStartRimLightInten = mStartRimLightInten;
            fades[i].mTargetRimLightInten = mTargetRimLightInten;
        }
    }

    void Start()
    {
    }

    private void AddFadeComponent(Transform root)
    {
        if (root.GetComponent<Renderer>() != null)
        {
            // If an object carries both kinds of fade component, FadeInComponent is the one used.
            FadeInComAbstract fade = root.gameObject.GetComponent<FadeInComponent>();

            if (fade == null)
            {
                fade = root.gameObject.GetComponent<ColorFadeInComponent>();
                if (fade != null)
                {
                    Debug.Log(fade.gameObject.name);
                }
            }

            if (fade == null)
            {
                fade = root.gameObject.AddComponent<FadeInComponent>();
            }

            if (fade != null)
            {
                fades.Add(fade);
            }
        }

        // Children are visited even when the parent itself has no renderer.
        for (int i = 0; i < root.childCount; i++)
        {
            AddFadeComponent(root.GetChild(i));
        }
    }

    public void Run()
    {
        for (int i = 0; i < fades.Count; i++)
        {
            if (fades[i] == null)
            {
                continue;
            }

            // Each entry is started through EnableMaterial on whichever concrete fade type it is.
            var color = fades[i] as ColorFadeInComponent;
            var fadeIn = fades[i] as FadeInComponent;
            if (color != null)
            {
                color.EnableMaterial();
            }

            if (fadeIn != null)
            {
                fadeIn.EnableMaterial();
            }
        }
    }
}
