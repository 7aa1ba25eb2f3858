/*
 * Connects integer object IDs to Unity GameObjects and their BGCUCompCache components, so a
 * scripting layer can create, move, animate and decorate battle objects by ID. Nearly every method
 * resolves the ID through the BGObjectInstanceIDManager singleton, stops quietly (or returns a
 * default such as 0, false or -1) when nothing is registered, and otherwise forwards to one
 * sub-controller held by the cache. The GObjInitAs methods must run first for an ID, because they
 * create and register the cache that the other methods look up. Shared state is the manager's ID,
 * net-ID and cache maps, plus one static selection flag.
 */
using System;
using UnityEngine;
using static CSCDll;
using WELRODEX;

public static class LuaObjectUtil
{
    private static f_v_i1f3 xp;
    private static f_v_i1f4 xq;

    public static void RegisterFFI()
    {

    }

    /// <summary>
    /// Starts false and is only ever set to true by EnableAllUnitSelect; no method here clears it,
    /// so once enabled it stays on for the rest of the process.
    /// </summary>
    private static bool sEnableAllUnitSelect = false;

    public static bool GetEnableAllUnitSelect()
    {
        return sEnableAllUnitSelect;
    }

    /// <summary>
    /// Needs a registered cache with a weapon controller; each missing piece is logged as an error
    /// and the call is dropped without switching anything.
    /// </summary>
    public static void GObjSwitchWeapon(int objID, int weaponID)
    {
        var compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(objID);
        if(compCache == null)
        {
            GSELogBase.LogErr("GObjSwitchWeapon compCache == null");
            return;
        }
        if(compCache.CWeaponCtrl == null)
        {
            GSELogBase.LogErr("GObjSwitchWeapon CWeaponCtrl == null");
            return;
        }
        compCache.CWeaponCtrl.SwitchWeapon(weaponID);
    }

    public static void EnableAllUnitSelect()
    {
        sEnableAllUnitSelect = true;
    }

    /// <summary>
    /// Prepares an object as a battle unit, or re-prepares it. The net ID is mapped to the object
    /// before the cache is touched, so later net-ID lookups such as GetHeroCompnentCache can find
    /// it even when the unit setup that follows fails.
    /// </summary>
    public static void GObjInitAsUnit(int id, int resID,int netID,int skinResID)
    {
        var obj = BGObjectInstanceIDManager.GetInstance().GetObjectByInstanceID(id);
        if (obj == null) return;

        //connect lua's net id and csharp's gobject id
        BGObjectInstanceIDManager.GetInstance().AddNetIDObjIDMap(obj, netID);


        // A missing cache gets a new component, is registered and receives the full
        // InitAsBattleUnit. An existing cache is re-initialised with the slow path when it has no
        // data controller, is typed as something other than BattleUnit, or holds a different
        // resID. A cache that is already a battle unit with the same resID is reused unchanged, so
        // calling this twice with the same arguments does not rebuild the unit.
        var compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if(compCache == null)
        {
            compCache = obj.AddComponent<BGCUCompCache>();
            BGObjectInstanceIDManager.GetInstance().AddCompCache(obj, compCache);
            compCache.InitAsBattleUnit(resID,skinResID);
        }
        else if(compCache.CDataController == null)
        {
            compCache.InitAsBattleUnitSlow(resID,skinResID);
        }
        else if (compCache != null && compCache.type != U1UnitCompType.BattleUnit)
        {
            compCache.InitAsBattleUnitSlow(resID, skinResID);
        }
        else if (compCache != null && compCache.CDataController != null && compCache.CDataController.resID != resID)
        {
            compCache.InitAsBattleUnitSlow(resID, skinResID);
        }
        if (compCache != null)
        {
            // Only the object whose net ID matches this team's hero gets hero setup; Active is
            // called for every unit either way.
            if (netID == BattleLogicUtil.GetHeroNetID(BattleLogicUtil.myTeamIdx))
            {
                compCache.InitAsHero();
            }
            compCache.Active();
            // Fixed properties are pushed only for positive net IDs, so a net ID of 0 or below
            // still activates the unit but skips this step. The block radius comes from the
            // server-side description found by resID, while fly height, visual radius and turn
            // values come from the client description on the data controller.
            if (netID > 0)
            {
                try {
                    CSCUnitCDesc unitCDesc = compCache.CDataController.unitCDesc;
                    CSCUnitSDesc sDesc = CSCGameDB.GetInstance().GetUnitSDesc(compCache.CDataController.resID);
                    compCache.CDataController.OnUnitFixedProperty(netID, unitCDesc.fly_height, (float)sDesc.block_radius, unitCDesc.visual_radius, unitCDesc.move_turn_speed, unitCDesc.turn_type);
                }
                catch (Exception e) {
                    // Any failure while reading the descriptions is rethrown as a new exception
                    // whose message is the object's name followed directly by its instance ID, for
                    // example "Soldier12345".
                    throw new Exception(compCache.gameObject.name + "" + compCache.gameObject.GetInstanceID());
                }
            }
        }

    }

