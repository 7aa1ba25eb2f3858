/*
 * Computes a unit's uniform scale as its base scale times the product of 22 per-slot multipliers.
 * SetScaleInfo either sets a slot at once or gives it a speed and a timer. OnThreadUpdate steps
 * the timed slots toward their end values and stores the product in targetScale, which
 * OnLateUpdate then writes to the transform. SetScaleOfID and ResetScale apply the scale to the
 * transform immediately.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class BGCUScaleCtrl : BGCUCompElement
{

    private BGCUDataController dataCtrl;

    /// <summary>
    /// One multiplier slot: cur is its present factor, endScale its target, scaleSpeed the change
    /// per second and scaleTimer the seconds left.
    /// </summary>
    public class ScaleInfo
    {
        public float scaleTimer  = 0f;
        public float scaleSpeed = 0f;
        public float cur = 1f;
        public float endScale = 1f;
    }

    List<ScaleInfo> addScale =new List<ScaleInfo>();
    float originalScale = 1f;
    float targetScale = 1f;

    public BGCUScaleCtrl(BGCUCompCache compCache) : base(compCache)
    {
        Init(); 
    }

    public override void OnDestroy() {
        compCache = null;
    }

    private void Init()
    {
        dataCtrl = compCache.CDataController;

        this.addScale.Clear();
        // Creates 22 slots, each at factor 1, so the product starts at 1 and valid ids run from 0
        // to 21.
        for (int i = 0; i < 22; i++)
        {
            this.addScale.Add(new ScaleInfo());
        }

        // Without a unit description the base scale stays 1.
        var unitCDesc = dataCtrl.unitCDesc;
        if (unitCDesc != null)
        {
            this.originalScale = unitCDesc.scale;
            this.targetScale = this.originalScale;
        }

        SetScale(this.targetScale, this.targetScale, this.targetScale);
    }

    public override void OnDisable()
    {
        ResetScale();
    }
    
    public void OnThreadUpdate(float delta)
    {

        int count = addScale.Count;
        float scale = 1f;

        for (int i = 0; i < count; i++)
        {
            ScaleInfo info = addScale[i];

            if (info.scaleTimer > 0f)
            {
                info.scaleTimer -= delta;

                float curScale = this.GetScaleOfID(i);
                curScale += info.scaleSpeed * delta;
                // The step is clamped to endScale in the direction of travel, so a slot never
                // overshoots. Example: cur 1.0, speed 0.5 and delta 0.5 give 1.25, which is
                // clamped to 1.2 when endScale is 1.2.
                if(info.scaleSpeed < 0)
                {
                    if (curScale < info.endScale)
                    {
                        curScale = info.endScale;
                    }
                }
                else
                {
                    if (curScale > info.endScale)
                    {
                        curScale = info.endScale;
                    }
                }

                addScale[i].cur = curScale;
 
            }

            // Every slot, timed or not, multiplies its current factor into the product.
            scale *= addScale[i].cur;

        }

        // targetScale is only stored here; the transform changes on the next OnLateUpdate.
        this.targetScale = this.originalScale * scale;
    }

    public void OnLateUpdate()
    {
        this.SetScale(targetScale, targetScale, targetScale);
    }

    public void SetScaleInfo(int id, float scalePercent, float scaleTime)
    {
        if(id < 0 || id >= this.addScale.Count)
        {
            return;
        }


        ScaleInfo info = addScale[id];

        // scalePercent is in units of 1/10000, so 5000 gives factor 1.5 and -2000 gives 0.8. Times
        // under 0.1 s apply instantly and stop any running change on this slot.
        if (scaleTime < 0.1f)
        {
            SetScaleOfID(id, 1f + scalePercent / 10000f);
            info.scaleSpeed = 0;
            info.scaleTimer = 0;
            info.endScale = 1f;
        }
        else
        {
            info.scaleTimer = scaleTime;


            float curScale = GetScaleOfID(id);

            info.endScale = 1f + scalePercent / 10000f;

            // The speed is chosen so the slot reaches endScale as scaleTime runs out; for example,
            // going from 1.0 to 1.5 over 2 s gives 0.25 per second.
            info.scaleSpeed = (info.endScale - curScale) / scaleTime;
        }
        
    }


    public void SetScaleOfID(int id, float s)
    {
        if (id < 0 || id >= this.addScale.Count)
        {
            return;
        }
        this.addScale[id].cur = s;

        float scale = 1f;

        for (int i = 0; i < this.addScale.Count; i++)
        {
            scale *= this.addScale[i].cur;
        }


        float finalScale = this.originalScale * scale;
        this.SetScale(finalScale, finalScale, finalScale);
    }


    private float GetScaleOfID(int id)
    {
        if (id < 0 || id >= this.addScale.Count)
        {
            return 1f;
        }

        return this.addScale[id].cur;
    }

    private void ResetScale()
    {
        for (int i = 0; i < this.addScale.Count; i++)
        {
            this.addScale[i].cur = 1f;
        }
        this.SetScale(this.originalScale, this.originalScale, this.originalScale);
    }

    private void SetScale(float x, float y, float z)
    {
        Vector3 scale = new Vector3(x, y, z);

        // The transform is written only when the new scale differs by more than a tiny squared
        // distance.
        if((scale - transform.localScale).sqrMagnitude > 0.00001f)
        {
            transform.localScale = scale;
        }
    }
}
