/*
 * Static helpers that skill code calls to play attack sounds and to launch bullets or hit effects.
 * Sound event names join the caster's unit description prefix, found through its data controller's
 * resource ID, with the skill's attack animation name and a suffix. DoBulletShootEvent settles the
 * start point, speed, bullet stage and target point before choosing a bullet type;
 * DoPlayEfxOnShootPointEvent plays a hit effect on the target, offset toward the caster.
 */
using System;
using UnityEngine;
using WELRODEX;

class SkillTemplateUtil
{
    /// <summary>
    /// Plays res_prefix + atkAnim1 on the object; nothing plays when it has no component cache,
    /// data controller or unit description.
    /// </summary>
    public static void PlayAtkSound(GameObject gobj, CSCSkillCDesc skillCDesc)
    {
        BGCUCompCache cacheComp = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(gobj.GetInstanceID());
        if (cacheComp == null)
        {
            return;
        }

        var dataController = cacheComp.CDataController;
        if (dataController != null)
        {
            var unitCDesc = CSCGameDB.GetInstance().GetUnitCDesc(dataController.resID);
            if (unitCDesc != null)
                AudioManager.Instance.PlaySoundEvent(unitCDesc.res_prefix + skillCDesc.atkAnim1, gobj);
        }
    }

    /// <summary>
    /// Same lookup as PlayAtkSound with "_hit" appended to the event name.
    /// </summary>
    public static void PlayAtkHitSound(GameObject gobj, CSCSkillCDesc skillCDesc)
    {
        BGCUCompCache cacheComp = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(gobj.GetInstanceID());
        if (cacheComp == null)
        {
            return;
        }

        var dataController = cacheComp.CDataController;

        if (dataController != null)
        {
            var unitCDesc = CSCGameDB.GetInstance().GetUnitCDesc(dataController.resID);
            if (unitCDesc != null)
                AudioManager.Instance.PlaySoundEvent(unitCDesc.res_prefix + skillCDesc.atkAnim1 + "_hit", gobj);
        }
    }

    /// <summary>
    /// Closes the attack sound by playing the "_end" event for the same name; a null object or
    /// description returns at once.
    /// </summary>
    public static void StopSkillSound(GameObject gobj, CSCSkillCDesc skillCDesc)
    {
        if (gobj == null)
        {
            return;
        }
        if( skillCDesc == null)
        {
            return;
        }

        BGCUCompCache cacheComp = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(gobj.GetInstanceID());
        if (cacheComp == null)
        {
            return;
        }
        var dataController = cacheComp.CDataController;
        uint soundID = 0;
        if (dataController != null)
        {
            var unitCDesc = CSCGameDB.GetInstance().GetUnitCDesc(dataController.resID);
            if (unitCDesc != null)
                soundID = AudioManager.Instance.PlaySoundEvent(unitCDesc.res_prefix + skillCDesc.atkAnim1 + "_end", gobj);
        }

    }


