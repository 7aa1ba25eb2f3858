/*
 * Tints a unit's mesh through the rim-light material keyword and the _SpecColor property, using
 * four timed color slots. SetSpeColorOfID fills a slot and applies its color at once. OnUpdate
 * counts slot timers down, re-applies a still-active slot's color when another slot expires, and
 * reverts when no slot is active while the tint is on. RevertSpeColor turns the keyword off,
 * restores the original color and clears all slots.
 */
using UnityEngine;
using System.Collections.Generic;

public class BGCUSpeColorCtrl : BGCUCompElement
{
    private BGCUDataController dataCtrl; 

    public class SpeColorInfo
    {
		public bool isUsing = false;                              
		/// <summary>
		/// Seconds left; -100 marks an idle slot, and only positive values are counted down.
		/// </summary>
		public float resetTime = -100f;                       
		public Color setColor = new Color(0, 0, 0, 0);     
    }

    /// <summary>
    /// Color written back on revert; Init sets it to transparent black.
    /// </summary>
    private Color originColor;
    private bool isOpenSpe = false;
    private List<SpeColorInfo> addSpeColor = new List<SpeColorInfo>();

    public BGCUSpeColorCtrl(BGCUCompCache compCache) : base(compCache)
    {
        Init();
    }

    public override void OnDestroy()
    {
        RevertSpeColor();
    }

    private void Init()
    {
        this.dataCtrl = compCache.CDataController;

        this.addSpeColor.Clear();
        for (int i = 0; i < 4; i++)
        {
            this.addSpeColor.Add(new SpeColorInfo());
        }
        if (this.dataCtrl != null)
        {
            this.originColor  = new Color(0, 0, 0, 0);
        }
    }


    public override void OnUpdate()
    {
        float deltaTime = Time.deltaTime;

        bool hasActiveSpe = false;
        bool hasExpiredSpe = false;
        int activeSpeID = -1;
        int countSpeColor = 0;
        for (int i = 0; i < this.addSpeColor.Count; i++)
        {
            countSpeColor = i;
            SpeColorInfo speColorInfo = this.addSpeColor[i];

            // A slot counts as active only while its timer is still positive and isUsing is set; a
            // slot whose timer crosses zero this frame is cleared and marked expired.
            if (speColorInfo.resetTime > 0f)
            {
                speColorInfo.resetTime -= deltaTime;

                if (speColorInfo.resetTime < 0f)
                {
                    speColorInfo.resetTime = -100f;
                    speColorInfo.isUsing = false;
                    hasExpiredSpe = true;
                }

                if (speColorInfo.isUsing)
                {
                    hasActiveSpe = true;
                    // With several active slots, the highest index wins, because later iterations
                    // overwrite activeSpeID.
                    activeSpeID = i;
                    continue;
                }
            }
        }

        // Example: with slots 0 and 2 active and slot 1 expiring, slot 2's color is written again
        // with its remaining time.
        if (hasExpiredSpe && hasActiveSpe)
        {
            SpeColorInfo activeInfo = this.addSpeColor[activeSpeID];
            this.SetSpeColorOfID(activeSpeID, activeInfo.resetTime, activeInfo.setColor, true);
        }

        // countSpeColor holds the last loop index, 3 with four slots, so this reverts once every
        // slot is idle and a tint is still applied.
        if (!hasActiveSpe && countSpeColor == (this.addSpeColor.Count - 1) && isOpenSpe)
        {
            RevertSpeColor();
        }
    }  

    public void SetSpeColorOfID(int speColorID, float restTime, Color setColor, bool isUsing)
    {
        if(speColorID < 0 || speColorID >= this.addSpeColor.Count)
        {
            return;
        }
        this.addSpeColor[speColorID].resetTime = restTime;
        this.addSpeColor[speColorID].isUsing = isUsing;
        this.addSpeColor[speColorID].setColor = setColor;
        if(this.dataCtrl != null)
        {
            // A null dataCtrl leaves the slot stored but applies nothing, and isOpenSpe keeps its
            // value.
            this.dataCtrl.EnableMaterialKeyword("GSE_RIM_LIGHT");

            this.dataCtrl.MeshRenderer.material.SetColor("_SpecColor", setColor);
            isOpenSpe = true;
        }
    }

    public void RevertSpeColor()
    {
        isOpenSpe = false;

        if (this.dataCtrl != null)
        {
            this.dataCtrl.DisableMaterialKeyword("GSE_RIM_LIGHT");

            if (this.dataCtrl.MeshRenderer != null)
            {
                this.dataCtrl.MeshRenderer.material.SetColor("_SpecColor", this.originColor);
            }

            this.compCache = null;

            for(int i =0; i < this.addSpeColor.Count;i++)
            {
                this.addSpeColor[i].resetTime = -100f;
                this.addSpeColor[i].setColor = this.originColor;
                this.addSpeColor[i].isUsing = false;
            }
        }
    }
}