    /// <summary>
    /// Adds and initialises a bullet cache only when the object exists and has none. An existing
    /// cache of another type is switched with the slow path, and a cache that is already Bullet is
    /// left alone. If the object is missing and no cache exists, nothing happens.
    /// </summary>
    public static void GObjInitAsBullet(int id)
    {
        var obj = BGObjectInstanceIDManager.GetInstance().GetObjectByInstanceID(id);
        var compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if(obj != null && compCache == null)
        {
            compCache = obj.AddComponent<BGCUCompCache>();
            BGObjectInstanceIDManager.GetInstance().AddCompCache(obj, compCache);
            compCache.InitAsBullet();
        }
        else if(compCache != null && compCache.type != U1UnitCompType.Bullet)
        {
            compCache.InitAsBulletSlow();
        }
    }

    /// <summary>
    /// Effects only get a U1SceneObj component, added at most once. No component cache is created
    /// or registered here, so cache-based methods such as ClearEfx do nothing for an ID set up only
    /// this way.
    /// </summary>
    public static void GObjInitAsEfx(int id)
    {
        var obj = BGObjectInstanceIDManager.GetInstance().GetObjectByInstanceID(id);
        if (obj != null && obj.GetComponent<U1SceneObj>() == null)
        {
            obj.AddComponent<U1SceneObj>();
        }
    }

    /// <summary>
    /// Reports the world position. A missing object yields (0,0,0), which callers cannot tell apart
    /// from an object that really sits at the origin.
    /// </summary>
    public static void GObjGetPosition(int id, out float x, out float y, out float z)
    {
        GameObject obj = BGObjectInstanceIDManager.GetInstance().GetObjectByInstanceID(id);
        if (obj != null)
        {
            Vector3 v = obj.transform.position;
            x = v.x;
            y = v.y;
            z = v.z;
        }
        else
        {
            x = 0;
            y = 0;
            z = 0;
        }
    }

    /// <summary>
    /// The same position is written both to the transform, through LuaUtil, and to the movement
    /// component when there is one, so the two stay in step.
    /// </summary>
    public static void GObjSetPosition(int id, float x, float y, float z)
    {
        GameObject obj = BGObjectInstanceIDManager.GetInstance().GetObjectByInstanceID(id);
        if (obj == null) return;

        LuaUtil.GObjSetPosition(obj, x, y, z);
        var compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if(compCache != null && compCache.CMovment != null)
        {
            compCache.CMovment.SetPosition(new Vector3(x,y,z));
        }
    }

    public static void GObjSetPositionAddTerrainHeight(int id, float x, float flyHeight, float z)
    {
        GameObject obj = BGObjectInstanceIDManager.GetInstance().GetObjectByInstanceID(id);
        if (obj == null) return;

        // The terrain is sampled at (x, 0, z), and flyHeight is added to give the vertical
        // coordinate, which is passed as y even though it is named newZ. With a terrain height of
        // 2.5 and a flyHeight of 1, the object is placed at (x, 3.5, z).
        float newZ = LuaUtil.TerrainSampleHeight(new Vector3(x, 0, z)) + flyHeight;
        LuaUtil.GObjSetPosition(obj, x, newZ, z);
        var compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (compCache != null && compCache.CMovment != null)
        {
            compCache.CMovment.SetPosition(new Vector3(x, newZ, z));
        }
    }

    /// <summary>
    /// Adds a world-space offset directly to the transform; unlike GObjSetPosition, it does not
    /// update the movement component.
    /// </summary>
    public static void GObjOffsetGlobalPosition(int id, float x, float y, float z)
    {
        GameObject obj = BGObjectInstanceIDManager.GetInstance().GetObjectByInstanceID(id);
        if (obj == null) return;

        obj.transform.position += new Vector3(x, y, z);
    }

