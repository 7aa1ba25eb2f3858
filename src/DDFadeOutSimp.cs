/*
 * Runs the fade-out death as a two-phase simple sequence instead of a queue of event objects.
 * OnInit plays the first effect and the animation at once through DeathDisplayUtil, then passes
 * the delay to the base through SetOneStepDelay. Steps plays the second effect and either hides
 * the unit immediately or fades it out over uefx_duration. config must be assigned before Begin,
 * as DDFadeOut does.
 */
using System;

class DDFadeOutSimp : SimpleSequenceBase
{
    public DeathDisplayBase.Config config;

    /// <summary>
    /// A single default description is shared by every instance; it is created lazily in OnInit and
    /// reused by Steps.
    /// </summary>
    static CSCUnitEffectCDesc sDefaultUnitEffectCDesc;

    public DDFadeOutSimp() { }

    override public void OnInit()
    {
        CSCUnitEffectCDesc desc = config.desc;
        if (desc == null)
        {
            // The default is built only on first need: a 2 s delay, a 1 s fade and no effects or
            // animation.
            if (DDFadeOutSimp.sDefaultUnitEffectCDesc == null)
            {
                DDFadeOutSimp.sDefaultUnitEffectCDesc = new CSCUnitEffectCDesc();
                DDFadeOutSimp.sDefaultUnitEffectCDesc.uefx_delay = 2.0f;
                DDFadeOutSimp.sDefaultUnitEffectCDesc.uefx_duration = 1.0f;
                DDFadeOutSimp.sDefaultUnitEffectCDesc.efx1 = string.Empty;
                DDFadeOutSimp.sDefaultUnitEffectCDesc.efx2 = string.Empty;
                DDFadeOutSimp.sDefaultUnitEffectCDesc.anim_name = string.Empty;
            }
            desc = DDFadeOutSimp.sDefaultUnitEffectCDesc;
        }
        int uid = config.u3dObj.GetInstanceID();
        int q = config.unitEffectQualityLevel;
        float aCoolDownTime = desc.uefx_delay;
        float dur = desc.uefx_duration;
        int pri = config.displayPriority;
        // The effect is skipped when its path is empty or quality is FASTEST, and the helper also
        // gates it on displayPriority.
        if (desc.efx1 != string.Empty &&
           q != (int)DeathDisplayUtil.U1GraphicQualityLevel.FASTEST)
        {
            bool followAnchor = desc.efx1_follow_anchor == 1;
            string anchor = desc.efx1_anchor;
            if (anchor == string.Empty)
                anchor = "Bip01 Spine1";
            UnityEngine.Vector3 offset = new UnityEngine.Vector3();
            DeathDisplayUtil.DoPlayEfxEvent(uid, desc.efx1, anchor, offset, followAnchor, true, Math.Max(desc.efx1_duration, 1.0f),
                desc.efx1_inherit_rot == 1, false, q, -1, pri);
        }
        if (desc.anim_name != string.Empty)
        {
            DeathDisplayUtil.PlayAnim(uid, desc.anim_name, dur);
        }
        // With defaults this is 2 s; the rest of the work is in Steps.
        SetOneStepDelay(aCoolDownTime);
    }

    override public void Steps( int idx)
    {
        CSCUnitEffectCDesc desc = config.desc;
        // The description is read again here; when it is null, this uses the shared default that
        // OnInit created.
        if (desc == null)
            desc = DDFadeOutSimp.sDefaultUnitEffectCDesc;
        int uid = config.u3dObj.GetInstanceID();
        int q = config.unitEffectQualityLevel;
        float aCoolDownTime = desc.uefx_delay;
        float dur = desc.uefx_duration;
        int pri = config.displayPriority;
        // The second effect's duration is raised to at least 1 s; a configured 0.3 becomes 1.
        if (desc.efx2 != string.Empty &&
            q != (int)DeathDisplayUtil.U1GraphicQualityLevel.FASTEST)
        {
            bool followAnchor = desc.efx2_follow_anchor == 1;
            string anchor = desc.efx2_anchor;
            if (anchor == string.Empty)
                anchor = "Bip01 Spine1";
            UnityEngine.Vector3 offset = new UnityEngine.Vector3();
            DeathDisplayUtil.DoPlayEfxEvent(uid, desc.efx2, anchor, offset, followAnchor, true, Math.Max(desc.efx2_duration, 1f), desc.efx2_inherit_rot == 1, false, q, -1, pri);
        }
        // A duration of zero or less hides the unit at once; otherwise it fades out over the
        // duration, for example 1 s with defaults.
        if ( dur <= 0)
            DeathDisplayUtil.DoDeactivateUnitEvent(config.u3dObj);
        else
            DeathDisplayUtil.DoFadeOutEffectEvent(config.u3dObj, dur);
    }
}
