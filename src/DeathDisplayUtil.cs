/*
 * Static helpers shared by the death displays: a factory from display type names to subclasses, a
 * table from anchor names to indexes, a bit packer for effect anchor options, a
 * damage-to-death-reason mapping, and a throttle that limits effects with a priority above 1. It
 * also provides immediate versions of the hide, fade, effect and animation steps, which
 * DDFadeOutSimp calls directly instead of queueing events. ShouldPlay keeps one counter shared by
 * every caller.
 */
using System.Collections.Generic;

using UnityEngine;

public class DeathDisplayUtil
{
    /// <summary>
    /// Values run HIGH = 1, MEDIUM = 2, LOW = 3, FASTEST = 4, MAX = 5; displays compare quality
    /// against FASTEST to skip effects.
    /// </summary>
    public enum U1GraphicQualityLevel
    {
        HIGH = 1,
        MEDIUM,
        LOW,
        FASTEST,
        MAX,
    };

    /// <summary>
    /// C# runs the unitAnchors field initializer before this body, so the dictionary exists when
    /// the names are added; the default spine anchor maps to 2.
    /// </summary>
    static DeathDisplayUtil()
    {
        DeathDisplayUtil.unitAnchors.Add("root", 0);
        DeathDisplayUtil.unitAnchors.Add("head01", 1);
        DeathDisplayUtil.unitAnchors.Add("Bip01 Spine1", 2);
        DeathDisplayUtil.unitAnchors.Add("chest01", 3);
        DeathDisplayUtil.unitAnchors.Add("weapon_01", 4);
        DeathDisplayUtil.unitAnchors.Add("weapon_02", 5);
        DeathDisplayUtil.unitAnchors.Add("weapon_03", 6);
        DeathDisplayUtil.unitAnchors.Add("weapon_04", 7);
        DeathDisplayUtil.unitAnchors.Add("weapon_05", 8);
        DeathDisplayUtil.unitAnchors.Add("weapon_06", 9);
        DeathDisplayUtil.unitAnchors.Add("weapon_07", 10);
        DeathDisplayUtil.unitAnchors.Add("weapon_08", 11);
        DeathDisplayUtil.unitAnchors.Add("weapon_09", 12);
        DeathDisplayUtil.unitAnchors.Add("weapon_10", 13);
        DeathDisplayUtil.unitAnchors.Add("weapon_11", 14);
    }

    /// <summary>
    /// A name that is not in the table leaves TryGetValue's out value at 0, so an unknown anchor
    /// resolves to index 0.
    /// </summary>
    public static Dictionary<string, int> unitAnchors = new Dictionary<string, int>();

    /// <summary>
    /// Bits are follow 1, rotation 2, scale 4, dead 8 and look-at 16; for example, follow plus
    /// scale gives 5, and all five flags give 31.
    /// </summary>
    public static int PackEfxAnchorAttr(bool follow, bool rotation, bool scale, bool dead, bool lookatTarget = false)
    {
        int ret = 0;

        if (follow)
        {
            ret += 0x1;
        }

        if (rotation)
        {
            ret += 0x2;
        }

        if (scale)
        {
            ret += 0x4;
        }

        if (dead)
        {
            ret += 0x8;
        }

        if (lookatTarget)
        {
            ret += 0x10;
        }

        return ret;
    }

    /// <summary>
    /// Exact codes are checked first, then hundreds bands; for example, 6 gives 4, 450 gives 6, 250
    /// gives 2, 150 gives 1, and any value below 100 that is not listed gives 0. Integer division
    /// makes -150 give 0 as well.
    /// </summary>
    public static int DmgReason2DeathReason(int dmgReason)
    {
        int deathReason = 0;
        if (dmgReason == 6)
        {
            deathReason = 4;
        }
        else if (dmgReason == 9)
        {
            deathReason = 7;
        }
        else if (dmgReason == 10)
        {
            deathReason = 6;
        }
        else if (dmgReason == 5)
        {
            deathReason = 3;
        }
        else if (dmgReason == 11)
        {
            deathReason = 9;
        }
        else if (dmgReason == 12)
        {
            deathReason = 10;
        }
        else if (dmgReason / 100 >= 4)
        {
            deathReason = 6;
        }
        else if (dmgReason / 100 >= 3)
        {
            deathReason = 5;
        }
        else if (dmgReason / 100 >= 2)
        {
            deathReason = 2;
        }
        else if (dmgReason / 100 >= 1)
        {
            deathReason = 1;
        }
        return deathReason;
    }

    /// <summary>
    /// ShouldPlay grants an effect only when the accumulated counter exceeds this threshold.
    /// </summary>
    public const int efxPlayChanceCtrl = 30;