    /// <summary>
    /// Returns the local rotation, while GObjGetPosition returns the world position. An unknown ID
    /// gives the identity rotation.
    /// </summary>
    public static Quaternion GObjGetRotation(int id)
    {
        GameObject obj = BGObjectInstanceIDManager.GetInstance().GetObjectByInstanceID(id);
        if (obj == null) return Quaternion.identity;

        return obj.transform.localRotation;
    }

    public static void GObjGetEulerAngles(int id, out float x, out float y, out float z)
    {
        GameObject obj = BGObjectInstanceIDManager.GetInstance().GetObjectByInstanceID(id);
        if (obj == null) { x = y = z = 0; return; }
        var euler = obj.transform.localEulerAngles;
        x = euler.x; y = euler.y; z = euler.z;
    }

    /// <summary>
    /// Resolved through the cache rather than the GameObject, so an object without a registered
    /// cache ignores the call. The local rotation is applied to the cached transform and mirrored
    /// into movement when present.
    /// </summary>
    public static void GObjSetRotation(int id, Quaternion rot)
    {
        BGCUCompCache compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (compCache == null) return;

        compCache.CTransform.localRotation = rot;
        BGCUMovement movement = compCache.CMovment;
        if(movement != null)
        {
            movement.SetRotation(rot);
        }

    }

    /// <summary>
    /// Builds the quaternion from its four raw components as given, without normalising them, and
    /// then applies it like GObjSetRotation.
    /// </summary>
    public static void GObjSetRotationRaw(int id, float x, float y, float z, float w)
    {
        BGCUCompCache compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (compCache == null) return;

        var rot = new Quaternion(x, y, z, w);
        compCache.CTransform.localRotation = rot;
        BGCUMovement movement = compCache.CMovment;
        if (movement != null)
        {
            movement.SetRotation(rot);
        }

    }

    /// <summary>
    /// Euler angles are in degrees and are turned into a quaternion by Unity before being applied
    /// like GObjSetRotation.
    /// </summary>
    public static void GObjSetEulerAngles(int id, float x, float y, float z)
    {
        BGCUCompCache compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (compCache == null) return;

        Quaternion rot = Quaternion.Euler(new Vector3(x, y, z));
        compCache.CTransform.localRotation = rot;
        BGCUMovement movement = compCache.CMovment;
        if (movement != null)
        {
            movement.SetRotation(rot);
        }
    }

    public static void GObjSetScale(int id, float x, float y, float z)
    {
        GameObject obj = BGObjectInstanceIDManager.GetInstance().GetObjectByInstanceID(id);
        if (obj == null) return;

        obj.transform.localScale = new Vector3(x, y, z);
    }

    /// <summary>
    /// SetParent with a single argument keeps the object's world position, so reparenting, or
    /// detaching with a null parent, does not move it on screen.
    /// </summary>
    public static void GObjSetParent(int id, GameObject parentObj)
    {
        GameObject obj = BGObjectInstanceIDManager.GetInstance().GetObjectByInstanceID(id);
        if (obj == null) return;

        if (parentObj != null)
        {
            obj.transform.SetParent(parentObj.transform);
        }
        else
        {
            obj.transform.SetParent(null);
        }
    }

    public static void PrefabReset(int id)
    {
        GameObject obj = BGObjectInstanceIDManager.GetInstance().GetObjectByInstanceID(id);
        if (obj == null) return;
        LuaUtil.PrefabReset(obj);
    }


