/*
 * Skill instance classes for simplified attacks, each turning its start parameters into a
 * skillEvent in OnBegin, which BGSimpSkillMgr then ticks every frame. STShootAttack builds its own
 * ParallelEvent of animation, attack effect, sound and a delayed bullet or hit effect. The other
 * shoot variants hand event building to SkillTemplate or to simp event classes. The lightning,
 * curve and gather variants also release things in OnEnd: a lightning instance and its line
 * effect, or a temporary weapon shown in OnBegin.
 */
using System;
using System.Collections.Generic;
using WELLANO;
using UnityEngine;
using U1;

/// <summary>
/// Positions and effect levels are captured once in OnBegin, and the queued delegates read these
/// fields later, when their events fire.
/// </summary>
internal class STShootAttack : SkillInstBase
{
    /// <summary>
    /// Component caches for caster and target, looked up by Unity instance ID at the start of
    /// OnBegin.
    /// </summary>
    BGCUCompCache casterCompcache;
    BGCUCompCache targetCompcache;
    /// <summary>
    /// First stage of type 1 or 2 in the skill's stage list, or null when there is none; passed on
    /// to DoBulletShootEvent.
    /// </summary>
    CSCSkillStageDesc shootStage;
    /// <summary>
    /// Visual centres, taken as the visual position raised by half of visualHeight; for example, a
    /// height of 2 gives y + 1.
    /// </summary>
    Vector3 startPos = new Vector3();
    Vector3 targetPos = new Vector3();
    /// <summary>
    /// Effect levels copied from the caster's data controller; a bullet level of 4 or more
    /// suppresses the bullet effect below.
    /// </summary>
    int hitEfxQuality = 1;
    int bulletEfxQuality = 1;
    int atkEfxQuality = 1;

    public STShootAttack() : base()
    {
    }

