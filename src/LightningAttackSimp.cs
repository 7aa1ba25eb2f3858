/*
 * Plays a lightning attack: a line effect is loaded asynchronously from the bullet effect and
 * stretched from an anchor on the caster to the target's spine. OnInit reads the quality levels,
 * turns a turret if the caster has one, starts the animation and sound, and picks one or two step
 * delays. When floats[1] is positive there are two delays, hitDelay and the sum of floats[0..2].
 * Steps with idx 1 plays only the hit sound, and any other idx plays the attack, line and hit
 * effects. OnUpdate polls the pending effect request and counts down a deferred attack effect, so
 * asyncRequest and atkEfxDelay are shared between Steps and OnUpdate.
 */
using System;
using UnityEngine;

class LightningAttackSimp : SimpleSequenceBase
{
    private SimpSkillStartParam param;
    private int atkEfxQuality = 1;
    private int hitEfxQuality = 1;
    private int bulletEfxQuality = 1;

    private BGCUCompCache casterCompcache;
    private BGCUCompCache targetCompcache;

    private int casterObjID;
    private int targetObjID;

    /// <summary>
    /// Set by Steps and cleared by OnUpdate once its object has been handled.
    /// </summary>
    protected AsyncPoolCreateObjectRequest asyncRequest;
    /// <summary>
    /// A positive value means a deferred attack effect is pending, counted down in OnUpdate.
    /// </summary>
    private float atkEfxDelay = 0;

    public LightningAttackSimp(ref SimpSkillStartParam param)
    {
        this.param = param;
    }

    public override void OnInit()
    {
        casterObjID = param.casterObj.GetInstanceID();
        targetObjID = param.targetObj.GetInstanceID();
        casterCompcache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(casterObjID);
        targetCompcache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(targetObjID);
        atkEfxQuality = casterCompcache.CDataController.attackEffectLevel;
        hitEfxQuality = casterCompcache.CDataController.hitEffectLevel;
        bulletEfxQuality = casterCompcache.CDataController.bulletEffectLevel;
        if (param.skillCDesc.is_influence_by_effect_quality > 0)
        {
            atkEfxQuality = 1;
            hitEfxQuality = 1;
            bulletEfxQuality = 1;
        }

        var turretCtrl = casterCompcache.CTurretCtrl;
        // Only casters with a turret controller are turned, toward the target's visual position.
        if (turretCtrl != null)
        {
            turretCtrl.OnTurretTurn(targetCompcache.CDataController.GetVisiualPosition());
        }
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

        //播放攻击声音
        SkillTemplateUtil.PlayAtkSound(param.casterObj, param.skillCDesc);
        {
            float shootDelay = param.skillCDesc.floats[0];
            float shootIntervals = param.skillCDesc.floats[1];
            float recoverDelay = param.skillCDesc.floats[2];
            if (shootIntervals > 0f)
            {
                // With floats 0.2, 0.5 and 0.3, the second delay is 1.0.
                SetTwoStepDelay(param.skillCDesc.hitDelay, shootDelay + shootIntervals + recoverDelay);
            }
            else
            {
                SetOneStepDelay(param.skillCDesc.hitDelay);
            }
        }

        Begin();
    }