    /// <summary>
    /// Plays an effect on a unit's anchor and returns the effect GameObject's instance ID, or -1
    /// when there is no cache, the fog-of-war renderer reports the unit as not visible, no effect
    /// controller exists, or the effect cannot be created.
    /// </summary>
    public static int GObjEfxPlay(int id, string efxPath, int anchorIdx, int quality, double offsetX, double offsetY, double offsetZ, double duration, int packedAnchorParam, int targetInstID = -1, bool isHitEfx = false)
    {
        BGCUCompCache compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (compCache == null)
        {
            return -1;
        }
        var fowRender = compCache.CFOWRenderers;
        if (fowRender != null && fowRender.isVisible == false)
        {
            return -1;
        }
        
        // The duration arrives as a double and is narrowed to float once, so any substitution
        // below can replace it.
        float time = (float)duration;
        var cdc = compCache.CDataController;
        CSCUnitCDesc unitCDesc = null;
        if(cdc != null)
        {
            unitCDesc = cdc.unitCDesc;
            // For a hit effect on a unit in simple state 23 that has a non-empty hit_efx, the
            // unit's own hit effect replaces the requested one. Its duration is at least one
            // second (0.4 becomes 1), the anchor is looked up by hit_efx_anchor or "root" with
            // index 0 as a fallback, the anchor flags are repacked and the offsets are cleared.
            bool isDead = BattleLogicUtil.UnitHasSimpleState(cdc.netID, 23);
            if (isHitEfx && isDead && unitCDesc.hit_efx != string.Empty)
            {
                efxPath = unitCDesc.hit_efx;
                time = Mathf.Max(unitCDesc.hit_efx_duration,1);
                if (!DeathDisplayUtil.unitAnchors.TryGetValue(!string.IsNullOrEmpty(unitCDesc.hit_efx_anchor)?unitCDesc.hit_efx_anchor:"root",out anchorIdx))
                {
                    anchorIdx = 0;
                }
                packedAnchorParam = DeathDisplayUtil.PackEfxAnchorAttr(true, true, true, true, false);
                offsetX = 0; offsetY = 0; offsetZ = 0;
            }
        }

        // The substitution above runs before this check, but a unit without an effect controller
        // still gets -1 and no effect.
        if (compCache.CEffectController == null) return -1;

        int efxID = 0;
        GameObject efxObj = LuaUtil.CreateEffectByQuality(quality, efxPath, time, out efxID);
        if (efxObj == null)
        {
            return -1;
        }
        // if compCache is preloaded, scale would be zero. 
        // set it to normal
        efxObj.transform.localScale = compCache.transform.localScale;
        // The offset is applied only after the effect has been handed to the anchor.
        compCache.CEffectController.OnAddEfxToAnchor(efxID, anchorIdx, time, packedAnchorParam, false, targetInstID);

        LuaUtil.GObjOffsetGlobalPosition(efxObj, (float)offsetX, (float)offsetY, (float)offsetZ);
        return efxObj.GetInstanceID();
    }
    /// <summary>
    /// Arms a sniper-bullet effect to fly toward a target. The controller's target, start position,
    /// speed and attack flag are set before the target's cache is checked, so the bullet is armed
    /// even when the aim offset below cannot be computed.
    /// </summary>
    public static void GobjEfxSetSnipeBulletController(int id, int targetID, double startX, double startY, double startZ, double speed)
    {
        GameObject efx = BGObjectInstanceIDManager.GetInstance().GetObjectByInstanceID(id);
        GameObject target = BGObjectInstanceIDManager.GetInstance().GetObjectByInstanceID(targetID);
        if (efx == null || target == null)
        {
            return;
        }
        var snipeBulletCtrl = efx.GetComponent<SnipeBulletController>();
        if (snipeBulletCtrl == null)
        {
            return;
        }
        snipeBulletCtrl.targetTans = target.transform;
        snipeBulletCtrl.startPos = new Vector3((float)startX, (float)startY, (float)startZ);
        snipeBulletCtrl.speed = (float)speed;
        snipeBulletCtrl.attack = true;
        var cacheTarget = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(target);
        if (cacheTarget == null)
        {
            return;
        }
        var dataController = cacheTarget.CDataController;
        if (dataController != null)
        {
            var u3dTargetUnitDesc = dataController.unitCDesc;
            // Aims at 30% of the target's scaled height: a height of 2 with a scale of 1.5 gives a
            // vertical offset of 0.9.
            snipeBulletCtrl.targetOffset.y = u3dTargetUnitDesc.height * u3dTargetUnitDesc.scale * 0.3f;
        }
    }

    public static void GObjEfxPosFixSetTarget(int efxID, int targetID)
    {
        GameObject efx = BGObjectInstanceIDManager.GetInstance().GetObjectByInstanceID(efxID);
        GameObject target = BGObjectInstanceIDManager.GetInstance().GetObjectByInstanceID(targetID);
        if (efx == null || target == null) return;

        EfxPosFix fix = efx.GetComponent<EfxPosFix>();
        if(fix != null)
        {
            fix.SetTarget(target.transform);
        }
    }