    public override void OnBegin()
    {
        // Every sub-event is added to this parallel set, so animation, effects, sound and bullet
        // timing all start together, each behind its own delay.
        ParallelEvent events = new ParallelEvent();
        int casterObjID = param.casterObj.GetInstanceID();
        int targetObjID = param.targetObj.GetInstanceID();
        casterCompcache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(casterObjID);
        targetCompcache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(targetObjID);
        startPos = casterCompcache.CDataController.GetVisiualPosition();
        startPos.y += casterCompcache.CDataController.visualHeight / 2;
        targetPos = targetCompcache.CDataController.GetVisiualPosition();
        targetPos.y += targetCompcache.CDataController.visualHeight / 2;

        this.atkEfxQuality = this.casterCompcache.CDataController.attackEffectLevel;
        this.hitEfxQuality = this.casterCompcache.CDataController.hitEffectLevel;
        this.bulletEfxQuality = this.casterCompcache.CDataController.bulletEffectLevel;
        
        // 是否受到特效质量影响，以特效质量为高时的特效为标准
        if (param.skillCDesc.is_influence_by_effect_quality > 0)
        {
            // A positive flag replaces all three of the caster's levels with 1.
            this.atkEfxQuality = 1;
            this.hitEfxQuality = 1;
            this.bulletEfxQuality = 1;
        }

        // Only the first stage of type 1 or 2 is kept; later stages are not examined.
        shootStage = null;
        foreach (CSCSkillStageDesc stage in U1Helper.GetAllSkillStages(param.skillID))
        {
            if (stage.stage_type == 1 || stage.stage_type == 2)
            {
                shootStage = stage;
                break;
            }
        }

        // The caster gets a skill target only when it aims at another unit and the shoot stage is
        // either absent or not of type 2.
        if (param.casterNetID != param.targetNetID)
        {
            if (null == shootStage || shootStage.stage_type != 2)
            {
                casterCompcache.CDataController.OnUnitSetSkillTarget(param.targetNetID);
            }
        }

        if (param.skillCDesc.atkAnim1 != String.Empty)
        {
            // Attack animation trigger, queued with no delay.
            events.AddEvent(new OneTimeEvent(delegate ()
            {
                LuaObjectUtil.AnimStateCtrlTriggerASTAttack(casterObjID, param.skillCDesc.atkAnim1);
            }));
        }

        if (param.skillCDesc.atkEfx1 != String.Empty)
        {
            // The delegate works out the anchor, flags and duration when it runs, not when it is
            // queued.
            OneTimeEvent efx = new OneTimeEvent(delegate ()
            {
                // The anchor comes from strings[0], with "root" used when that is null or empty;
                // the same slot is the default bullet target point below.
                var anchor = param.skillCDesc.strings[0];
                if(null == anchor || anchor.Length == 0)
                {
                    anchor = "root";
                }

                int mountPoint = 0;
                // mountPoint stays 0 when unitAnchors has no entry for the anchor.
                DeathDisplayUtil.unitAnchors.TryGetValue(anchor, out mountPoint);

                bool is_scale = (param.skillCDesc.atk_efx1_follow_anchor > 0);
                bool is_follow = true;
                bool is_pos_fixed = true;
                bool ignore_rotation = (param.skillCDesc.atk_efx1_lookat_target > 0);
                bool ignore_parent_scale = true;

                // Packs five flags into one int: scale follows atk_efx1_follow_anchor,
                // ignore_rotation follows atk_efx1_lookat_target, and the other three are fixed to
                // true.
                int anchorAttr = DeathDisplayUtil.PackEfxAnchorAttr(is_scale , is_follow , ignore_parent_scale , is_pos_fixed , ignore_rotation);
                double duration = param.skillCDesc.atk_efx1_duration;
                // A duration of exactly 0 is replaced by 1; any other value passes through
                // unchanged.
                if(duration == 0)
                {
                    duration = 1;
                }
                LuaObjectUtil.GObjEfxPlay(casterObjID, param.skillCDesc.atkEfx1, mountPoint, atkEfxQuality, 0, 0, 0, duration, anchorAttr, targetObjID, false);
            });
            // A positive atkEfx1Delay puts a timer in front of this effect only, while the rest of
            // the parallel set starts at once.
            if(param.skillCDesc.atkEfx1Delay > 0)
            {
                var efx1Events = new SequenceEvent();
                efx1Events.AddEvent(new TimerEvent(param.skillCDesc.atkEfx1Delay));
                efx1Events.AddEvent(efx);
                events.AddEvent(efx1Events);
            }
            else
            {
                events.AddEvent(efx);
            }
        }

        // The attack sound is queued in every case.
        events.AddEvent(new OneTimeEvent(delegate ()
        {
            SkillTemplateUtil.PlayAtkSound(param.casterObj, param.skillCDesc);
        }));
        

        // Same-object casts skip this block, so they get no bullet, hit effect or hit sound from
        // this class.
        if (param.casterObj != param.targetObj)
        {
            var bulletEventTmp = new OneTimeEvent(delegate ()
            {
                // The bullet path needs a bullet effect name and a bullet level below 4; otherwise
                // a named hit effect plays directly at the shoot point.
                if( param.skillCDesc.bulletEfx != String.Empty && this.bulletEfxQuality < 4)
                {
                    string _targetpoint = param.skillCDesc.strings[0];//默认与子弹目标点一致

                    // A non-empty strings[1] overrides the bullet target point.
                    if (param.skillCDesc.strings[1] != null && param.skillCDesc.strings[1].Length > 0)
                    {
                        _targetpoint = param.skillCDesc.strings[1];
                    }

                    // ints[1] equal to 1 marks a real bullet; any other value passes false.
                    bool _is_bullet = (param.skillCDesc.ints[1] == 1);

                    string _hiteffectname = param.skillCDesc.hitEfx1;
                    string _bulletfxname = param.skillCDesc.bulletEfx;

                    SkillTemplateUtil.DoBulletShootEvent(ref param,startPos, _targetpoint, _is_bullet , false , _hiteffectname, _bulletfxname, shootStage, targetPos, this.bulletEfxQuality, this.hitEfxQuality, 0);
                }
                else if (param.skillCDesc.hitEfx1 != String.Empty)
                {
                    SkillTemplateUtil.DoPlayEfxOnShootPointEvent(ref param , param.skillCDesc.hitEfx1, this.hitEfxQuality);
                }

                // The hit sound plays after either branch, and also when neither effect is named.
                SkillTemplateUtil.PlayAtkHitSound(param.casterObj, param.skillCDesc);

            });

            // The bullet delay is the sum of prepare_time in milliseconds over the stages up to
            // and including the first stage of type 1 or 2, or over all stages when no stage has
            // that type.
            float attackTime = 0f;
            List<CSCSkillStageDesc> lstSkillStage = U1Helper.GetAllSkillStages(param.skillID);
            for (int index = 0; index < lstSkillStage.Count; ++index)
            {
                //由技能表看施法逻辑分支
                if (lstSkillStage[index].prepare_time > 0)
                    attackTime += (float)lstSkillStage[index].prepare_time / 1000.0f;

                if (lstSkillStage[index].stage_type == 1 || lstSkillStage[index].stage_type == 2)
                {
                    shootStage = lstSkillStage[index];
                    break;
                }
            }

            // Rounds up to a multiple of 0.06666667; for example, prepare times of 150 and 0 give
            // 0.15, and 0.15 / 0.06666667 ≈ 2.25 rounds up to 3, which gives 0.2.
            attackTime = Mathf.Ceil(attackTime / 0.06666667f) * 0.06666667f;

            // A zero delay adds the bullet event directly, with no timer in front.
            if (attackTime > 0)
            {
                var bullet_events = new SequenceEvent();
                bullet_events.AddEvent(new TimerEvent(attackTime));
                bullet_events.AddEvent(bulletEventTmp);
                events.AddEvent(bullet_events);
            }
            else
            {
                events.AddEvent(bulletEventTmp);
            }
        }
        skillEvent = events;
    }
}