    public override void Steps(int idx)
    {
        switch (idx)
        {
            case 1://攻击命中声音
                {
                    SkillTemplateUtil.PlayAtkHitSound(param.casterObj, param.skillCDesc);
                }
                break;
            default:
                {
                    //播放攻击开始特效
                    if (param.skillCDesc.atkEfx1 != string.Empty)
                    {
                        // A positive atkEfx1Delay defers the attack effect to OnUpdate rather than
                        // playing it now.
                        if (param.skillCDesc.atkEfx1Delay > 0)
                        {
                            atkEfxDelay = param.skillCDesc.atkEfx1Delay;
                        }
                        else
                        {
                            playAtkEfx();
                        }
                    }

                    if (param.skillCDesc.bulletEfx != string.Empty && bulletEfxQuality < 4)
                    {
                        var cCsvSkill = CSCGameDB.GetInstance().GetSkillSDesc(param.skillID);
                        // -1 means infinite lightning effect
                        float lifetime = (float)cCsvSkill.attacktime;

                        // shoot intervals = floats[0]+floats[1]+floats[2]
                        float shootDelay = param.skillCDesc.floats[0];
                        float shootIntervals = param.skillCDesc.floats[1];
                        float recoverDelay = param.skillCDesc.floats[2];
                        if (shootIntervals > 0f)
                        {
                            // The shoot timings replace attacktime as the lifetime when floats[1]
                            // is positive.
                            lifetime = shootDelay + shootIntervals + recoverDelay;
                        }
                        // The infinite case is chosen from the raw attacktime, not from lifetime.
                        // attacktime 2 with floats 0.2, 0.5 and 0.3 gives 1.0, while attacktime 12
                        // gives -1 whatever the floats are.
                        bool bIgnore = cCsvSkill.attacktime < 0 || cCsvSkill.attacktime > 10;
                        float duration = bIgnore ? -1.0f : lifetime;
                        asyncRequest = LuaUtil.AsyncCreateEffectByQuality(bulletEfxQuality, param.skillCDesc.bulletEfx, duration);
                    }

                    //播放命中特效
                    if (param.skillCDesc.hitEfx1 != String.Empty)
                    {
                        // The hit effect always uses this bone as its anchor, and rotation
                        // inheritance is forced on whatever the skill's settings are.
                        const string modelBoundingBoxCenter = "Bip01 Spine1";
                        int anchor = 0;
                        DeathDisplayUtil.unitAnchors.TryGetValue(modelBoundingBoxCenter, out anchor);
                        int packedAnchorParam = DeathDisplayUtil.PackEfxAnchorAttr(
                            param.skillCDesc.hit_efx1_follow_anchor > 0,
                            true,
                            false,
                            false,
                            false);
                        LuaObjectUtil.GObjEfxPlay(targetObjID, param.skillCDesc.hitEfx1, anchor, hitEfxQuality,
                            0, 0, 0, Math.Max(param.skillCDesc.hit_efx1_duration, 1), packedAnchorParam, -1, false);
                    }
                }
                break;
        }
    }

    public override void OnUpdate(float deltaTime)
    {
        base.OnUpdate(deltaTime);

        // The code treats a false return from Update as completion. Clearing the request right
        // away means the object is handled only once.
        if (asyncRequest != null && !asyncRequest.Update())
        {
            GameObject lineEffect = asyncRequest.GetObject() as GameObject;
            InitLineEffect(lineEffect);

            asyncRequest = null;
        }

        if (atkEfxDelay > 0)
        {
            // With a delay of 0.3 and frames of 0.2 seconds, the value goes to 0.1 and then to
            // -0.1, and the effect plays on the second frame. playAtkEfx then resets the delay to
            // 0.
            atkEfxDelay -= deltaTime;
            if (atkEfxDelay <= 0)
            {
                playAtkEfx();
            }
        }
    }//OnUpdate

    void InitLineEffect(GameObject lineEffect)
    {
        if (lineEffect == null)
        {
            // When no object comes back, the sequence ends and nothing is handed to skillInst.
            TriggerEnd();
            return;
        }

        LineEffectController lineEffectComp = lineEffect.GetComponent<LineEffectController>();
        if (lineEffectComp != null)
        {
            string atkAnchorName = param.skillCDesc.strings[0];
            string modelBoundingBoxCenter = "Bip01 Spine1";
            // The caster anchor falls back to "weapon_01" here, not to "root" as in playAtkEfx.
            if (atkAnchorName == string.Empty)
            {
                atkAnchorName = "weapon_01";
            }
            lineEffectComp.SetAtker(casterObjID, atkAnchorName);

            lineEffectComp.AddTarget(targetObjID, modelBoundingBoxCenter);

            lineEffectComp.UpdateState(LineEffectState.Actived);
        }

        // The object is handed to skillInst even when it has no LineEffectController.
        param.skillInst.SetLinghtningInst(lineEffect);
    }

    private void playAtkEfx()
    {
        // Resetting the delay stops OnUpdate from playing the effect a second time.
        atkEfxDelay = 0f;

        int atkAnchor = 0;
        string atkAnchorName = param.skillCDesc.strings[0];
        if (atkAnchorName == null || atkAnchorName.Length == 0)
            atkAnchorName = "root";

        DeathDisplayUtil.unitAnchors.TryGetValue(atkAnchorName, out atkAnchor); //特效挂点：攻击特效（施放者身上）
        // Unlike GatherSimp, the third packed flag is true for this attack effect.
        int packedAnchorParam = DeathDisplayUtil.PackEfxAnchorAttr(
            param.skillCDesc.atk_efx1_follow_anchor > 0, //特效挂点模式：攻击特效
            param.skillCDesc.atk_efx1_inherit_rot > 0, //特效旋转跟随挂点：攻击特效
            true, //特效挂接到stage上，不受角色移动影响
            true, //特效受游戏时间缩放影响
            false);

        LuaObjectUtil.GObjEfxPlay(casterObjID, param.skillCDesc.atkEfx1, atkAnchor, atkEfxQuality,
            0, 0, 0, Math.Max(param.skillCDesc.atk_efx1_duration, 1), packedAnchorParam, -1, false);
    }

}//LightningAttackSimp
