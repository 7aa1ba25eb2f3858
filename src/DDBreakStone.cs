/*
 * Builds a death sequence that hides the unit's renderers first, then plays the first effect,
 * waits the delay and plays the second effect. The sequence is built and started in Init and
 * advanced by DeathDisplayBase.OnUpdate, and no animation is played even when anim_name is set.
 */
using System;

class DDBreakStone : DeathDisplayBase
{
    public DDBreakStone() { }

    public override void Init()
    {
        base.Init();

        // With no description, defaults apply: a 2 s delay and no effects, so the sequence reduces
        // to the hide and a 2 s wait.
        CSCUnitEffectCDesc desc = config.desc;
        if (desc == null)
        {
            desc = new CSCUnitEffectCDesc();
            desc.uefx_delay = 2f;
            desc.uefx_duration = 1f;
            desc.efx1 = string.Empty;
            desc.efx2 = string.Empty;
            desc.anim_name = string.Empty;
        }
        int uid = config.u3dObj.GetInstanceID();
        int q = config.unitEffectQualityLevel;
        float aCoolDownTime = desc.uefx_delay;
        float dur = desc.uefx_duration;
        int pri = config.displayPriority;

        efxEvent = new SequenceEvent();
        SequenceEvent sqEvent = efxEvent as SequenceEvent;
        // The hide comes before either effect here, whereas Bomb hides only after its delay.
        sqEvent.AddEvent(new DeactivateUnitEvent(config.u3dObj));
        // An effect is skipped when its path is empty or quality is FASTEST, and its duration is
        // raised to at least 1 s; a configured 0.2 becomes 1.
        if (desc.efx1 != string.Empty &&
            q != (int)DeathDisplayUtil.U1GraphicQualityLevel.FASTEST)
        {
            bool followAnchor = desc.efx1_follow_anchor == 1;
            string anchor = desc.efx1_anchor;
            if (anchor == string.Empty)
                anchor = "Bip01 Spine1";
            UnityEngine.Vector3 offset = new UnityEngine.Vector3();
            sqEvent.AddEvent(new PlayEfxEvent(uid, desc.efx1, anchor
                , offset, followAnchor, true, Math.Max(desc.efx1_duration, 1.0f),
                desc.efx1_inherit_rot == 1, false, q, -1, pri));
        }
        // This delay separates the two effects; with defaults it is 2 s.
        sqEvent.AddEvent(new TimerEvent(aCoolDownTime));
        if (desc.efx2 != string.Empty &&
            q != (int)DeathDisplayUtil.U1GraphicQualityLevel.FASTEST)
        {
            bool followAnchor = desc.efx2_follow_anchor == 1;
            string anchor = desc.efx2_anchor;
            if (anchor == string.Empty)
                anchor = "Bip01 Spine1";
            UnityEngine.Vector3 offset = new UnityEngine.Vector3();
            sqEvent.AddEvent(new PlayEfxEvent(uid, desc.efx2, anchor,
                offset, followAnchor, true, Math.Max(desc.efx2_duration, 1.0f),
                desc.efx2_inherit_rot == 1, false, q, -1, pri));
        }
        // An update with zero elapsed time follows Begin inside Init, instead of waiting for the
        // first OnUpdate.
        efxEvent.Begin();
        efxEvent.OnUpdate(0);
    }
}