    /// <summary>
    /// Both objects and a SimpleLineCtrl on the line object are required. The timer starts equal to
    /// disappearDelay, so each call restarts the countdown from its full length.
    /// </summary>
    public static void GObjSetSimpleLineCtrl(int id, int targetID, double disappearDelay, double x1, double y1, double z1, double x2, double y2, double z2)
    {


        GameObject line = BGObjectInstanceIDManager.GetInstance().GetObjectByInstanceID(id);
        GameObject target = BGObjectInstanceIDManager.GetInstance().GetObjectByInstanceID(targetID);
        if (line == null || target == null) return;

        SimpleLineCtrl lineCtrl = line.GetComponent<SimpleLineCtrl>();
        if (lineCtrl == null) return;


        lineCtrl.targetTans = target.transform;
        lineCtrl.disappearDelay = (float)disappearDelay;
        lineCtrl.selfOffset = new Vector3((float)x1, (float)y1, (float)z1);
        lineCtrl.targetOffset = new Vector3((float)x2, (float)y2, (float)z2);
        lineCtrl.isEnable = true;
        lineCtrl.timer = (float)disappearDelay;
    }

    public static void GObjSetSimpleLineCtrlEnable(int id, bool enable)
    {
        var line = BGObjectInstanceIDManager.GetInstance().GetObjectByInstanceID(id);
        if (line == null) return;

        var lineCtrl = line.GetComponent<SimpleLineCtrl>();
        if (lineCtrl == null) return;

        lineCtrl.SetEnable(enable);
    }

    /// <summary>
    /// Unity's boolean test on the Animation and its state rejects a missing component as well as
    /// an unknown clip name. The speed is set before playback, and a fade-in greater than 0
    /// cross-fades, while 0 or less starts the clip immediately.
    /// </summary>
    public static void AnimationPlay(int id, string anim, float fadeInTime, float fadeOutTime, float speed)
    {
        BGCUCompCache compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (compCache == null) return;

        Animation animation = compCache.CAnimation;
        if (!animation || !animation[anim]) return;

        animation[anim].speed = speed;
        if (fadeInTime > 0)
        {
            animation.CrossFade(anim, fadeInTime);
        }
        else
        {
            animation.Play(anim);
        }
    }

    /// <summary>
    /// A null or empty clip name stops every clip on the component; otherwise only the named clip
    /// stops.
    /// </summary>
    public static void AnimationStop(int id, string anim)
    {
        BGCUCompCache compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (compCache == null) return;

        Animation animation = compCache.CAnimation;
        if (animation == null) return;

        if (string.IsNullOrEmpty(anim)) animation.Stop();
        else animation.Stop(anim);
    }

    /// <summary>
    /// Pausing disables the Animation component instead of stopping clips, so AnimationResume can
    /// continue from the current state times by enabling it again.
    /// </summary>
    public static void AnimationPause(int id)
    {
        BGCUCompCache compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (compCache == null) return;

        Animation animation = compCache.CAnimation;
        if (animation == null) return;
        animation.enabled = false;
    }

    public static void AnimationResume(int id)
    {
        BGCUCompCache compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (compCache == null) return;

        Animation animation = compCache.CAnimation;
        if (animation == null) return;
        animation.enabled = true;
    }

    /// <summary>
    /// Returns 0 for a missing cache, component or clip, which cannot be told apart from a clip
    /// whose length is 0.
    /// </summary>
    public static float AnimationGetLength(int id, string anim)
    {
        BGCUCompCache compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (compCache == null) return 0;

        Animation animation = compCache.CAnimation;
        if (!animation || !animation[anim]) return 0;
        return animation[anim].length;
    }

    public static bool AnimationIsLoop(int id, string anim)
    {
        BGCUCompCache compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (compCache == null) return false;

        Animation animation = compCache.CAnimation;
        if (!animation || !animation[anim]) return false;
        return animation[anim].wrapMode == WrapMode.Loop;
    }

    /// <summary>
    /// Turning looping off sets WrapMode.Once explicitly, not the clip's default wrap mode.
    /// </summary>
    public static void AnimationSetLoop(int id, string anim, bool isLoop)
    {
        BGCUCompCache compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (compCache == null) return;

        Animation animation = compCache.CAnimation;
        if (!animation || !animation[anim]) return;
        if (isLoop)
        {
            animation[anim].wrapMode = WrapMode.Loop;
        }
        else
        {
            animation[anim].wrapMode = WrapMode.Once;
        }
    }

    public static bool AnimationHasAnim(int id, string anim)
    {
        BGCUCompCache compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (compCache == null) return false;

        Animation animation = compCache.CAnimation;
        if (!animation || !animation[anim]) return false;
        return true;
    }

    public static void AnimStateCtrlTrigger(int id, int animStateEvent, float time)
    {
    }

