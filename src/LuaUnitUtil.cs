/*
 * Lets Lua gameplay code drive a unit's presentation on the C# side. Every method that acts on a
 * unit takes an integer id and fetches that unit's component cache from the
 * BGObjectInstanceIDManager singleton. It then forwards the call to one or more sub-controllers:
 * animator, turret, movement, shadow, effect, ragdoll, drone, buff display or the UI shown above
 * the unit. If the cache or the needed controller is null, the call quietly does nothing. A few
 * methods add their own logic, such as per-frame alpha fades, choosing a health bar type, or
 * turning a turret toward a networked target, but no state is kept in this class itself.
 */
using UnityEngine;
using DG.Tweening;

/// <summary>
/// Lua脚本通过C# API ,来调用C#代码
/// </summary>
public static class LuaUnitUtil
{
    /// <summary>
    /// Passes the movement speed scale to the unit's animator controller, which adjusts its
    /// playback speed; nothing happens if the unit has no animator controller.
    /// </summary>
    public static void OnAnimatorRefreshPlaySpeed(int id, float moveSpeedScale)
    {
        // The lookup may return null, for example when no cache is registered for this id, so
        // every method here checks the result before touching any controller.
        BGCUCompCache comp = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);

        if (comp != null)
        {
            if (comp.CAnimatorController != null)
            {
                comp.CAnimatorController.OnAnimatorRefreshPlaySpeed(moveSpeedScale);
            }
        }
    }

    /// <summary>
    /// Only units whose cache has a turret controller react; units without one ignore the turn
    /// request.
    /// </summary>
    public static void OnTurretTurn(int id, Vector3 targetPos)
    {
        BGCUCompCache comp = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);

        if (comp != null)
        {
            BGCUTurretController turretCtrl = comp.CTurretCtrl;
            if (turretCtrl != null)
            {
                turretCtrl.OnTurretTurn(targetPos);

            }
        }

    }

    /// <summary>
    /// Unlike most entry points, this one calls the cache itself rather than one sub-controller, so
    /// it runs whenever the cache exists, whichever controllers the unit has.
    /// </summary>
    public static void OnBorn(int id, Vector3 targetPos)
    {
        BGCUCompCache comp = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);

        if (comp != null)
        {
            comp.OnBorn(targetPos);
        }
    }

    /// <summary>
    /// All projectile arguments reach the turret controller unchanged, including the launch point
    /// given as a string and the delay before firing.
    /// </summary>
    public static void OnProjectile(int id, GameObject projectileObj, GameObject explosionEfx, Vector3 targetPos, string launchPoint, float launchSpeed, float gravity, float delayTime)
    {
        BGCUCompCache comp = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);

        if (comp != null)
        {
            BGCUTurretController turretCtrl = comp.CTurretCtrl;
            if (turretCtrl != null)
            {
                turretCtrl.OnProjectile(projectileObj, explosionEfx, targetPos, launchPoint, launchSpeed, gravity, delayTime);
            }
        }
    }

    /// <summary>
    /// Like OnBorn, this calls the cache directly, so it does not depend on any one controller
    /// being present.
    /// </summary>
    public static void OnDead(int id)
    {
        BGCUCompCache comp = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);

        if (comp != null)
        {
            comp.OnDead();
        }

    }

    /// <summary>
    /// Uses the movement controller (CMovmentCtrl), which is a different component from the mover
    /// (CMovment) used by SetBornDelay and SetBGCUMover.
    /// </summary>
    public static void OnLookAt(int id, Vector3 targetPos)
    {
        BGCUCompCache comp = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);

        if (comp != null)
        {
            BGCUMovementController moveCtrl = comp.CMovmentCtrl;
            if (moveCtrl != null)
            {
                moveCtrl.OnLookAt(targetPos);
            }
        }

    }

    /// <summary>
    /// Writes the mover's born delay timer field directly instead of calling a method, so any value
    /// already there is replaced.
    /// </summary>
    public static void SetBornDelay(int id, float bornDelay)
    {
        BGCUCompCache comp = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);

        if (comp != null)
        {
            BGCUMovement mover = comp.CMovment;
            if (mover != null)
            {
                // A new delay overwrites the old one: calling with 0.5 after 2.0 leaves the timer
                // at 0.5.
                mover.bornDelayTimer = bornDelay;
            }
        }
    }

    /// <summary>
    /// The three shadow methods call the shadow renderer only when it exists; this one switches on
    /// the planar shadow.
    /// </summary>
    public static void OnPlanarShadowOn(int id)
    {
        BGCUCompCache comp = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);

        if (comp != null)
        {
            if (comp.CShadowRenderer != null)
            {
                comp.CShadowRenderer.EnablePlanarShadow();
            }
        }
    }

    /// <summary>
    /// Switches on the fake shadow through the same shadow renderer; OnFakeShadowOff below turns it
    /// off again.
    /// </summary>
    public static void OnFakeShadowOn(int id)
    {
        BGCUCompCache comp = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);

        if (comp != null)
        {
            if (comp.CShadowRenderer != null)
            {
                comp.CShadowRenderer.EnableFakeShadow();
            }
        }
    }

    public static void OnFakeShadowOff(int id)
    {
        BGCUCompCache comp = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);

        if (comp != null)
        {
            if (comp.CShadowRenderer != null)
            {
                comp.CShadowRenderer.DisableFakeShadow();
            }
        }
    }

    /// <summary>
    /// The trailing parameters have defaults (0, empty strings, null descriptor), so Lua can pass
    /// only the first six values and the effect controller gets these defaults.
    /// </summary>
    public static void OnBodyEffectStart(int id, int bodyEfxType, float duration, string assetPath, float endDelay, bool saveTex, float param1 = 0, string assetPath2 = "", string assetPath3 = "", CSCUnitEffectCDesc effectDesc = null)
    {
        BGCUCompCache comp = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);

        if (comp != null)
        {
            if (comp.CEffectController != null)
            {
                comp.CEffectController.OnBodyEffectStart(bodyEfxType, duration, assetPath, endDelay, saveTex, param1, assetPath2, assetPath3, effectDesc);
            }
        }
    }

    /// <summary>
    /// Stops a body effect; the effect type and asset path are passed to the effect controller,
    /// which uses them to find the effect to stop.
    /// </summary>
    public static void OnBodyEffectStop(int id, int bodyEfxType, string assetPath)
    {
        BGCUCompCache comp = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);

        if (comp != null)
        {
            if (comp.CEffectController != null)
            {
                comp.CEffectController.OnBodyEffectStop(bodyEfxType, assetPath);
            }
        }
    }

    /// <summary>
    /// Runs one step of a fade-out on the unit's material. It needs both the effect and the data
    /// controller to exist. The step subtracts speed times the frame's deltaTime, so Lua must call
    /// it once per frame to keep the fade going.
    /// </summary>
    public static void FideOutEffectStart(int id, int bodyEfxType, float duration, string assetPath, float endDelay, float speed)
    {
        BGCUCompCache comp = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);

        if (comp != null)
        {
            if (comp.CEffectController != null && comp.CDataController != null)
            {
                Material _m = comp.CDataController.MeshRenderer.material;
                if (_m != null)
                {
                    float curAlpha = _m.GetFloat(ShaderConst._InvisibleAlpha);
                    // Worked example: alpha 1, speed 2, deltaTime 0.02 gives 1 − 0.04 = 0.96; at
                    // that rate the alpha reaches 0 after about 25 frames.
                    float newAlpha = curAlpha - speed * Time.deltaTime;
                    // Clamps at 0, so further calls after the fade ends leave the alpha at 0
                    // instead of making it negative.
                    if (newAlpha < 0)
                    {
                        newAlpha = 0;
                    }
                    _m.SetFloat(ShaderConst._InvisibleAlpha, newAlpha);
                }
            }
        }
    }

    /// <summary>
    /// Mirror of the fade-out: each call raises _InvisibleAlpha by speed times deltaTime, so it
    /// must also be called every frame.
    /// </summary>
    public static void FideAwayEffectStart(int id, int bodyEfxType, float duration, string assetPath, float endDelay, float speed)
    {
        BGCUCompCache comp = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);

        if (comp != null)
        {
            if (comp.CEffectController != null && comp.CDataController != null)
            {
                Material _m = comp.CDataController.MeshRenderer.material;
                if (_m != null)
                {
                    float curAlpha = _m.GetFloat(ShaderConst._InvisibleAlpha);
                    // Worked example: alpha 0.5, speed 1, deltaTime 0.016 gives 0.516.
                    float newAlpha = curAlpha + speed * Time.deltaTime;
                    // Clamps at 1, so repeated calls after full opacity leave the value at 1.
                    if (newAlpha > 1)
                    {
                        newAlpha = 1;
                    }
                    _m.SetFloat(ShaderConst._InvisibleAlpha, newAlpha);
                }
            }
        }
    }

    /// <summary>
    /// Passes the requested alpha to the effect controller; unlike the two fade methods, no
    /// per-frame stepping happens here.
    /// </summary>
    public static void OnChangeOpaque(int id, float alpha)
    {
        BGCUCompCache comp = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);

        if (comp != null)
        {
            if (comp.CEffectController != null)
            {
                comp.CEffectController.OnChangeOpaque(alpha);
            }
        }
    }

    public static void OnChangeFlicker(int id, bool flicker)
    {
        BGCUCompCache comp = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);

        if (comp != null)
        {
            if (comp.CEffectController != null)
            {
                comp.CEffectController.OnChangeFlicker(flicker);
            }
        }
    }

    /// <summary>
    /// Stores the skill target on the data controller first. Then, if the unit has a description
    /// and a turret, the turret snaps toward the target's current logic position right away instead
    /// of waiting for later updates.
    /// </summary>
    public static void OnUnitSetSkillTarget(int id, int targetNetID)
    {
        BGCUCompCache comp = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);

        if (comp != null)
        {
            if (comp.CDataController != null)
            {
                comp.CDataController.OnUnitSetSkillTarget(targetNetID);

                //表现部分的读技能目标信息，并立即强制转向
                CSCUnitCDesc unitCDesc = comp.CDataController.unitCDesc;
                if (unitCDesc != null)
                {
                    if (comp.CTurretCtrl != null)
                    {
                        WELRODEX.CSPoint2D pos = BattleLogicUtil.GetUnitCurPos(targetNetID);
                        // Compares squared length with 0.01, which means the turn is skipped when
                        // the target lies within 0.1 units of the logic origin. For example,
                        // (0.05, 0.05) gives 0.005 and no turn, while (3, 4) gives 25 and the
                        // turret turns.
                        if (pos.x * pos.x + pos.y * pos.y > 0.01f)
                        {
                            // Maps the 2D logic point to the ground plane: logic x becomes world x
                            // and logic y becomes world z. The height is filled in on the next
                            // line.
                            Vector3 target = new Vector3((float)pos.x, 0, (float)pos.y);
                            // Samples the terrain height so the turret aims at the ground point,
                            // not at height 0; for example, logic (3, 4) aims at world (3, terrain
                            // height, 4).
                            target.y = LuaUtil.TerrainSampleHeight(target);

                            comp.CTurretCtrl.OnTurretTurn(target);
                        }
                    }
                }
            }
        }
    }

    //修复飞行高度
    public static void OnUnitSetFlyHeight(int id, float flyHeight)
    {
        // Only updates the data controller; nothing here moves the unit right away.
        BGCUCompCache comp = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);

        if (comp != null)
        {
            if (comp.CDataController != null)
            {
                comp.CDataController.OnUnitSetFlyHeight(flyHeight);
            }
        }
    }

    //技能锁定转向，转身持续时间
    public static void OnUnitSetSkillSlowTurnTarget(int id, int targetNetID, float duration)
    {
        // Forwards the target and turn duration together, so the data controller receives both in
        // one call.
        BGCUCompCache comp = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);

        if (comp != null)
        {
            if (comp.CDataController != null)
            {
                comp.CDataController.OnUnitSetSkillSlowTurnTarget(targetNetID, duration);
            }
        }
    }

    //转向玩家点击处
    public static void OnMinTurn(int id, Vector3 targetPos, float maxSightAngle, float maxAttackDist)
    {
        // Data-controller work comes first: the sight angle, attack distance and point are stored,
        // and the turret faces the point. The movement controller's minimum turn runs after that,
        // and it runs even when the data controller is missing.
        BGCUCompCache comp = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);

        if (comp != null)
        {
            if (comp.CDataController != null)
            {

                // Records the sight angle and attack distance together with the clicked point
                // before any turning starts.
                comp.CDataController.OnUnitProperty(maxSightAngle, maxAttackDist, targetPos);

                CSCUnitCDesc unitCDesc = comp.CDataController.unitCDesc;
                if (unitCDesc != null)
                {
                    if (comp.CTurretCtrl != null)
                    {
                        //对于炮塔控制
                        comp.CTurretCtrl.OnTurretTurn(targetPos);
                    }
                }
            }

            // This block sits outside the data-controller check, so a unit with a movement
            // controller but no data controller still turns.
            if (comp.CMovmentCtrl != null)
            {
                //调用移动控制的最小转向
                comp.CMovmentCtrl.OnMinTurn(targetPos, maxSightAngle);
            }
        }
    }

    /// <summary>
    /// Pauses the animator controller; OnAnimatorResume below resumes it, and
    /// OnAnimatorCommonTrigger also resumes it before firing a trigger.
    /// </summary>
    public static void OnAnimatorPause(int id)
    {
        BGCUCompCache comp = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);

        if (comp != null)
        {
            if (comp.CAnimatorController != null)
            {
                comp.CAnimatorController.OnAnimatorPause();
            }
        }
    }

    public static void OnAnimatorResume(int id)
    {
        BGCUCompCache comp = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);

        if (comp != null)
        {
            if (comp.CAnimatorController != null)
            {
                comp.CAnimatorController.OnAnimatorResume();
            }
        }
    }

    /// <summary>
    /// Both the mode number and the transition duration go to the turret controller, which handles
    /// siege mode here.
    /// </summary>
    public static void OnSiegeMode(int id, int mode, float duration)
    {
        BGCUCompCache comp = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);

        if (comp != null)
        {
            if (comp.CTurretCtrl != null)
            {
                comp.CTurretCtrl.OnSiegeMode(mode, duration);
            }
        }
    }

    /// <summary>
    /// Ragdoll on and off are separate entry points, and both act only when a ragdoll controller
    /// exists.
    /// </summary>
    public static void OnRagdollOn(int id)
    {
        BGCUCompCache comp = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);

        if (comp != null)
        {
            if (comp.CRagdollCtrl != null)
            {
                comp.CRagdollCtrl.OnRagdollOn();
            }
        }
    }

    public static void OnRagdollOff(int id)
    {
        BGCUCompCache comp = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);

        if (comp != null)
        {
            if (comp.CRagdollCtrl != null)
            {
                comp.CRagdollCtrl.OnRagdollOff();
            }
        }
    }


    /// <summary>
    /// Because the animator is resumed before the trigger is set, firing any trigger also ends an
    /// earlier OnAnimatorPause.
    /// </summary>
    public static void OnAnimatorCommonTrigger(int id, string trigger)
    {
        BGCUCompCache comp = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);

        if (comp != null)
        {
            if (comp.CAnimatorController != null)
            {
                //在设置条件之前，先挂靠动画控制器
                comp.CAnimatorController.OnAnimatorResume();
                comp.CAnimatorController.OnAnimatorCommonTrigger(trigger);
            }
        }
    }

    /// <summary>
    /// Gives the turret a duration so it can ease toward the target, unlike OnTurretTurn, which
    /// passes only the position.
    /// </summary>
    public static void OnTurretEaseTurn(int id, float duration, Vector3 target)
    {
        BGCUCompCache comp = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);

        if (comp != null)
        {
            if (comp.CTurretCtrl != null)
            {
                comp.CTurretCtrl.OnTurretEaseTurn(duration, target);
            }
        }
    }

    /// <summary>
    /// The state id and operation code are passed as given to the turret controller.
    /// </summary>
    public static void OnSimpleStateOp(int id, int stateID, int op)
    {
        BGCUCompCache comp = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);

        if (comp != null)
        {
            if (comp.CTurretCtrl != null)
            {
                comp.CTurretCtrl.OnSimpleStateOp(stateID,op);
            }
        }
    }

    //包含隐身特效渲染器 和 特效控制器的隐身处理
    public static void OnInvisibilityChange(int id, int stateID)
    {
        // The invisibility renderer and the effect controller are updated separately. A unit can
        // have either one, and each present component gets the same state id.
        BGCUCompCache comp = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);

        if (comp != null)
        {
            BGCUInvisibilityEfxRenderer renderer = comp.CInvisibilityEfxRenderer;
            if (renderer != null)
            {
                renderer.OnInvisibilityChange(stateID);
            }

            if (comp.CEffectController != null)
            {
                comp.CEffectController.OnInvisibilityChange(stateID);
            }
        }
    }

    // 修改马赛克阻挡的遮挡效果, 0是退出马赛克阻挡, 1~4道具墙Mat idx
    public static void OnChangeInvisibleMat(int id, int idx)
    {
        // The index is passed straight to the renderer without any range check here.
        BGCUCompCache comp = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);

        if (comp != null)
        {
            BGCUInvisibilityEfxRenderer renderer = comp.CInvisibilityEfxRenderer;
            if (renderer != null)
            {
                renderer.SetCurInvisibleMat(idx);
            }
        }
    }

    /// <summary>
    /// The data controller must exist before the top-object controller is used, even though only
    /// the top-object controller is called.
    /// </summary>
    public static void OnInitHpStateWord(int id, string strSuper, string strImmune)
    {
        BGCUCompCache comp = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);

        if (comp != null)
        {
            if (comp.CDataController != null)
            {
                if (comp.CUnitTopObjCtrl != null)
                {
                    comp.CUnitTopObjCtrl.InitHpStateWord(strSuper, strImmune);
                }
            }
        }
    }

    //血条状态优先级 图标状态 > 文字状态
    public static void OnChangeHealthBarState(int id, int stateId, float bfTime)
    {
        // The state id and the delay are passed to the top-object controller, which applies the
        // icon-over-text priority described above.
        BGCUCompCache comp = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);

        if (comp != null)
        {
            if (comp.CDataController != null)
            {
                if (comp.CUnitTopObjCtrl != null)
                {
                    comp.CUnitTopObjCtrl.ChangeHealthBarState(stateId, bfTime);
                }
            }
        }
    }

    /// <summary>
    /// Creates the health bar. It returns early if the unit has no description or its hp_type is
    /// NONE, then picks a bar type from the team and hp_type.
    /// </summary>
    public static void OnCreateHealthBar(int id, bool isRedTeam)
    {
        BGCUCompCache comp = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);

        if (comp != null)
        {
            if (comp.CDataController != null)
            {
                if (comp.CUnitTopObjCtrl != null)
                {
                    CSCUnitCDesc unitCDesc = comp.CDataController.unitCDesc;

                    if (unitCDesc == null)
                    {
                        return;
                    }

                    if (unitCDesc.hp_type == (int)HpBarConfig.HP_TYPE.NONE)
                    {
                        return;
                    }

                    int netId = comp.CDataController.netID;

                    float bfTime = unitCDesc.blood_bar_apear_delay;
                    // The bar height scales with the unit, for example a height of 2 at scale 1.5
                    // puts the bar at 3.
                    float height = unitCDesc.height * unitCDesc.scale;
                    // This starting value is always replaced below: a red-team hero gets eHeroHp,
                    // any other red-team unit gets ePetHp, and every non-red unit gets eMonsterHp.
                    // That last case covers every non-red unit because NONE has already returned.
                    UIHealthBarRoot.HpBarType type = UIHealthBarRoot.HpBarType.eHeroHp;
                    if (isRedTeam)
                    {
                        if (unitCDesc.hp_type == (int)HpBarConfig.HP_TYPE.HERO)
                        {
                            type = UIHealthBarRoot.HpBarType.eHeroHp;
                        }
                        else
                        {
                            type = UIHealthBarRoot.HpBarType.ePetHp;
                        }
                    }
                    else if (unitCDesc.hp_type != (int)HpBarConfig.HP_TYPE.NONE)
                    {
                        type = UIHealthBarRoot.HpBarType.eMonsterHp;
                    }

                    comp.CUnitTopObjCtrl.CreateHealthBar((int)type, netId, bfTime, height);
                }
            }
        }
    }

    /// <summary>
    /// Shows floating combat text with the same filters as the health bar. Units with no
    /// description or hp_type NONE get nothing, and red-team units other than heroes return early.
    /// </summary>
    public static void OnCreateFlyFont(int id, int flyFontType, bool isRedTeam, string hitVal)
    {
        BGCUCompCache comp = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);

        if (comp != null)
        {
            if (comp.CDataController != null)
            {
                if (comp.CUnitTopObjCtrl != null)
                {
                    CSCUnitCDesc unitCDesc = comp.CDataController.unitCDesc;

                    if (unitCDesc == null)
                    {
                        return;
                    }

                    if (unitCDesc.hp_type == (int)HpBarConfig.HP_TYPE.NONE)
                    {
                        return;
                    }

                    // After this check, a red-team unit that reaches the lines below must be a
                    // hero.
                    if ((isRedTeam == true) && (unitCDesc.hp_type != (int)HpBarConfig.HP_TYPE.HERO))
                    {
                        return;
                    }

                    // Because red-team non-heroes have already returned, showFlyFont ends up true
                    // exactly when isRedTeam is true. Non-red units still reach
                    // CreateBattleFlyFont, but with false.
                    bool showFlyFont = false;
                    if ((isRedTeam == true) && (unitCDesc.hp_type == (int)HpBarConfig.HP_TYPE.HERO))
                    {
                        showFlyFont = true;
                    }

                    float height = unitCDesc.height * unitCDesc.scale;

                    comp.CUnitTopObjCtrl.CreateBattleFlyFont(flyFontType, showFlyFont, height, hitVal);
                }
            }
        }
    }

    /// <summary>
    /// Needs no unit lookup; it asks UIHealthBarRoot to preload the given number of bars of one
    /// type.
    /// </summary>
    public static void PreloadHealthBar(int type, int count)
    {
        UIHealthBarRoot.PreloadHealthBar(type, count);
    }

    /// <summary>
    /// Same as PreloadHealthBar, but for floating text entries.
    /// </summary>
    public static void PreloadFlyFont(int type, int count)
    {
        UIHealthBarRoot.PreloadFlyFont(type, count);
    }

    /// <summary>
    /// Only units whose hp_type is HERO get tips; every other unit returns before anything is
    /// created.
    /// </summary>
    public static void OnCreateUnitTopTips(int id, string strTips)
    {
        BGCUCompCache comp = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);

        if (comp != null)
        {
            if (comp.CDataController != null)
            {
                if (comp.CUnitTopObjCtrl != null)
                {
                    CSCUnitCDesc tUnitCDesc = comp.CDataController.unitCDesc;

                    if (tUnitCDesc == null)
                    {
                        return;
                    }

                    if (tUnitCDesc.hp_type != (int)HpBarConfig.HP_TYPE.HERO)
                    {
                        return;
                    }

                    // The tip uses the same scaled height as the health bar, height times scale.
                    float height = tUnitCDesc.height * tUnitCDesc.scale;

                    comp.CUnitTopObjCtrl.CreateUnitTopTips(height, strTips);
                }
            }
        }
    }

    /// <summary>
    /// Uses the same HERO-only filter as OnCreateUnitTopTips, so hiding is skipped for units that
    /// could never have shown a tip.
    /// </summary>
    public static void OnHideUnitTopTips(int id)
    {
        BGCUCompCache comp = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);

        if (comp != null)
        {
            if (comp.CDataController != null)
            {
                if (comp.CUnitTopObjCtrl != null)
                {
                    CSCUnitCDesc tUnitCDesc = comp.CDataController.unitCDesc;

                    if (tUnitCDesc == null)
                    {
                        return;
                    }

                    if (tUnitCDesc.hp_type != (int)HpBarConfig.HP_TYPE.HERO)
                    {
                        return;
                    }

                    comp.CUnitTopObjCtrl.HideUnitTopTips();
                }
            }
        }
    }

    #region 小龙相关
    /// <summary>
    /// Forwards a single-target attack, with hit delay, interval, offset, effect, quality and
    /// effect lifetime, to the drone controller. Units without one ignore it.
    /// </summary>
    public static void OnAttackTarget(int id, int targetID, float hitDelay, float hitInterval, float offset, string hitEfx, int quality, float hitLifeTime)
    {
        BGCUCompCache comp = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);

        if ((comp != null) && (comp.CDroneCtrl != null))
        {
            if (comp.CDroneCtrl != null)
            {
                comp.CDroneCtrl.OnAttackTarget(targetID, hitDelay, hitInterval, offset, hitEfx, quality, hitLifeTime);
            }
        }
    }

    /// <summary>
    /// The count is passed to the drone controller as given.
    /// </summary>
    public static void OnSpawnDroneToNumber(int id, int count)
    {
        BGCUCompCache comp = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);

        if ((comp != null) && (comp.CDroneCtrl != null))
        {

            if (comp.CDroneCtrl != null)
            {
                comp.CDroneCtrl.OnSpawnDroneToNumber(count);
            }
        }
    }

    /// <summary>
    /// Unlike OnAttackTarget, no target id or offset is given; the drone controller chooses the
    /// targets.
    /// </summary>
    public static void OnAttackMultiTarget(int id, float hitDelay, float hitInterval, string hitEfx, int quality, float hitLifeTime)
    {
        BGCUCompCache comp = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);

        if ((comp != null) && (comp.CDroneCtrl != null))
        {
            if (comp.CDroneCtrl != null)
            {
                comp.CDroneCtrl.OnAttackMultiTarget(hitDelay, hitInterval, hitEfx, quality, hitLifeTime);
            }
        }
    }

    #endregion

    //for特效和BUFF特效挂点表现管理器 //如果挂到身体上buff给id，否则buff给targetInstID
    public static void OnAddEfxToAnchor( int id, int efxID, int anchorIndex, float duration, int boolAttr, bool isBuffEfx, int targetInstID )
	{
        // Anchor index, duration, attribute flags and the buff flag all go to the unit's effect
        // controller. When the effect is not on the unit's own body, targetInstID identifies the
        // other object.
        BGCUCompCache comp = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy( id );

		if( comp != null )
		{
			//单位身上挂点特效
			if( comp.CEffectController != null )
			{
				comp.CEffectController.OnAddEfxToAnchor( efxID, anchorIndex, duration, boolAttr, isBuffEfx, targetInstID );
			}
		}
	}

    //自定义组合PET大BUFF实现框架
    //BUFF_CATEGORY表格对应 见已填写的1号大BUFF表格
    public static void OnBuffAdd( int id, int buffID, int buffInstIdx, int quality, int caster, float exitTime, float addDelay, int buffSkinID )
    {   
        // The buff's id, instance index, quality, caster, exit time, add delay and skin id all
        // reach the buff display together.
        BGCUCompCache comp = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy( id );

        if( comp != null )
        {
            if( comp.CBuffDisplay != null )
            {
                comp.CBuffDisplay.OnBuffAdd(buffID, buffInstIdx, quality, caster, exitTime, addDelay, buffSkinID);
            }
        }
    }

    public static void OnBuffRemove( int id, int buffID, int buffInstIdx, int quality )
    {
        // Removal uses buffID, buffInstIdx and quality, the same first values that OnBuffAdd
        // passed, so the display can match the instance to remove.
        BGCUCompCache comp = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy( id );

        if( comp != null )
        {
			if (comp.CBuffDisplay != null)
			{
				comp.CBuffDisplay.OnBuffRemove(buffID, buffInstIdx, quality);
			}
        }
    }

    //BUFF特效随附能力使能 Tips：特效都默认本身是绑定到身体上的buff特效！
    public static void OnBuffSetActive(int id, int buffID, bool active)
    {
        // Only the buff id and the flag are passed, so the buff display decides which of the
        // buff's effects to turn on or off.
        BGCUCompCache comp = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (comp != null)
        {
			if (comp.CBuffDisplay != null)
			{
				comp.CBuffDisplay.OnBuffSetActive(buffID, active);
			}
        }
    }

    /// <summary>
    /// Layer index and weight are passed straight to the animator controller.
    /// </summary>
    public static void OnSetAnimatorLayerWeight(int id, int layer, float weight)
    {
        BGCUCompCache comp = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy( id );

        if (comp != null)
        {
            if (comp.CAnimatorController != null)
            {
                //设置动画混合层的权值
                comp.CAnimatorController.OnSetAnimatorLayerWeight(layer, weight);
            }
        }
    }

    /// <summary>
    /// The force, point, radius and upward modifier are passed unchanged to the ragdoll controller,
    /// so only units with a ragdoll react.
    /// </summary>
    public static void OnExplosion(int id, float force, Vector3 explosionPoint, float radius, float upwardsModifier)
    {
        BGCUCompCache comp = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);

        if (comp != null)
        {
            if (comp.CRagdollCtrl != null )
            {
                comp.CRagdollCtrl.OnExplosion(force, explosionPoint, radius, upwardsModifier);
            }
        }
    }

    //在回收之前清除涉及到的所有挂点特效
    public static void OnClearAllAnchorEffectBeforeRecycle(int id)
    {
        // Both the effect controller and the buff display clear their anchored effects, each only
        // if it exists. Call this before the unit is recycled, so no effects stay attached to an
        // object about to be reused.
        BGCUCompCache comp = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);

        if (comp != null)
        {
            if (comp.CEffectController != null)
            {
                comp.CEffectController.OnClearAllAnchorEffectBeforeRecycle();
            }
            if (comp.CBuffDisplay != null)
            {
                comp.CBuffDisplay.OnClearAllAnchorEffectBeforeRecycle();
            }
        }
    }

    //切换移动类型
	public static void SetBGCUMover(int id, int movemode)
	{
		// The integer mode is passed to the mover's SetActiveBornMover, which selects the active
		// mover.
		BGCUCompCache comp = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
	
		if (comp != null)
		{
			if (comp.CMovment != null)
			{
				comp.CMovment.SetActiveBornMover(movemode);
			}
		}
	}

    /// <summary>
    /// Lua passes the target as three separate floats, which are put together into a Vector3 here
    /// before being passed to the mover with the time.
    /// </summary>
    public static void SetFixedTimeTargetMoverInfo(int id, float time, float targetPosX, float targetPosY, float targetPosZ)
    {
        BGCUCompCache comp = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);

        if (comp != null)
        {
            if (comp.CMovment != null)
            {
                comp.CMovment.SetFixedTimeTargetMoverInfo(time, new Vector3(targetPosX, targetPosY, targetPosZ));
            }
        }
    }

    //游戏启动时引擎红端向表现层主动推送特效级别，不依赖画质的配置开关值。
    public static void RefreshUnitEffectLevel(int id, int attackEffectLevel, int hitEffectLevel, int buffEffectLevel, int unitEffectLevel, int bulletEffectLevel, int meshLevel, int fakeShadowLevel)
    {
        // The seven effect levels go to the data controller in the same order as the parameters,
        // so changing the order on either side would mix them up.
        BGCUCompCache comp = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (comp != null)
        {
            if (comp.CDataController != null)
            {
                comp.CDataController.RefreshEffectLevel(
                    attackEffectLevel, hitEffectLevel, buffEffectLevel, unitEffectLevel, bulletEffectLevel, meshLevel, fakeShadowLevel
                );
            }
        }
    }
};