/// <summary>
/// The event is built entirely by SkillTemplate.STRealShootAttack from the start parameters.
/// </summary>
internal class STRealShootAttack : SkillInstBase
{
    public STRealShootAttack() : base()
    {
    }

    public override void OnBegin()
    {
        skillEvent = SkillTemplate.STRealShootAttack(param);
    }
}

/// <summary>
/// Runs LightningAttackSimp and tears down the lightning effect when the skill ends.
/// </summary>
internal class STLightningAttack : SkillInstBase
{
    public STLightningAttack() : base()
    {
    }


    public override void OnBegin()
    {
        isLightning = true;
        skillEvent = new LightningAttackSimp(ref param);
    }

    public override void OnEnd()
    {
        base.OnEnd();
        // lightningInst and lineEffCtrl are inherited fields; the line effect is set inactive
        // before the instance is recycled. Clearing the field means a second OnEnd only repeats
        // base.OnEnd.
        if (lightningInst != null)
        {
            if (lineEffCtrl != null)
            {
                lineEffCtrl.UpdateState(LineEffectState.InActive);
            }
            LuaUtil.RecycleRes(lightningInst);
            lightningInst = null;
        }
    }
    public override void OnUpdate(float deltaTime)
    {
        base.OnUpdate(deltaTime);

        // Ends the skill early when the caster has simple state 4 or when the line effect is
        // longer than 40.
        if (BattleLogicUtil.UnitHasSimpleState(param.casterNetID, 4) ||
            lineEffCtrl != null && lineEffCtrl.GetLineLength() > 40)
        {
            OnEnd();
        }
    }
}

internal class STCurveShootAttack : SkillInstBase
{
    float tempWeaponTime;
    BGCUWeaponCtrl weaponCtrl;