    /// <summary>
    /// The animator controller is resumed before the trigger fires, so a paused animator receives
    /// the trigger. AnimStateCtrlTriggerASTAttack fires a trigger without this resume.
    /// </summary>
    public static void AnimStateCommTrigger(int id, string trigger)
    {
        BGCUCompCache compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (compCache == null) return;

        if (compCache.CAnimatorController != null)
        {
            compCache.CAnimatorController.OnAnimatorResume();
            compCache.CAnimatorController.OnAnimatorCommonTrigger(trigger);
        }
    }

    /// <summary>
    /// The int, float and bool overloads differ only in the parameter type passed to
    /// OnAnimatorSetParam.
    /// </summary>
    public static void AnimStateSetParamInt(int id, string name, int param)
    {
        BGCUCompCache compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (compCache == null) return;

        if (compCache.CAnimatorController != null)
        {
            compCache.CAnimatorController.OnAnimatorSetParam(name, param);
        }
    }
    public static void AnimStateSetParamFloat(int id, string name, float param)
    {
        BGCUCompCache compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (compCache == null) return;

        if (compCache.CAnimatorController != null)
        {
            compCache.CAnimatorController.OnAnimatorSetParam(name, param);
        }
    }
    public static void AnimStateSetParamBool(int id, string name, bool param)
    {
        BGCUCompCache compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (compCache == null) return;

        if (compCache.CAnimatorController != null)
        {
            compCache.CAnimatorController.OnAnimatorSetParam(name, param);
        }
    }
    public static void AnimStateCtrlOnSimpleState(int id, int stateID,int op)
    {
        BGCUCompCache compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (compCache == null) return;
        if (compCache.CAnimatorController != null)
        {
            compCache.CAnimatorController.OnLuaSimpleState(stateID, op);
        }
    }

    public static void AnimStateCtrlTriggerASTAttack(int id, string attackAnim)
    {
        BGCUCompCache compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (compCache == null) return;

        if (compCache.CAnimatorController != null)
        {
            compCache.CAnimatorController.OnAnimatorCommonTrigger(attackAnim);
        }
    }

    /// <summary>
    /// Unlike AnimationPlay, this changes only the speed without starting playback, and it reports
    /// through its return value whether the clip was found.
    /// </summary>
    public static bool SetAnimationSpeed(int id, string anim, float speed)
    {
        BGCUCompCache compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (compCache == null) return false;

        Animation animation = compCache.CAnimation;
        if (!animation || !animation[anim]) return false;
        animation[anim].speed = speed;
        return true;
    }

    /// <summary>
    /// Poses the model at a random point of the clip without playing it. The state is enabled,
    /// moved to a random time in [0, length] (0 to 2 for a 2-second clip), sampled once, and
    /// disabled again, so the pose is applied but the clip does not advance.
    /// </summary>
    public static void RandomOffsetPlayAnimation(int id, string anim)
    {
        BGCUCompCache compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (compCache == null) return;

        Animation animation = compCache.CAnimation;
        if (animation == null || animation[anim] == null) return;
        float time = UnityEngine.Random.Range(0, animation[anim].length);
        animation[anim].enabled = true;
        animation[anim].time = time;
        animation.Sample();
        animation[anim].enabled = false;
    }

    /// <summary>
    /// The colour is always written to the shader's _Color property through the data controller,
    /// with the method's own name passed as the first argument.
    /// </summary>
    public static void SetColorForGameObject(int id, Color c, int colorID)
    {
        var cache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (cache == null) return;
        var dataController = cache.CDataController;
        if (dataController != null)
        {
            dataController.ChangeColor("SetColorForGameObject", ShaderConst._Color, c);
        }
    }

    public static void InvisiblityRendererInit(int id)
    {
        var cache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (cache == null) return;
        cache.InvisiblityRendererInit();
    }

    public static void SetRotate2DSmooth(int id, float rotate2D)
    {
        var cache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (cache == null) return;
        BGCUMovement move = cache.CMovment;
        if (move != null)
        {
            move.SetRotate2DSooth(rotate2D);
        }
    }

    public static void SetHeroSkillCastable(int id, int canCast)
    {
        var cache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (cache == null) return;

        var compHeroDis = cache.CHeroDisplay;
        if (compHeroDis != null)
        {
            compHeroDis.canCastHeroSkill = (canCast > 0);
        }
    }
    
