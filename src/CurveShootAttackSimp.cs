/*
 * Plays a ranged attack whose bullet effect flies from the caster's mid-body to the target's
 * mid-body, or to a point on the ground given by the server when the caster targets itself. OnInit
 * reads the caster's effect-quality levels and both positions, turns the caster to its target, and
 * starts the attack animation, attack effect and attack sound at once. It then sets a single step
 * delay from the skill's stage timings and calls Begin. Steps fires the bullet from the positions
 * saved in OnInit and plays the hit sound.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

class CurveShootAttackSimp : SimpleSequenceBase
{
    private SimpSkillStartParam param;
    private Vector3 startPos = new Vector3();
    private Vector3 targetPos = new Vector3();
    private int atkEfxQuality = 1;
    private int hitEfxQuality = 1;
    private int bulletEfxQuality = 1;

    private BGCUCompCache casterCompcache;
    private BGCUCompCache targetCompcache;

    private int casterObjID;
    private int targetObjID;

    public CurveShootAttackSimp(ref SimpSkillStartParam param)
    {
        this.param = param;
    }

    public override void OnInit()
    {
        casterObjID = param.casterObj.GetInstanceID();
        targetObjID = param.targetObj.GetInstanceID();

        casterCompcache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(casterObjID);
        targetCompcache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(targetObjID);

        //这里没有取Render.pos，应该没有问题
        startPos = casterCompcache.CDataController.GetVisiualPosition();
        // Start and target heights are raised by half of each unit's visual height, so for a
        // visualHeight of 1.8 the bullet leaves 0.9 above the caster's visual position.
        startPos.y += casterCompcache.CDataController.visualHeight / 2f;
        targetPos = targetCompcache.CDataController.GetVisiualPosition();
        targetPos.y += targetCompcache.CDataController.visualHeight / 2f;

        atkEfxQuality = casterCompcache.CDataController.attackEffectLevel;
        hitEfxQuality = casterCompcache.CDataController.hitEffectLevel;
        bulletEfxQuality = casterCompcache.CDataController.bulletEffectLevel;

        // 这里改变了targetPos，原因是本系统特别的特效放置逻辑，方向相关的偏移放在哪个物体上，那么该物体就会随方向偏移
        // 比如：在命中特效上做偏移，但是实际命中特效是在目标位置，于是就会产生不期待的偏移。
        if (casterObjID == targetObjID)
        {
            // For a self-cast, the server's 2D target point maps x to x and y to z, and the height
            // is set to half the visual height rather than added to it: targetPosSvr (3, 7) with
            // visualHeight 2 gives (3, 1, 7).
            targetPos.x = (float)param.targetPosSvr.x;
            targetPos.z = (float)param.targetPosSvr.y;
            targetPos.y = targetCompcache.CDataController.visualHeight / 2f;
        }
        else
        {
            targetPos = targetCompcache.CDataController.GetVisiualPosition();
            targetPos.y += targetCompcache.CDataController.visualHeight / 2f;
        }

        // A positive flag here forces all three quality levels to 1, whatever levels the caster
        // has.
        if (param.skillCDesc.is_influence_by_effect_quality > 0)
        {
            atkEfxQuality = 1;
            hitEfxQuality = 1;
            bulletEfxQuality = 1;
        }

        // The skill target is only set when caster and target network IDs differ, so a self-cast
        // leaves it unchanged.
        if (param.casterNetID != param.targetNetID)
        {
            casterCompcache.CDataController.OnUnitSetSkillTarget(param.targetNetID);
        }

        //播放攻击动画
        {
            if (param.skillCDesc.atkAnim1 != String.Empty)
            {
                LuaObjectUtil.AnimStateCtrlTriggerASTAttack(casterObjID, param.skillCDesc.atkAnim1);
            }
        }
        //播放攻击开始特效
        if (param.skillCDesc.atkEfx1 != String.Empty)
        {
            string atkAnchorName = string.Empty;
            // The anchor name comes from strings[0], falling back to "root" when the array is
            // empty or the entry is null or empty; if unitAnchors has no such name, atkAnchor
            // stays 0.
            if (param.skillCDesc.strings.Length > 0)
            {
                atkAnchorName = param.skillCDesc.strings[0];
            }
            if (atkAnchorName == null || atkAnchorName.Length == 0)
                atkAnchorName = "root";

            int atkAnchor = 0;
            DeathDisplayUtil.unitAnchors.TryGetValue(atkAnchorName, out atkAnchor); //特效挂点：攻击特效（施放者身上）

            const bool followAnchor = false;
            const bool inheritRot = true;
            const bool stageAttack = false;
            const bool enableTimeScaleAttack = false;
            const bool bShootingEfx = true;
            int packedAnchorParam = DeathDisplayUtil.PackEfxAnchorAttr(
                followAnchor,
                inheritRot,
                bShootingEfx,
                stageAttack,
                enableTimeScaleAttack);

            // The duration is clamped to at least 1, and targetObjID is passed as the extra object
            // argument, unlike the other templates, which pass -1.
            LuaObjectUtil.GObjEfxPlay(casterObjID, param.skillCDesc.atkEfx1, atkAnchor, atkEfxQuality,
                0, 0, 0, Math.Max(param.skillCDesc.atk_efx1_duration, 1), packedAnchorParam, targetObjID, false);
        }

        //播放攻击声音
        SkillTemplateUtil.PlayAtkSound(param.casterObj, param.skillCDesc);

        // The delay adds up prepare_time (in milliseconds) of every stage up to and including the
        // first stage of type 1 or 2. For example, 200, then 300 (type 1), then 500 gives 0.5
        // seconds, and an empty list gives 0.
        List<CSCSkillStageDesc> stages = U1Helper.GetAllSkillStages(param.skillID);
        float timeOffset = 0;
        for (int i = 0; i < stages.Count; ++i)
        {
            if (stages[i].prepare_time > 0)
            {
                timeOffset += (float)stages[i].prepare_time / 1000.0f;
            }
            if (stages[i].stage_type == 1 || stages[i].stage_type == 2)
            {
                break;
            }
        }
        SetOneStepDelay(timeOffset);

        Begin();
    }

    public override void Steps(int idx)
    {
        //播放子弹
        if (param.skillCDesc.bulletEfx != String.Empty && bulletEfxQuality < 4)
        {
            string linkAnchor = param.skillCDesc.strings[0];
            bool bIgnoreDeath = param.skillCDesc.ints[1] == 1;
            string hitEfx = param.skillCDesc.hitEfx1;
            string bulletEfx = param.skillCDesc.bulletEfx;

            // The positions passed here are the ones fixed in OnInit, so movement of either unit
            // during the delay is not reflected.
            SkillTemplateUtil.DoBulletShootEvent(ref param,
                startPos, linkAnchor, bIgnoreDeath, true,
                hitEfx, bulletEfx,
                null, targetPos,
                bulletEfxQuality, hitEfxQuality, 0);
        }

        //播放攻击命中声音
        SkillTemplateUtil.PlayAtkHitSound(param.casterObj, param.skillCDesc);
    }

}//CurveShootAttackSimp