    public STCurveShootAttack() : base()
    {
    }

    public override void OnBegin()
    {
        CurveShootAttackSimp o = new CurveShootAttackSimp(ref param);
        this.weaponCtrl = null;
        // strings[1] names a temporary weapon; when it is null or empty, no weapon is shown and
        // OnEnd has nothing to hide.
        string weaponName = param.skillCDesc.strings[1];
        
        if(weaponName != null && weaponName.Length > 0)
        {
            int objInstanceId = param.casterObj.GetInstanceID();
            BGCUCompCache compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(objInstanceId);
            this.weaponCtrl = compCache.CWeaponCtrl;
            if(this.weaponCtrl != null)
            {
                // The weapon time is floats[0] when that is positive, otherwise the attacktime
                // from the skill's SDesc record.
                if(param.skillCDesc.floats[0] > 0)
                {
                    this.tempWeaponTime = param.skillCDesc.floats[0];
                }
                else
                {
                    CSCSkillSDesc skillSDesc = CSCGameDB.GetInstance().GetSkillSDesc(param.skillID);
                    this.tempWeaponTime = (float)skillSDesc.attacktime;
                }
                
                weaponCtrl.ShowTempWeapon(weaponName,this.tempWeaponTime);
            }
        }

        skillEvent = o;
    }

    public override void OnEnd()
    {
        base.OnEnd();
        // Hides the weapon only when the stored time is 0 or less; with a positive time, OnEnd
        // leaves it shown.
        if(this.weaponCtrl != null && this.tempWeaponTime <= 0)
        {
            this.weaponCtrl.HideTempWeapon();
        }
    }
}

/// <summary>
/// The event is built by SkillTemplate.STMultShootAttack.
/// </summary>
internal class STMultShootAttack : SkillInstBase
{
    public STMultShootAttack() : base()
    {
    }

    public override void OnBegin()
    {
        skillEvent = SkillTemplate.STMultShootAttack(param);
    }
}

/// <summary>
/// The event is built by SkillTemplate.STGuideShootAttack.
/// </summary>
internal class STGuideShootAttack : SkillInstBase
{
    public STGuideShootAttack() : base()
    {
    }

    public override void OnBegin()
    {
        skillEvent = SkillTemplate.STGuideShootAttack(param);
    }
}

/// <summary>
/// Gather skill: shows the temporary weapon named in strings[0] with time 0, repeats GatherSimp,
/// and on end either keeps the weapon for floats[0] or hides it.
/// </summary>
internal class STGather : SkillInstBase
{
    bool useTempWeapon;
    float tempWeaponDelayTime;
    BGCUWeaponCtrl weaponCtrl;
    public STGather() : base()
    {
    }

    public override void OnBegin()
    {
        base.OnBegin();
        // useTempWeapon is set only after the weapon is shown, and OnEnd clears it, so the weapon
        // is handled only once even if OnEnd runs twice.
        useTempWeapon = false;

        string weaponName = param.skillCDesc.strings[0];
        int objInstanceId = param.casterObj.GetInstanceID();
        BGCUCompCache compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(objInstanceId);
        this.weaponCtrl = compCache.CWeaponCtrl;
        weaponCtrl.ShowTempWeapon(weaponName, 0);
        tempWeaponDelayTime = param.skillCDesc.floats[0];
        useTempWeapon = true;
        // GatherSimp is wrapped in a RepeatEvent with a count of 9999.
        skillEvent = new RepeatEvent(9999, new GatherSimp(ref param));
    }

    public override void OnEnd()
    {
        base.OnEnd();
        if (useTempWeapon)
        {
            if(tempWeaponDelayTime > 0)
            {
                weaponCtrl.SetTempWeaponDuration(tempWeaponDelayTime);
            }
            else
            {
                weaponCtrl.HideTempWeapon();
            }
            useTempWeapon = false;
        }
    }
}