    /// <summary>
    /// Starts a projectile effect from the caster toward a target position. When the target unit
    /// has simple state 23 and a non-empty hit_efx, only the explosion effect, its anchor and the
    /// packed flags are replaced; efxPath, speed and lifetime stay as requested. The repacked flags
    /// differ from those used in GObjEfxPlay in their third argument.
    /// </summary>
    public static void SetEffectStart(int id, string efxPath, int anchor, Vector3 targetPos, int boolAttr, string explosionEfx, float shootSpeed, float lifeTime, int quality, int targetID)
    {
        BGCUCompCache compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (compCache == null) return;
        var tragetCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(targetID);
        // BGCUCompCache is a component, so the target is tested with Unity's boolean conversion,
        // which also rejects a destroyed object.
        if (tragetCache && tragetCache.CDataController != null)
        {
            var cdc = tragetCache.CDataController;
            CSCUnitCDesc unitCDesc = cdc.unitCDesc;
            bool isDead = BattleLogicUtil.UnitHasSimpleState(cdc.netID, 23);
            if (isDead && unitCDesc.hit_efx != string.Empty)
            {
                explosionEfx = unitCDesc.hit_efx;
                if (!DeathDisplayUtil.unitAnchors.TryGetValue(!string.IsNullOrEmpty(unitCDesc.hit_efx_anchor) ? unitCDesc.hit_efx_anchor : "root", out anchor))
                {
                    anchor = 0;
                }
                boolAttr = DeathDisplayUtil.PackEfxAnchorAttr(true, true, false, true, false);
            }
        }

        if (compCache.CEffectController != null)
        {
            compCache.CEffectController.OnEffectStart(efxPath, anchor, lifeTime, boolAttr, targetPos, shootSpeed, explosionEfx, quality);
        }
    }

    public static void SetUnitStandbyEffect(int id, string efxPath, string anchorName, int quality)
    {
        BGCUCompCache compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (compCache == null)
        {
            return;
        }
        if (compCache.CEffectController != null)
        {
            compCache.CEffectController.OnStandbyEffect(efxPath, anchorName, quality);
        }
    }

    public static void ReleaseSimpSkillMgr()
    {
        U1G.s_simpSkillMgr.Realease();
    }
    /// <summary>
    /// The arguments reach the manager in a different order: the target ID comes before the skill
    /// ID, and the target position is packed into a CSPoint2D from x and y.
    /// </summary>
    public static void StartSimpSkill(int casterObjID, int skillID, int targetObjID, 
        int skillInstID, int skillSkinID, float targetPosX, float targetPosY)
    {

        U1G.s_simpSkillMgr.StartSimpSkill(casterObjID, targetObjID, skillID, skillInstID,
            skillSkinID, new CSPoint2D(targetPosX, targetPosY));
    }

    public static void BreakSimpSkill(int casterID, int skillInstID)
    {
        U1G.s_simpSkillMgr.OnBreak(casterID, skillInstID);
    }

    public static void ClearEfx(int id)
    {
        BGCUCompCache compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (compCache == null) return;
        if (compCache.CEffectController != null)
        {
            compCache.CEffectController.OnClearEfx();
        }
    }

    public static void StartDeathDisplay(int id, int dmgReason, int deadEffectID, int unitEffectQualityLevel, int physicsQualityLevel, int displayPriority, float moveDuration, int killerU3dObjID, int killerNetID)
    {
        var compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (compCache == null) return;
        var cmpDeathDisplay = compCache.CDeathDisplay;
        if (cmpDeathDisplay != null)
        {
            cmpDeathDisplay.OnDead(dmgReason, deadEffectID, unitEffectQualityLevel, physicsQualityLevel, displayPriority, moveDuration, killerU3dObjID, killerNetID);
        }
    }


	public static void SetAsFowRederer(int id)
    {
        BGCUCompCache compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (compCache != null)
        {
            compCache.SetAsFowRederer();
        }
    }

    /// <summary>
    /// Ignores any ID and always moves the camera through the local hero's cache. Once that cache
    /// is found, its camera controller is used without a null check.
    /// </summary>
    public static void SetCameraPoition(double x,double y,double z)
    {
        BGCUCompCache compCache = null;

        compCache = GetHeroCompnentCache();
        if (compCache != null)
        {
            Vector3 vec = new Vector3((float) x,(float)y,(float)z);
            compCache.CCameraCtrl.SetCameraPosForTransfer(vec);
        }
    }

    public static void SetAsFowRevealer(int id, double minRange, double maxRange)
    {
        BGCUCompCache compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (compCache != null)
        {
            compCache.SetAsFowRevealer(minRange, maxRange);
        }
    }