    /// <summary>
    /// This counter is shared across every ShouldPlay call and carries any remainder over to the
    /// next call.
    /// </summary>
    public static int efxPlayCur = 0;
    /*
    * 机型过滤效果
    * 
    * 优先级尽量不要超过1，现有机型过滤的效果光怪陆离，道具车祸现场
    */
    static public bool ShouldPlay(int quality)
    {
        // On the "win" platform, effects always play and the counter is left unchanged.
        if (LuaUtil.GetPlatform() == "win")
        {
            return true;
        }
        // 机型性能基础数，数值越大越容易触发
        int attBase = 0;
        if (quality == (int)DeathDisplayUtil.U1GraphicQualityLevel.HIGH)
        {
            attBase = 10;
        }
        else if (quality == (int)DeathDisplayUtil.U1GraphicQualityLevel.MEDIUM)
        {
            attBase = 5;
        }
        else if (quality == (int)DeathDisplayUtil.U1GraphicQualityLevel.LOW)
        {
            attBase = 3;
        }
        else if (quality == (int)DeathDisplayUtil.U1GraphicQualityLevel.FASTEST)
        {
            attBase = 2;
        }
        // Each call adds the current FPS plus the quality base, and a quality outside the four
        // levels adds 0. For example, at 10 FPS on LOW, each call adds 13, so the counter runs 13,
        // 26, then 39 (true, leaving 9), then 22 and 35 (true, leaving 5), which grants roughly
        // one call in three. At 20 FPS on HIGH, the first call reaches exactly 30 and is refused,
        // and every later call is granted.
        efxPlayCur += (int)FPSPrinter.GetGlobalFPS() + attBase;
        if (efxPlayCur > efxPlayChanceCtrl)
        {
            efxPlayCur -= efxPlayChanceCtrl;
            return true;
        }
        return false;
    }

    /// <summary>
    /// The names are matched exactly and case-sensitively, and an unknown name returns null, so
    /// callers must check the result.
    /// </summary>
    static public DeathDisplayBase GetDeathDisplay(string type)
    {
        if (type == "FadeOut")
        {
            return new DDFadeOut();
        }
        else if (type == "Bomb")
        {
            return new DDBomb();
        }
        else if (type == "Ragdoll")
        {
            return new DDRagdoll();
        }
        else if (type == "BurnDown")
        {
            return new DDBurnDown();
        }
        else if (type == "BreakStone")
        {
            return new DDBreakStone();
        }
        else if (type == "Suicide")
        {
            return new DDSuicide();
        }
        else if (type == "Devour")
        {
            return new DDDevour();
        }
        else if (type == "Disappear")
        {
            return new DDDisappear();
        }
        else if (type == "Morph")
        {
            return new DDMorph();
        }
        return null;
    }

    /**
     * 停用object
     */
    static public void DoDeactivateUnitEvent(UnityEngine.GameObject go)
    {
        // This is the same lookup and hide as DeactivateUnitEvent, run at once instead of queued.
        if (go != null)
        {
            BGCUCompCache cache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(go.GetInstanceID());
            if (cache != null && cache.CEffectController != null)
            {
                cache.CEffectController.HideRenderer();
            }
        }
    }

    /// <summary>
    /// This is the immediate counterpart of FadeOutEffectEvent; a null object, cache or controller
    /// does nothing.
    /// </summary>
    static public void DoFadeOutEffectEvent(UnityEngine.GameObject go, float duration)
    {
        // object maybe destroy already, use instID.
        if (go == null)
        {
            return;
        }
        BGCUCompCache cache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(go.GetInstanceID());
        if (cache != null)
        {
            BGCUEffectController ctrl = cache.CEffectController;
            if (ctrl == null)
            {
                return;
            }
            ctrl.OnBodyEffectStart((int)EBodyEfxType.EBFT_FadeOut, duration, string.Empty, 0.0f, false, 0.0f, string.Empty, string.Empty, null);
        }
    }

    /// <summary>
    /// This applies the same gating as the PlayEfxEvent constructor but plays at once. ShouldPlay
    /// is consulted only for a displayPriority above 1, and it then still advances the shared
    /// counter even when the path is empty or quality is FASTEST.
    /// </summary>
    static public void DoPlayEfxEvent(int gameObjID, string efxPath, string anchorName, UnityEngine.Vector3 offset, bool followAnchor, bool scaleByAnchor, float duration, bool rotationByAnchor, bool disableWhenDead, int quality, int targetInstID, int displayPriority)
    {
        bool disableFunc = false;
        if (efxPath == string.Empty)
        {
            disableFunc = true;
        }
        if (quality == (int)DeathDisplayUtil.U1GraphicQualityLevel.FASTEST)
        {
            disableFunc = true;
        }
        if (displayPriority > 1 && !DeathDisplayUtil.ShouldPlay(quality))
        {
            disableFunc = true;
        }
        if (!disableFunc)
        {
            int anchor = 0;
            unitAnchors.TryGetValue(anchorName, out anchor);
            LuaObjectUtil.GObjEfxPlay(gameObjID, efxPath, anchor, quality, offset.x, offset.y, offset.z, duration, DeathDisplayUtil.PackEfxAnchorAttr(followAnchor, rotationByAnchor, scaleByAnchor, disableWhenDead, false), targetInstID, false);
        }
    }

    /// <summary>
    /// Unlike DeathDisplayBase.PlayAnim, this only fires the trigger and queues no wait or hide.
    /// </summary>
    static public void PlayAnim(int u3dObjID, string anim_name, float duration)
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
    }
}
