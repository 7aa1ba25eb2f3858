/*
 * Plays a melee-style hit: the caster turns to face its target and starts its animation and sound
 * at once. After hitDelay, Steps plays a hit effect on the target and an attack effect on the
 * caster. The target's visual radius and fly height are captured in OnInit and used in Steps to
 * offset the hit effect, either at random within the unit's footprint or down by the fly height.
 * playEfx turns an anchor name into an anchor index for every effect this class plays.
 */
using System;
using UnityEngine;

class GatherSimp : SimpleSequenceBase
{
    private SimpSkillStartParam param;

    private int atkEfxQuality = 1;
    private int hitEfxQuality = 1;

    private BGCUCompCache casterCompcache;
    private BGCUCompCache targetCompcache;
    private int casterObjID;
    private int targetObjID;
    private float targetVisualRadius;
    private float targetFlyHeight;
    public GatherSimp(ref SimpSkillStartParam param)
    {
        this.param = param;
    }

    public override void OnInit()
    {
        casterObjID = param.casterObj.GetInstanceID();
        targetObjID = param.targetObj.GetInstanceID();
        casterCompcache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(casterObjID);
        targetCompcache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(targetObjID);
        // Radius and fly height are read once here, so later changes to the target are not seen by
        // Steps.
        targetVisualRadius = targetCompcache.CDataController.visualRadius;
        targetFlyHeight = targetCompcache.CDataController.flyHeight;

        atkEfxQuality = casterCompcache.CDataController.attackEffectLevel;
        hitEfxQuality = casterCompcache.CDataController.hitEffectLevel;

        if (param.skillCDesc.is_influence_by_effect_quality > 0)
        {
            atkEfxQuality = 1;
            hitEfxQuality = 1;
        }

        if (param.casterNetID != param.targetNetID)
        {
            {
                casterCompcache.CDataController.OnUnitSetSkillTarget(param.targetNetID);
                // The caster is rotated by a single frame's deltaTime toward the newly set target.
                casterCompcache.CMovment.UpdateRotation2DAttacking(UnityEngine.Time.deltaTime);
            }
        }

        //播放攻击动画
        {
            if (param.skillCDesc.atkAnim1 != String.Empty)
            {
                LuaObjectUtil.AnimStateCtrlTriggerASTAttack(casterObjID, param.skillCDesc.atkAnim1);
            }
        }

        //播放攻击声音
        SkillTemplateUtil.PlayAtkSound(param.casterObj, param.skillCDesc);

        // hitDelay is used as the delay as is, with no stage timing added.
        SetOneStepDelay(param.skillCDesc.hitDelay);
        // Wait till hit frame is played.
        Begin();
    }

    public override void Steps(int idx)
    {
        // A self-targeted cast returns here, so it plays no hit effect, no attack effect and no
        // hit sound.
        if (targetObjID == param.casterObj.GetInstanceID())
            return;

        //播放命中特效
        if (param.skillCDesc.hitEfx1 != String.Empty)
        {
            int packedAnchorParam = DeathDisplayUtil.PackEfxAnchorAttr(
                param.skillCDesc.hit_efx1_follow_anchor > 0, //特效挂点模式：命中特效
                param.skillCDesc.hit_efx1_inherit_rot > 0, //特效旋转跟随挂点：命中特效
                false, //特效挂接到stage上，不受角色移动影响
                true, //特效受游戏时间缩放影响
                false);

            double offsetX = 0, offsetY = 0, offsetZ = 0;
            // Random.Range(0, 2r) - r gives an offset in [-r, r] on each axis independently, so
            // the spread is a square, not a circle. With r = 0.5, a draw of 0.8 gives 0.3.
            if (param.skillCDesc.ints[0] > 0)
            {
                // 随机攻击位置，在单位内
                float visualr = targetVisualRadius;
                offsetX = UnityEngine.Random.Range(0, 2 * visualr) - visualr;
                offsetZ = UnityEngine.Random.Range(0, 2 * visualr) - visualr;
            }
            if (param.skillCDesc.ints[1] > 0)
            {
                // 单位从空中飞下来
                offsetY = -targetFlyHeight;
            }

            playEfx(targetObjID, hitEfxQuality, Math.Max(param.skillCDesc.hit_efx1_duration, 1),
                param.skillCDesc.hitEfx1, param.skillCDesc.hit_efx1_anchor, packedAnchorParam,
                offsetX, offsetY, offsetZ, true);
        }

        //播放攻击特效
        if (param.skillCDesc.atkEfx1 != String.Empty)
        {
            int packedAnchorParam = DeathDisplayUtil.PackEfxAnchorAttr(
                param.skillCDesc.atk_efx1_follow_anchor > 0,
                param.skillCDesc.atk_efx1_inherit_rot > 0,
                false,
                true,
                false);
            // The attack effect takes its anchor name from strings[0] and has no offset, and it is
            // flagged as not a hit.
            playEfx(casterObjID, atkEfxQuality, Math.Max(param.skillCDesc.atk_efx1_duration, 1),
                param.skillCDesc.atkEfx1, param.skillCDesc.strings[0], packedAnchorParam, 0, 0, 0, false);
        }

        //播放攻击命中声音
        SkillTemplateUtil.PlayAtkHitSound(param.casterObj, param.skillCDesc);
    }

    public override void Destroy()
    {
        base.Destroy();
    }

    /// <summary>
    /// An empty or null anchor name becomes "root", and a name missing from unitAnchors leaves
    /// anchor index 0. -1 is passed where CurveShootAttackSimp passes a target object ID.
    /// </summary>
    private void playEfx(int objID, int quality, double duration, string efx, string anchor, int packedAnchorParam, double offsetX, double offsetY, double offsetZ, bool isHit)
    {
        string anchorName = anchor;

        if (anchorName == null || anchorName.Length == 0) anchorName = "root";
        int anchorIdx = 0;
        DeathDisplayUtil.unitAnchors.TryGetValue(anchorName, out anchorIdx);

        LuaObjectUtil.GObjEfxPlay(objID, efx, anchorIdx, quality, offsetX, offsetY, offsetZ, duration, packedAnchorParam, -1, isHit);
    }
}