    public static void DoBulletShootEvent(ref SimpSkillStartParam param, Vector3 startPos, string atkAnchor, bool moveOnGround, bool isCurve, string hitEfx, string bulletEfx, CSCSkillStageDesc skillstage, Vector3 targetPos, int bulletEffectLevel, int hitEffectLevel, int uniqID = 0 )
    {

        // Null or empty anchor names fall back to "weapon_01"; when the anchor is found its
        // position replaces startPos.
        if (atkAnchor == null || atkAnchor.Length == 0)
        {
            atkAnchor = "weapon_01";
        }

        var anchor = LuaUtil.GetSubGameObjectByID(param.casterObjID, atkAnchor);

        if (anchor != null)
        {
            startPos = anchor.transform.position;
        }


        bool isTrackBullet = false;
        // The default of 25 holds only when no stage is passed and none qualifies in the scan
        // below.
        int bulletSpeed = 25;
        if (skillstage != null)
        {
            bulletSpeed = skillstage.stage_param1;
            isTrackBullet = (skillstage.stage_type == (int)SKILL_EVENT_TYPE.EVENT_BULLET_TRACK);
        }
        else
        {
            // Without a stage, the first shoot or track stage with a positive speed supplies both
            // the speed and the stage; if none qualifies, skillstage stays null and no bullet is
            // created at the end.
            var stages = U1Helper.GetAllSkillStages(param.skillID);
            for (int i = 0; i < stages.Count; i++)
            {
                if ((stages[i].stage_type == (int)SKILL_EVENT_TYPE.EVENT_BULLET_SHOOT) || (stages[i].stage_type == (int)SKILL_EVENT_TYPE.EVENT_BULLET_TRACK))
                {
                    if (stages[i].stage_param1 > 0)
                    {
                        bulletSpeed = stages[i].stage_param1;
                        skillstage = stages[i];

                        if (stages[i].stage_type == (int)SKILL_EVENT_TYPE.EVENT_BULLET_TRACK)
                            isTrackBullet = true;

                        break;
                    }
                }
            }
        }

        var startCell = BattleLogicUtil.GetUnitCurPos(param.casterNetID);
        float dis = (float)CSPoint2D.Distance(startCell, param.targetPosSvr);

        float estimateTimeMS = dis / bulletSpeed;

        // Track bullets aim at the target's current shoot point unless the target is invisible, in
        // which case the passed targetPos is kept.
        if (skillstage!=null && skillstage.stage_type == (int)SKILL_EVENT_TYPE.EVENT_BULLET_TRACK)
        {
            if (!BattleLogicUtil.UnitHasSimpleState(param.targetNetID, (int)SIMPLE_BUFF_STATE_TYPE.SBST_INVISIBLE))
            {
                var objTarget = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(param.targetObjID);
                if (objTarget != null && (objTarget.CDataController != null))
                {
                    targetPos = objTarget.CDataController.GetShootPoint();
                }
            }
        }

        // Ground bullets get their target height forced to 0.
        if (moveOnGround)
        {
            targetPos.y = 0.0f;
        }

        if (skillstage != null)
        {
            BulletConf bulletConf = new BulletConf(startPos, targetPos, hitEfx, bulletEfx, param.casterObjID, param.targetObjID, bulletSpeed, bulletEffectLevel, hitEffectLevel, uniqID, param.skillInst.skillInstID, skillstage.stage_type, (param.skillCDesc.hit_efx1_follow_anchor > 0));
            bulletConf.skillID = param.skillCDesc.id;  // add for pt项目播放音效用
            // Type priority is curve, then track, then REAL when uniqID is positive, else NORM.
            if (isCurve)
            {
                U1G.s_bulletMgr.CreateBullet(BULLET_TYPE.CURVE, bulletConf);
            }
            else if (isTrackBullet)
            {
                U1G.s_bulletMgr.CreateBullet(BULLET_TYPE.TRACK, bulletConf);
            }
            else if (uniqID > 0)
            {
                U1G.s_bulletMgr.CreateBullet(BULLET_TYPE.REAL, bulletConf);
            }
            else
            {
                U1G.s_bulletMgr.CreateBullet(BULLET_TYPE.NORM, bulletConf);
            }
        }
    }

    public static void DoPlayEfxOnShootPointEvent(ref SimpSkillStartParam param, string efxPath, int hitEffectLevel)
    {
        // The offset comes from the target's shoot point relative to the caster's position; if
        // either object or the data controller is missing it stays zero.
        var targetObj = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(param.targetObjID);
        var casterObj = BGObjectInstanceIDManager.GetInstance().GetObjectByInstanceID(param.casterObjID);
        var shootPostOffset = new Vector3();
        if (casterObj != null && targetObj != null && (targetObj.CDataController != null))
        {

            shootPostOffset = targetObj.CDataController.GetShootPointOffset(casterObj.transform.position);
        }
        var efxAnchor = "Bip01 Spine1";
        int anchorID;
        // If the anchor name is not registered, TryGetValue leaves anchorID at 0.
        DeathDisplayUtil.unitAnchors.TryGetValue(efxAnchor, out anchorID);

        bool target = param.skillCDesc.hit_efx1_follow_anchor > 0;
        bool tracingBullet = false;
        bool global = false;
        bool extra_large = false;
        bool attachAnchor = false; //根据特效位置设置
        // Only the follow-anchor flag comes from the skill description; every other packed
        // attribute is fixed false.
        int efxPosAttr = DeathDisplayUtil.PackEfxAnchorAttr(target, tracingBullet, attachAnchor, global, extra_large);
        // Duration is at least 3 seconds: a configured 1.5 becomes 3, while 4 stays 4.
        LuaObjectUtil.GObjEfxPlay(param.targetObjID, efxPath, anchorID, hitEffectLevel, shootPostOffset.x, shootPostOffset.y, shootPostOffset.z, Math.Max(param.skillCDesc.hit_efx1_duration, 3.0f), efxPosAttr, -1 /*mapClipStageID*/, true);
    }

}