    public static void SetScaleInfo(int id, int scaleId, float scalePercent, float scaleTime)
    {
        var compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (compCache == null) return;
        var compScaleCtrl = compCache.CScaleCtrl;
        if (compScaleCtrl != null)
        {
            compScaleCtrl.SetScaleInfo(scaleId, scalePercent, scaleTime);
        }
    }

    public static void SetScaleOfID(int id, int scaleId, float scale)
    {
        var compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (compCache == null) return;
        var compScaleCtrl = compCache.CScaleCtrl;
        if (compScaleCtrl != null)
        {
            compScaleCtrl.SetScaleOfID(scaleId, scale);
        }
    }


    public static void SetColorOfID(int id, int colorId, Color c, float resetTime)
    {
        var compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (compCache == null) return;
        var compColorCtrl = compCache.CColorCtrl;
        if (compColorCtrl != null)
        {
            compColorCtrl.SetColorOfID(colorId, c, resetTime);
        }
    }

    public static void SetSpeColorOfID(int id, int speColorID, float restTime, Color setColor, bool isUsing)
    {
        var compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (compCache == null) return;
        var compColorCtrl = compCache.CSpeColorCtrl;
        if (compColorCtrl != null)
        {
            compColorCtrl.SetSpeColorOfID(speColorID, restTime, setColor, isUsing);
        }
    }
    /// <summary>
    /// Resolves the local hero in three steps: team index to net ID, net ID to instance ID (through
    /// the map filled by GObjInitAsUnit), and instance ID to cache. The result can be null at any
    /// step that finds nothing.
    /// </summary>
    public static BGCUCompCache GetHeroCompnentCache()
    {
        int nid = BattleLogicUtil.GetHeroNetID(BattleLogicUtil.myTeamIdx);
        int localRoleID = BGObjectInstanceIDManager.GetInstance().GetInstIDByNetID(nid);
        BGCUCompCache compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(localRoleID);
        return compCache;
    }

    public static void SetUnitVisible(int id,bool visible)
    {
        BGCUCompCache compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (compCache != null && compCache.CEffectController != null)
        {
            compCache.CEffectController.SetRendererActive(visible);
        }
    }
    public static void SimpleSetAnimatorTrigger(GameObject u3dObj, string triggerName)
    {
        if (u3dObj == null) return;
        Animator animator = u3dObj.GetComponent<Animator>();
        if (animator != null)
        {
            animator.SetTrigger(triggerName);
        }
    }

    /// <summary>
    /// Does nothing when the object is null or lacks an ObjectTransparentCtrl.
    /// </summary>
    public static void SetObjTransparent(GameObject u3dObj, float value)
    {
        ObjectTransparentCtrl objTransparentCtrl;
        if (u3dObj == null)
            return;

        objTransparentCtrl = u3dObj.GetComponent<ObjectTransparentCtrl>();
        if (objTransparentCtrl != null)
        {
            objTransparentCtrl.SetTransparent(value);
        }
    }

    /// <summary>
    /// Restores the identity local transform: zero position, no rotation and unit scale, all
    /// relative to the parent.
    /// </summary>
    public static void TransformReset(Transform t)
    {
        t.localPosition = Vector3.zero;
        t.localRotation = Quaternion.identity;
        t.localScale = Vector3.one;
    }

    /// <summary>
    /// Casts a ray from the main camera through the mouse position and tests only this object's
    /// BoxCollider, up to 1000 units away. Other colliders cannot block the hit, and an object
    /// without a BoxCollider always returns false.
    /// </summary>
    public static bool IsMouseClickAtColliderObj(GameObject u3dObj)
    {

        if (u3dObj == null)
        {
            return false;
        }

        BoxCollider boxCollider = u3dObj.GetComponent<BoxCollider>();
        if (boxCollider != null)
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            if (boxCollider.Raycast(ray, out hit, 1000))
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Needs a cache with a movement component; otherwise an error is logged and the call is
    /// dropped.
    /// </summary>
    public static void GObjMovementRotate(int npcObjID, int heroNetID, bool isRotate)
    {
        var compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(npcObjID);
        if (compCache == null)
        {
            GSELogBase.LogErr("GObjSwitchWeapon compCache == null");
            return;
        }
        if (compCache.CMovment == null)
        {
            GSELogBase.LogErr("GObjSwitchWeapon CWeaponCtrl == null");
            return;
        }
        compCache.CMovment.SetNpcDialogRotate(heroNetID, isRotate);
    }
}
