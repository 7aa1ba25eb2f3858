/*
 * Bullet settings are carried in BulletConf, and bullet instances move a visual effect from an
 * attacker toward a target, then show a hit effect. A caller passes a conf to OnCreate, which
 * creates the bullet effect and then calls the virtual InitBullet to set timing and direction.
 * After that, OnUpdate is called every frame until isActive becomes false. Each instance passes
 * through flight, then explosion (the hit effect spawns and marked child objects are disabled),
 * then a trail countdown that ends with LuaUtil.RecycleRes. OnCreate keeps the passed conf by
 * reference and writes targetPos and flySpd back into it. Subclasses change the flight:
 * SeverRealBullet follows server-reported positions, CurveBullet drives Bezier controllers,
 * TrackBulletInst interpolates toward a moving target, and TruntBulletInst switches from a
 * straight line to a Bezier path.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

//子弹配置
public class BulletConf
{
    /// <summary>
    /// World position the bullet object is placed at by InitBullet; TrackBulletInst also uses it as
    /// the fixed start of its interpolation.
    /// </summary>
    public Vector3 startPos;
    /// <summary>
    /// Aim point. OnCreate adds the terrain height to its y and may replace it with an anchor
    /// position on the target. The base OnUpdate rewrites it every frame when hitEfxFollowAnchor is
    /// set.
    /// </summary>
    public Vector3 targetPos;
    public string hitEfx;
    /// <summary>
    /// Resource name passed to LuaUtil.CreateEffectByQuality with duration -1 to create the bullet
    /// object itself.
    /// </summary>
    public string bulletEfx;      //子弹ID
    /// <summary>
    /// Instance ids resolved through BGObjectInstanceIDManager; when the lookup fails, the code
    /// falls back to conf positions.
    /// </summary>
    public int atkerInstID;
    public int targetInstID;
    /// <summary>
    /// Input speed, measured over horizontal (xz) distance per second. The base InitBullet
    /// overwrites it with the 3D speed that matches the rounded flight time, and SeverRealBullet
    /// fills it from server data.
    /// </summary>
    public float flySpd;
    /// <summary>
    /// Quality levels passed to CreateEffectByQuality for the bullet effect and the hit effect.
    /// </summary>
    public int bulletEffectLevel = 1;
    public int hitEffectLevel = 1;
    /// <summary>
    /// When true, the base OnUpdate re-aims at the target's current transform plus the stored
    /// offset every frame and recomputes the speed.
    /// </summary>
    public bool hitEfxFollowAnchor;
    /// <summary>
    /// The positional constructor fills this from its skillStageID parameter. SeverRealBullet uses
    /// it, together with skillInstID, as the key for server bullet queries.
    /// </summary>
    public int uniqID;
    public int skillInstID;
    /// <summary>
    /// Only the copy constructor sets this; the positional constructor leaves it at 0.
    /// SeverRealBullet uses it to look up skill descriptions.
    /// </summary>
    public int skillID;
    /// <summary>
    /// CurveBullet compares this with BULLET_TYPE.TACELESS_CURVE to decide whether to follow the
    /// target.
    /// </summary>
    public int mBulletType;

    /// <summary>
    /// Field-by-field copy. The Vector3 positions are structs, so later writes to targetPos on the
    /// copy do not reach the source conf.
    /// </summary>
    public BulletConf(BulletConf conf)
    {
        this.startPos = conf.startPos;
        this.targetPos = conf.targetPos;
        this.hitEfx = conf.hitEfx;
        this.bulletEfx = conf.bulletEfx;
        this.atkerInstID = conf.atkerInstID;
        this.targetInstID = conf.targetInstID;
        this.flySpd = conf.flySpd;
        this.bulletEffectLevel = conf.bulletEffectLevel;
        this.hitEffectLevel = conf.hitEffectLevel;
        this.hitEfxFollowAnchor = conf.hitEfxFollowAnchor;
        this.uniqID = conf.uniqID;
        this.skillInstID = conf.skillInstID;
        this.skillID = conf.skillID;
        this.mBulletType = conf.mBulletType;
    }
    /// <summary>
    /// hitEfxFollowAnchor defaults to true, so bullets built through this constructor re-aim at the
    /// moving target unless the caller passes false.
    /// </summary>
    public BulletConf(Vector3 startPos, Vector3 targetPos, string hitEfx, string bulletEfx, int atkerInstID, int targetInstID, float flySpd, int bulletEffectLevel,
                      int hitEffectLevel, int skillStageID, int skillInstID,int bulletType,bool hitEfxFollowAnchor = true)
    {
        this.startPos = startPos;
        this.targetPos = targetPos;
        this.hitEfx = hitEfx;
        this.bulletEfx = bulletEfx;
        this.atkerInstID = atkerInstID;
        this.targetInstID = targetInstID;
        this.flySpd = flySpd;

        this.bulletEffectLevel = bulletEffectLevel;
        this.hitEffectLevel = hitEffectLevel;
        this.hitEfxFollowAnchor = hitEfxFollowAnchor;

        this.uniqID = skillStageID;
        this.skillInstID = skillInstID;

        this.mBulletType = bulletType;
    }
}

//子弹实例
public class BulletInst
{
    /// <summary>
    /// Same object as the conf given to OnCreate; the methods below modify its targetPos and flySpd
    /// in place.
    /// </summary>
    public BulletConf conf;

    /// <summary>
    /// Start-to-target vector in full 3D, normalized in InitBullet. The base OnUpdate never
    /// recomputes it, even when the target moves.
    /// </summary>
    public Vector3 flyDir;
    public Transform bulletObjTrans;
    /// <summary>
    /// Remaining flight time in seconds, rounded up to a multiple of 0.06666667 (one fifteenth of a
    /// second). Flight ends the frame it reaches 0 or below.
    /// </summary>
    public float leftTime;
    /// <summary>
    /// Copy of the rounded leftTime at init. TrackBulletInst uses it for its interpolation fraction
    /// and TruntBulletInst for its phase split.
    /// </summary>
    public float totalFlyTime;
    /// <summary>
    /// Set true by OnCreate and cleared after the bullet object is recycled or when a subclass
    /// gives up on the bullet.
    /// </summary>
    public bool isActive;
    public int qualityLevel = 0;

    public GameObject bulletObj;
    protected int attackerinstID;

    /// <summary>
    /// Simulated position, advanced separately and then written to the transform, so that move
    /// steps are not read back from the transform.
    /// </summary>
    protected Vector3 curPos;
    /// <summary>
    /// Offset from the target transform to the aim point, measured in OnCreate. Adding it to the
    /// target's current position keeps the bullet aimed at the same spot on a moving unit.
    /// </summary>
    protected Vector3 bullectOffset;

    /// <summary>
    /// False while flying; true once the hit effect has spawned and the trail countdown is running.
    /// </summary>
    protected bool bExploded;
    /// <summary>
    /// Seconds between explosion and recycle, read from the bullet effect in InitBullet. It gives
    /// trail particles time to fade.
    /// </summary>
    protected float trailDisapearDelay;

    protected int bulletQuality = 1;
    protected int hitQuality = 1;
    /// <summary>
    /// Attacker's local scale, captured by InitHitEfxScale. It stays Vector3.one when the attacker
    /// is not found.
    /// </summary>
    protected Vector3 hitEfxScale = Vector3.one;

    /// <summary>
    /// Type defaults to NORM; each subclass constructor overwrites it.
    /// </summary>
    public BulletInst(int id)
    {
        this.id = id;
        this.bulletType = BULLET_TYPE.NORM;
    }

    public int id
    {
        get;
        protected set;
    }

    public BULLET_TYPE bulletType
    {
        get;
        protected set;
    }

    //设置命中特效的缩放
    public void SetHitEfxScale(GameObject hitEfx)
    {
        LuaUtil.ScaleParticleByParent(hitEfx);
        hitEfx.transform.localScale = hitEfxScale;
    }

    //初始化命中子弹的缩放
    protected void InitHitEfxScale()
    {
        BGCUCompCache cache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(conf.atkerInstID);
        if (cache != null)
        {
            hitEfxScale = cache.CTransform.localScale;
        }
    }

    /// <summary>
    /// Three states in order: flying while leftTime &gt; 0; a single explosion frame once it drops
    /// to 0 or below; then trail frames that count down trailDisapearDelay. The explosion frame
    /// does not consume trail time.
    /// </summary>
    public virtual void OnUpdate(float delta)
    {
        // Decremented before the test, so the frame in which time runs out is also the frame that
        // spawns the hit effect.
        leftTime -= delta;

        if (leftTime <= 0)
        {
            if (!bExploded)
            {
                //处理命中特效
                BGCUCompCache cache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(conf.targetInstID);
                if (cache)
                {
                    BGCUDataController dataController = cache.CDataController;

                    if(dataController != null)
                    {
                        CSCUnitCDesc unitDesc = dataController.unitCDesc;
                        // The unit's own hit effect is used only when the target has SHOW_HIT_EFT
                        // and a non-empty hit_efx. Every other case falls through to the bullet's
                        // generic conf.hitEfx.
                        var hasState = BattleLogicUtil.UnitHasSimpleState(dataController.netID, SIMPLE_STATE.SHOW_HIT_EFT);
                        //如果换了new_hit_efx就播放这个特效
                        if (hasState && unitDesc.hit_efx != string.Empty)
                        {
                            int index = 0;
                            float duration = unitDesc.hit_efx_duration;
                            // Duration is at least 1 second; for example, a configured 0.3 becomes
                            // 1.0.
                            duration = Mathf.Max(duration, 1.0f);
                            string hitEffectAnchor = unitDesc.hit_efx_anchor;
                            if(string.IsNullOrEmpty(hitEffectAnchor) == true)
                            {
                                hitEffectAnchor = "root";
                            }
                            // An unknown anchor name leaves index at 0.
                            DeathDisplayUtil.unitAnchors.TryGetValue(hitEffectAnchor, out index);
                            int anchor = index;
                            // The same five-flag packing as in SeverRealBullet.OnUpdate, where the
                            // arguments have names. Here the third flag is true, while CurveBullet
                            // passes false.
                            int anchorAttr = DeathDisplayUtil.PackEfxAnchorAttr(
                                true, 
                                true, 
                                true, 
                                true, 
                                false);
                            int effectID;
                            GameObject objTemp = LuaUtil.CreateEffectByQuality(this.hitQuality, unitDesc.hit_efx, duration, out effectID);
                            if (objTemp)
                            {
                                // The effect is handed over by id to the target's effect
                                // controller, which attaches it to the anchor. Its position is not
                                // set here, unlike the generic branch.
                                cache.CEffectController.OnAddEfxToAnchor(effectID, anchor, duration, anchorAttr, false, -1);
                            }
                        }
                        else
                        {
                            //原本的命中特效。
                            int effectID;
                            // Generic hit effect, placed at the final aim point with a fixed
                            // 2-second lifetime.
                            GameObject hitEfx = LuaUtil.CreateEffectByQuality(this.hitQuality, conf.hitEfx, 2.0f, out effectID);
                            if(hitEfx != null)
                            {
                                hitEfx.transform.position = conf.targetPos;
                                SetHitEfxScale(hitEfx);
                            }
                        }
                    }
                }
                else
                {
                    int effectID;
                    GameObject hitEfx = LuaUtil.CreateEffectByQuality(this.hitQuality, conf.hitEfx, 2.0f, out effectID);
                    if (hitEfx != null)
                    {
                        hitEfx.transform.position = conf.targetPos;
                        SetHitEfxScale(hitEfx);
                    }
                }

                bExploded = true;
                if (bulletObj)
                {
                    // Hides marked children at impact while the rest of the effect (the trail)
                    // remains until recycled.
                    LuaUtil.DisableMarkedObjects(bulletObj);
                }
            }
            else
            {
                trailDisapearDelay -= delta;
                if (trailDisapearDelay <= 0)
                {
                    LuaUtil.RecycleRes(bulletObj);
                    isActive = false;
                }
            }
        }
        else
        {
            // Re-aim branch. Example: the target is 6 horizontal units away with leftTime 0.5, so
            // flySpd becomes 12 and the bullet arrives when the time runs out. leftTime > 0 is
            // guaranteed here, so the division is defined.
            if (conf.hitEfxFollowAnchor)
            {
                BGCUCompCache tempCompCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(conf.targetInstID);
                if (tempCompCache != null)
                {
                    conf.targetPos = tempCompCache.CTransform.position + bullectOffset;
                }

                Vector3 temp = conf.targetPos - curPos;
                // Only the xz distance is measured, matching how InitBullet derives flight time
                // from horizontal length.
                float tempLen = Mathf.Sqrt(temp.x * temp.x + temp.z * temp.z);

                conf.flySpd = tempLen / leftTime;
            }
            curPos += flyDir * conf.flySpd * delta;
            bulletObjTrans.position = curPos;
        }
    }

    /// <summary>
    /// Order matters: the terrain adjustment and the anchor override must finish before
    /// bullectOffset is measured, and the bullet object must exist before InitBullet reads its
    /// transform.
    /// </summary>
    public virtual void OnCreate(BulletConf _conf)
    {
        this.bulletQuality = _conf.bulletEffectLevel;
        this.hitQuality = _conf.hitEffectLevel;
        bExploded = false;
        conf = _conf;

        InitHitEfxScale();
        // The incoming y is treated as height above the terrain. Example: y 1.5 over terrain
        // height 3 gives 4.5. An anchor override below replaces the whole position.
        conf.targetPos.y += LuaUtil.TerrainSampleHeight(conf.targetPos);

        BGCUCompCache targetCompCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(conf.targetInstID);
        if (targetCompCache)
        {
            BGCUDataController dataController = targetCompCache.CDataController;
            if(dataController != null)
            {
                CSCUnitCDesc unitDesc = dataController.unitCDesc;
                bool hasSimpleState = BattleLogicUtil.UnitHasSimpleState(dataController.netID, SIMPLE_STATE.SHOW_HIT_EFT);
                // Only units with SHOW_HIT_EFT redirect the aim point to a named anchor; other
                // targets keep the terrain-adjusted point.
                if (hasSimpleState)
                {
                    string hitEffectAnchor = unitDesc.hit_efx_anchor;
                    if(string.IsNullOrEmpty(hitEffectAnchor) == true)
                    {
                        hitEffectAnchor = "root";
                    }
                    int anchorIndex = 0;
                    DeathDisplayUtil.unitAnchors.TryGetValue(hitEffectAnchor, out anchorIndex);
                    Transform anchorTransform = dataController.GetAnchorByIndex(anchorIndex);
                    if(anchorTransform != null)
                    {
                        conf.targetPos = anchorTransform.position;
                    }
                }
            }
        }

        BGCUCompCache compCacheTemp = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(conf.targetInstID);
        if (compCacheTemp != null)
        {
            // Example: an aim point at (5,2,5) on a unit at (5,0,5) stores (0,2,0), so the bullet
            // keeps aiming 2 units above the unit's origin as it moves.
            bullectOffset = conf.targetPos - compCacheTemp.CTransform.position;
        }

        isActive = true;
        int effectID;
        // Hit effects get a 2.0 lifetime, but the bullet effect gets -1 and is released explicitly
        // through LuaUtil.RecycleRes.
        this.bulletObj = LuaUtil.CreateEffectByQuality(this.bulletQuality, conf.bulletEfx, -1.0f, out effectID);
        InitBullet();
    }

    /// <summary>
    /// Returns early when no bullet object was created, leaving the timing fields untouched.
    /// </summary>
    protected virtual void InitBullet()
    {
        if (!bulletObj)
        {
            return;
        }
        
        bulletObjTrans = bulletObj.transform;
        flyDir = conf.targetPos - conf.startPos;
        var length_xz = Mathf.Sqrt(flyDir.x * flyDir.x + flyDir.z * flyDir.z);
        var length_xyz = Mathf.Sqrt(length_xz * length_xz + flyDir.y * flyDir.y);

        // Example: start (0,0,0), target (3,2,4), flySpd 10. The horizontal length is 5, giving
        // 0.5 s; 0.5 / 0.06666667 is 7.5, which rounds up to 8, so leftTime is 0.5333. The new
        // flySpd is sqrt(29) / 0.5333, about 10.10 along the 3D direction.
        leftTime = length_xz / conf.flySpd;
        leftTime = Mathf.Ceil(leftTime / 0.06666667f) * 0.06666667f;
        conf.flySpd = length_xyz / leftTime;
        totalFlyTime = leftTime;
        // Normalized only after both lengths have been taken from the raw vector.
        flyDir.Normalize();
        curPos = conf.startPos;

        bulletObjTrans.position = conf.startPos;
        bulletObjTrans.LookAt(conf.targetPos);

        //启动特效
        LuaUtil.PlayParticleSystem(bulletObjTrans);

        trailDisapearDelay = (float)LuaUtil.GetEfxDisapearDelay(bulletObj);

        this.attackerinstID = conf.atkerInstID;
        GameObject atkerObject = BGObjectInstanceIDManager.GetInstance().GetObjectByInstanceID(conf.atkerInstID);
        if (atkerObject != null)
        {
            // The bullet copies the attacker's scale, then its particles are rescaled to match the
            // new parent scale.
            this.bulletObjTrans.localScale = atkerObject.transform.localScale;
            LuaUtil.ScaleParticleByParent(bulletObj);
        }

        bExploded = false;

        // Paired with DisableMarkedObjects at impact.
        LuaUtil.EnableMarkedObjects(bulletObj);//启用标记为Enable的子物体
    }

    public virtual void OnDestroy()
    {

    }
}


//s2.5通过服务端频繁发送飞行信息来保证子弹表现和服务端的一致性，子弹已经不使用时间来管理。
public class SeverRealBullet : BulletInst
{
    /// <summary>
    /// Attacker's network id. Together with conf.skillInstID and conf.uniqID it identifies this
    /// bullet in every BattleLogicUtil query.
    /// </summary>
    public int unitNetID;
    public int targetNetID;
    /// <summary>
    /// Server direction on the ground plane: x maps to world x and y maps to world z.
    /// </summary>
    public WELRODEX.CSPoint2D flyDirInSvr;
    /// <summary>
    /// Vertical rate from the server. The height is synced to the server only when this is above 0.
    /// </summary>
    public float flyHeightSpeed;
    public float svrPosFreshTimer;
    /// <summary>
    /// Starts at the skill's attacktime and counts down while waiting for server direction data. At
    /// 0 or below, the bullet is recycled.
    /// </summary>
    public float bulletInitMaxDelay;
    public bool bulletValid;

    /// <summary>
    /// False until the server supplies direction and speed. Until then the bullet does not move and
    /// stays at scale zero.
    /// </summary>
    public bool dirAndSpeedInited;
    /// <summary>
    /// True when the skill's target_filter has the AIR_UNIT bit set.
    /// </summary>
    public bool hitAirUnit;

    protected WELRODEX.CSPoint2D serverBulletPos;
    /// <summary>
    /// Attacker scale captured in InitBullet, then restored when the server direction arrives,
    /// because OnCreate shrinks the bullet to zero.
    /// </summary>
    protected Vector3 bulletScale = Vector3.one;
    /// <summary>
    /// Launch position. Its y is the base that the server-reported height is added to.
    /// </summary>
    protected Vector3 bulletShootPosition = Vector3.zero;

    public SeverRealBullet(int id) : base(id)
    {
        this.bulletType = BULLET_TYPE.REAL;
    }

    /// <summary>
    /// base.OnCreate runs the overridden InitBullet, so bulletScale is captured before the scale is
    /// zeroed below. The bullet is dropped at once when the attacker has no data controller,
    /// because unitNetID cannot be known.
    /// </summary>
    public override void OnCreate(BulletConf _conf)
    {
        base.OnCreate(_conf);
        if (!bulletObj)
        {
            return;
        }

        var cache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(conf.atkerInstID);
        if (cache == null || cache.CDataController == null)
        {
            LuaUtil.RecycleRes(bulletObj);
            isActive = false;
            return;
        }
        unitNetID = cache.CDataController.netID;
        dirAndSpeedInited = false;
        bulletObj.transform.localScale = Vector3.zero;

        var skillSDesc = CSCGameDB.GetInstance().GetSkillSDesc(conf.skillID);
        bulletInitMaxDelay = (float)skillSDesc.attacktime;
        hitAirUnit = ((skillSDesc.target_filter & (int)BIT_TARGET_FILTER.AIR_UNIT) > 0);

        flyHeightSpeed = 0;
    }

    protected override void InitBullet()
    {
        base.InitBullet();

        var atkGameObj = BGObjectInstanceIDManager.GetInstance().GetObjectByInstanceID(conf.atkerInstID);
        if(atkGameObj != null)
        {
            bulletScale = atkGameObj.transform.localScale;
        }
    }

    /// <summary>
    /// Order per frame: give up if the object is gone, run the trail countdown once exploded, wait
    /// for server direction, check the server for removal, then either explode or move toward the
    /// server position.
    /// </summary>
    public override void OnUpdate(float delta)
    {
        if (bulletObj == null)
        {
            isActive = false;
            return;
        }

        if(bExploded)
        {
            trailDisapearDelay -= delta;
            if (trailDisapearDelay <= 0.0f)
            {
                LuaUtil.RecycleRes(bulletObj);
                isActive = false;
            }
            return;
        }

        var bulPos = bulletObjTrans.position;

        //初始化子弹飞行方向
        if (dirAndSpeedInited == false)
        {
            // Example: with attacktime 0.5 and 1/30 s frames, the server has about 15 frames to
            // report a direction before the bullet is recycled unseen.
            bulletInitMaxDelay -= delta;
            dirAndSpeedInited = BattleLogicUtil.GetBulletFlyDirAndSpeed(unitNetID, conf.skillInstID, conf.uniqID, ref flyDirInSvr, out conf.flySpd, out flyHeightSpeed);
            if (dirAndSpeedInited == false)
            {
                if(bulletInitMaxDelay <= 0.0f)
                {
                    LuaUtil.RecycleRes(bulletObj);
                    isActive = false;
                }
                return;
            }

            bulletObjTrans.localScale = bulletScale;

            var skillCdesc2 = CSCGameDB.GetInstance().GetSkillCDesc(conf.skillID);
            if (skillCdesc2 != null)
            {
                // strings[0] is used both as the name of an attacker child object, whose position
                // becomes the launch point, and as the anchor name for the launch effect.
                var cngameobj = LuaUtil.GetSubGameObjectByID(conf.atkerInstID, skillCdesc2.strings[0]);
                if (cngameobj != null)
                {
                    Vector3 tempPos = bulletObjTrans.position;
                    tempPos = cngameobj.transform.position;
                    bulletObjTrans.position = tempPos;
                    bulPos = tempPos;
                }

                // Recorded even when no child object was found; in that case it is the bullet's
                // current position.
                bulletShootPosition = bulPos;

                //播放子弹发射特效
                int index = 0;
                string anchor = skillCdesc2.strings[0];
                // Only null falls back to "root"; an empty string is passed to the lookup
                // unchanged.
                if(anchor == null)
                {
                    anchor = "root";
                }
                DeathDisplayUtil.unitAnchors.TryGetValue(anchor, out index);
                float duration = skillCdesc2.atk_efx1_duration;
                // A duration of 0 or below is replaced by 0.5 seconds.
                if(duration <= 0.0f)
                {
                    duration = 0.5f;
                }
                bool loopEffect = false;
                bool followEvents = true;
                bool followAnchor = false;
                bool followAnchorInTime = false;
                bool followAnchorAttachToSelf = true;
                //播放子弹发射效果
                var anchorAttr = DeathDisplayUtil.PackEfxAnchorAttr(
                    loopEffect, 
                    followEvents, 
                    followAnchorAttachToSelf,
                    followAnchor, 
                    followAnchorInTime);
                LuaObjectUtil.GObjEfxPlay(conf.atkerInstID, skillCdesc2.atkEfx1, index, 1, 0, 0, 0, duration, anchorAttr, conf.atkerInstID);
            }

            // Looks at the point one second of travel ahead. Example: direction (1,0), speed 10,
            // height rate 2 gives a look target of +10 x and +2 y from the current position.
            bulletObjTrans.LookAt(new Vector3(bulPos.x + (float)flyDirInSvr.x * conf.flySpd, bulPos.y + flyHeightSpeed, bulPos.z + (float)flyDirInSvr.y * conf.flySpd));
        }

        int collisionTargetId = -1;
        // Asks the server whether this bullet is removed on the next update. collisionTargetId
        // holds the unit hit, or 0 or below when no unit is involved.
        bool collisionValid = BattleLogicUtil.GetBulletRemoveNextUpdate(unitNetID, conf.skillInstID, conf.uniqID, out collisionTargetId);
        // Works as a single-pass block: every path ends in break, so the body runs at most once.
        while (collisionValid == true)
        {
            bExploded = true;

            if (collisionTargetId > 0)
            {
                var targetGameObj = BGObjectInstanceIDManager.GetInstance().GetCompCacheByNetID(collisionTargetId);
                if (targetGameObj != null)
                {
                    float targetRadiusSelf = targetGameObj.CDataController.visualRadius + 0.5f;
                    WELRODEX.CSPoint2D targetPos = BattleLogicUtil.GetUnitCurPos(collisionTargetId);
                    // Predicts next frame's ground position to check whether the bullet is still
                    // approaching the target.
                    Vector2 moveTemp = new Vector2(bulPos.x + (float)flyDirInSvr.x * conf.flySpd * delta, bulPos.z + (float)flyDirInSvr.y * conf.flySpd * delta);
                    float distSelf = Mathf.Pow((float)targetPos.x - bulPos.x, 2.0f) + Mathf.Pow((float)targetPos.y - bulPos.z, 2.0f);
                    float distNext = Mathf.Pow((float)targetPos.x - moveTemp.x, 2.0f) + Mathf.Pow((float)targetPos.y - moveTemp.y, 2.0f);
                    Vector3 nextDir = new Vector3(moveTemp.x - (float)targetPos.x, 0.0f, moveTemp.y - (float)targetPos.y);
                    Vector3 curDir = new Vector3(bulPos.x - (float)targetPos.x, 0.0f, bulPos.z - (float)targetPos.y);
					nextDir.Normalize();
					curDir.Normalize();
					//如果子弹下一帧到达同半空间，且距离更近，那么就是反弹，不应计算为碰撞
					if (Vector3.Dot(nextDir, curDir) > 0 && distNext < distSelf)
					{
						bExploded = false;
						break;
					}
                    // Moves the bullet forward along its own direction by the distance to the
                    // target's edge, so the hit shows at the unit's surface. Example: distance 5
                    // with radius 1 moves it 4 units. With flyHeightSpeed 2 and flySpd 10, the
                    // height rises by 0.8.
                    float dist = Mathf.Sqrt(distSelf);
                    if(dist > targetGameObj.CDataController.visualRadius)
                    {
                        dist -= targetGameObj.CDataController.visualRadius;
                    }
                    bulPos.x = bulPos.x + (float)flyDirInSvr.x * dist;
                    bulPos.z = bulPos.z + (float)flyDirInSvr.y * dist;
                    bulPos.y = bulPos.y + flyHeightSpeed * dist / conf.flySpd;
                    bulletObjTrans.position = bulPos;
                }
            }
            else
            {
                //检查一下子弹碰撞的位置。
                bool tempBValid = false;
                double tempVal = 0;
                var collisionPos = BattleLogicUtil.GetBulletPosition(unitNetID, conf.skillInstID, conf.uniqID, out tempBValid, out tempVal);
                // This is a squared distance, so the threshold of 1.0 means the server position
                // differs from the drawn one by more than 1 unit.
                float posDist = Mathf.Pow((float)collisionPos.x - bulPos.x, 2.0f) + Mathf.Pow((float)collisionPos.y - bulPos.z, 2.0f);

                //如果位置的差异过大，证明行进方向改变，取消之前的碰撞。
                if(tempBValid == true && posDist > 1.0f)
                {
                    bExploded = false;
                }
            }
            break;
        }

        

        if (bExploded)
        {
            if (bulletObj)
            {
                LuaUtil.DisableMarkedObjects(bulletObj); //关闭enableLast
            }
            int effectID;
            // The hit effect appears where the bullet is drawn, not at conf.targetPos.
            GameObject hitEfx = LuaUtil.CreateEffectByQuality(this.hitQuality, conf.hitEfx, 2.0f, out effectID);
            if (hitEfx != null)
            {
                hitEfx.transform.position = bulPos;
                SetHitEfxScale(hitEfx);
            }
        }
        else
        {
            bool tempBValid = false;
            double tempVal = 0;
            var serverPos = BattleLogicUtil.GetBulletPosition(unitNetID, conf.skillInstID, conf.uniqID, out tempBValid, out tempVal);
            //为了保证子弹飞行时，不会移动的出奇怪距离，服务端发送的坐标都是略大于检查值的。
            float lerpTemp = delta / 0.06666667f;
            // When the server reports no valid position, the bullet stays where it is this frame.
            if (tempBValid)
            {
                bulPos.x = Mathf.Lerp(bulPos.x, (float)serverPos.x, lerpTemp);
                bulPos.z = Mathf.Lerp(bulPos.z, (float)serverPos.y, lerpTemp);
                if (flyHeightSpeed > 0)
                {
                    // The server height is relative to the launch height, so bulletShootPosition.y
                    // is added back.
                    bulPos.y = Mathf.Lerp(bulPos.y, (float)tempVal + bulletShootPosition.y, lerpTemp);
                }
            }

            bulletObjTrans.position = bulPos;
        }
    }
}

//贝塞尔曲线弹道
public class CurveBullet : BulletInst
{
    /// <summary>
    /// One countdown per child of the bullet object. Each child gets 0.01 s more than the previous
    /// one, and the explosion waits until all have expired.
    /// </summary>
    protected List<float> leftTimes = new List<float>();
    private int targetNetID;
    private Transform targetTrans;
    private Vector3 offset = Vector3.zero;
    private Vector3 trackTargetPos;

    public CurveBullet(int id):base(id)
    {
        this.bulletType = BULLET_TYPE.CURVE;
    }

    public override void OnCreate(BulletConf conf)
    {
        base.OnCreate(conf); 
    }

    /// <summary>
    /// base.InitBullet computes the rounded leftTime that seeds the per-child countdowns. The
    /// target lookups that follow redo the anchor override and record the tracking offset.
    /// </summary>
    protected override void InitBullet()
    {
        base.InitBullet();
        if (!bulletObj)
        {
            return;
        }

        GameObject targetObject = BGObjectInstanceIDManager.GetInstance().GetObjectByInstanceID(conf.targetInstID);
        if (targetObject)
        {
            targetTrans = targetObject.transform;
        }

        BGCUCompCache cache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(conf.targetInstID);
        if(cache)
        {
            BGCUDataController dataController = cache.CDataController;
            if(dataController != null)
            {
                this.targetNetID = dataController.netID;
                CSCUnitCDesc unitDesc = dataController.unitCDesc;
                bool hasState = BattleLogicUtil.UnitHasSimpleState(dataController.netID, SIMPLE_STATE.SHOW_HIT_EFT);
                if (hasState)
                {
                    string hitEffectAnchor = unitDesc.hit_efx_anchor;
                    if(string.IsNullOrEmpty(hitEffectAnchor) == true)
                    {
                        hitEffectAnchor = "root";
                    }
                    int anchorIndex = 0;
                    DeathDisplayUtil.unitAnchors.TryGetValue(hitEffectAnchor, out anchorIndex);
                    Transform anchorTransform = dataController.GetAnchorByIndex(anchorIndex);
                    if(anchorTransform != null)
                    {
                        conf.targetPos = anchorTransform.position;
                    }
                }
            }
        }

        trackTargetPos = conf.targetPos;
        if (targetTrans != null)
        {
            trackTargetPos = targetTrans.position;
            // Offset from the target's origin to the aim point, added back when the hit effect is
            // placed.
            offset = conf.targetPos - targetTrans.position;
        }

        GameObject targetObj = U1G.s_objIDMgr.GetObjectByInstanceID(conf.targetInstID);
        if (targetObj != null)
        {
            LuaUtil.SetTargetForBezierController(bulletObj, targetObj.transform, conf.targetPos);
        }

        // Example: leftTime 0.5333 with three children gives 0.5333, 0.5433 and 0.5533. Children
        // without a BezierController still get an entry and so still delay the explosion.
        float leftTimeTemp = leftTime;
		for (int i = 0; i < bulletObj.transform.childCount; i++)
        {
            leftTimes.Add(leftTimeTemp);
            Transform tempTrans = bulletObjTrans.GetChild(i);
            BezierController tempController = tempTrans.GetComponent<BezierController>();
            if (tempController != null)
            {
                tempController.totalTime = leftTimeTemp;
            }
            leftTimeTemp += 0.01f;
        }
    }

    /// <summary>
    /// Expired entries are removed at the start of the following frame. Example: an entry at 0.01
    /// with delta 0.016 reaches -0.006, is removed next frame, and the explosion then happens in
    /// that same frame once the list is empty.
    /// </summary>
    public override void OnUpdate(float delta)
    {
        for (int i = leftTimes.Count - 1; i >= 0; i--)
        {
            if (leftTimes[i] <= 0)
            {
                leftTimes.RemoveAt(i);
            }
            else
            {
                leftTimes[i] -= delta;
            }
        }

        // A bullet object without children starts with an empty list, so it explodes on its first
        // update.
        if (leftTimes.Count <= 0)
        {
            if (!bExploded)
            {
                BGCUCompCache cache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(conf.targetInstID);
                if (cache)
                {
                    BGCUDataController dataController = cache.CDataController;
                    if(dataController != null)
                    {
                        CSCUnitCDesc unitDesc = dataController.unitCDesc;

                        bool hasState = BattleLogicUtil.UnitHasSimpleState(dataController.netID, SIMPLE_STATE.SHOW_HIT_EFT);
                        if (hasState && unitDesc.hit_efx != String.Empty)
                        {
                            float duration = Mathf.Max(unitDesc.hit_efx_duration, 1.0f);
                            int index = 0;
                            string hitEffectAnchor = unitDesc.hit_efx_anchor;
                            if(string.IsNullOrEmpty(hitEffectAnchor) == true)
                            {
                                hitEffectAnchor = "root";
                            }
                            DeathDisplayUtil.unitAnchors.TryGetValue(hitEffectAnchor, out index);
                            int anchor = index;
                            // Unlike the base class, the third flag is false here.
                            var anchorAttr = DeathDisplayUtil.PackEfxAnchorAttr(
                                true, 
                                true, 
                                false, 
                                true, 
                                false);
                            int effectID;
                            GameObject objTemp = LuaUtil.CreateEffectByQuality(this.hitQuality, unitDesc.hit_efx, duration, out effectID);
                            if (objTemp)
                            {
                                cache.CEffectController.OnAddEfxToAnchor(effectID, anchor, duration, anchorAttr, false, -1);
                            }
                        }
                        else
                        {
                            int effectID;
                            GameObject hitEfx = LuaUtil.CreateEffectByQuality(this.hitQuality, conf.hitEfx, 2.0f, out effectID);
                            if (hitEfx != null)
                            {
                                // Uses the last tracked target position plus the offset, so a hit
                                // on a moving target lands where the curve was heading.
                                hitEfx.transform.position = trackTargetPos + offset;
                                SetHitEfxScale(hitEfx);
                            }
                        }
                    }
                }
                else
                {
                    int effectID;
                    GameObject hitEfx = LuaUtil.CreateEffectByQuality(this.hitQuality, conf.hitEfx, 2.0f, out effectID);
                    if (hitEfx != null)
                    {
                        hitEfx.transform.position = trackTargetPos + offset;
                        SetHitEfxScale(hitEfx);
                    }
                }

                bExploded = true;
                if (bulletObj)
                {
                    LuaUtil.DisableMarkedObjects(bulletObj);
                }
            }

            // The trail countdown already runs in the explosion frame, whereas the base class
            // starts it on the next frame.
            trailDisapearDelay -= delta;
            if (trailDisapearDelay <= 0)
            {
                LuaUtil.RecycleRes(bulletObj);
                isActive = false;
            }
        }
        else
        {
            // TACELESS_CURVE bullets keep their initial target point. Others follow the target
            // unless it is dead, rooted or has no transform.
            if (conf.mBulletType != (int)BULLET_TYPE.TACELESS_CURVE)
            {
                if (!BattleLogicUtil.UnitDead(targetNetID) && !BattleLogicUtil.UnitHasSimpleState(targetNetID, SIMPLE_STATE.ROOTED) && targetTrans != null)
                {
                    trackTargetPos = targetTrans.position;
                }
            } 
            // The offset is not added here; it is only applied to the hit effect position.
            LuaUtil.SetTargetPosForBezierController(bulletObj, trackTargetPos);
        }

    }
}

//追踪弹道
public class TrackBulletInst : BulletInst
{
    private int targetNetID;
    private Transform targetTrans;
    private Vector3 offset = Vector3.zero;
    private Vector3 trackTargetPos;

    public TrackBulletInst(int id) : base(id)
    {
        this.id = id;
        this.bulletType = BULLET_TYPE.TRACK;
    }

    /// <summary>
    /// Repeats the base setup without calling base.OnCreate: there is no bullectOffset, and offset
    /// and trackTargetPos are stored for following the target.
    /// </summary>
    public override void OnCreate(BulletConf _conf)
    {
        this.bulletQuality = _conf.bulletEffectLevel;
        this.hitQuality = _conf.hitEffectLevel;
        conf = _conf;

        InitHitEfxScale();
        conf.targetPos.y += LuaUtil.TerrainSampleHeight(conf.targetPos);

        var targetObject = BGObjectInstanceIDManager.GetInstance().GetObjectByInstanceID(conf.targetInstID);
        if (targetObject)
        {
            targetTrans = targetObject.transform;
        }

        BGCUCompCache cache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(conf.targetInstID);
        if(cache)
        {
            BGCUDataController dataController = cache.CDataController;
            if(dataController != null)
            {
                this.targetNetID = dataController.netID;
                CSCUnitCDesc unitDesc = dataController.unitCDesc;

                var hasState = BattleLogicUtil.UnitHasSimpleState(dataController.netID, SIMPLE_STATE.SHOW_HIT_EFT);
                if (hasState)
                {
                    string hitEffectAnchor = unitDesc.hit_efx_anchor;
                    if(string.IsNullOrEmpty(hitEffectAnchor) == true)
                    {
                        hitEffectAnchor = "root";
                    }
                    int index = 0;
                    DeathDisplayUtil.unitAnchors.TryGetValue(hitEffectAnchor, out index);
                    Transform tempTransform = dataController.GetAnchorByIndex(index);
                    if(tempTransform != null)
                    {
                        conf.targetPos = tempTransform.position;
                    }
                }
            }
        }

        trackTargetPos = conf.targetPos;
        if (targetTrans != null)
        {
            trackTargetPos = targetTrans.position;
            offset = conf.targetPos - targetTrans.position;
        }

        isActive = true;
        int effectID;
        bulletObj = LuaUtil.CreateEffectByQuality(this.bulletQuality, conf.bulletEfx, -1.0f, out effectID);
        InitBullet();
    }

    /// <summary>
    /// Only the timing is computed. Position comes from interpolation in OnUpdate, so flySpd is not
    /// rescaled and flyDir is not normalized.
    /// </summary>
    protected override void InitBullet()
    {
        if (!bulletObj)
        {
            return;
        }
        
        bulletObjTrans = bulletObj.transform;
        trailDisapearDelay = (float)LuaUtil.GetEfxDisapearDelay(bulletObj);

        GameObject atkerObject = BGObjectInstanceIDManager.GetInstance().GetObjectByInstanceID(conf.atkerInstID);
        if (atkerObject != null)
        {
            bulletObjTrans.localScale = atkerObject.transform.localScale;
            LuaUtil.ScaleParticleByParent(bulletObj);
        }

        bExploded = false;
        flyDir = conf.targetPos - conf.startPos;

        var length_total = Mathf.Sqrt(flyDir.x * flyDir.x + flyDir.z * flyDir.z);
        leftTime = length_total / conf.flySpd;
        leftTime = Mathf.Ceil(leftTime / 0.06666667f) * 0.06666667f;
        totalFlyTime = leftTime;

        bulletObjTrans.position = conf.startPos;
        bulletObjTrans.LookAt(conf.targetPos);
    }

    /// <summary>
    /// Same three states as the base class, but flight position is an interpolation between the
    /// fixed start and the target's current aim point.
    /// </summary>
    public override void OnUpdate(float delta)
    {
        leftTime -= delta;

        if (leftTime <= 0)
        {
            if (!bExploded)
            {
                //处理命中特效
                BGCUCompCache cache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(conf.targetInstID);
                var atkcache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(conf.atkerInstID);
                if (cache)
                {
                    BGCUDataController dataController = cache.CDataController;
                    if(dataController != null)
                    {
                        CSCUnitCDesc unitDesc = dataController.unitCDesc;
                        var hasState = BattleLogicUtil.UnitHasSimpleState(dataController.netID, SIMPLE_STATE.SHOW_HIT_EFT);
                        if (hasState && unitDesc.hit_efx != string.Empty)
                        {
                            int index = 0;
                            float duration = unitDesc.hit_efx_duration;
                            duration = Mathf.Max(duration, 1.0f);
                            string hitEffectAnchor = unitDesc.hit_efx_anchor;
                            if(string.IsNullOrEmpty(hitEffectAnchor) == true)
                            {
                                hitEffectAnchor = "root";
                            }
                            DeathDisplayUtil.unitAnchors.TryGetValue(hitEffectAnchor, out index);
                            int anchor = index;
                            var anchorAttr = DeathDisplayUtil.PackEfxAnchorAttr(
                                true, 
                                true, 
                                true, 
                                true, 
                                false);
                            int effectID;
                            GameObject objTemp = LuaUtil.CreateEffectByQuality(this.hitQuality, unitDesc.hit_efx, duration, out effectID);
                            if (objTemp)
                            {
                                cache.CEffectController.OnAddEfxToAnchor(effectID, anchor, duration, anchorAttr, false, -1);
                            }
                        }
                        else
                        {
                            int effectID;
                            GameObject hitEfx = LuaUtil.CreateEffectByQuality(this.hitQuality, conf.hitEfx, 2.0f, out effectID);
                            if (hitEfx != null)
                            {
                                hitEfx.transform.position = trackTargetPos + offset;
                                SetHitEfxScale(hitEfx);
                            }
                        }
                    }
                }
                else
                {
                    int effectID;
                    GameObject hitEfx = LuaUtil.CreateEffectByQuality(this.hitQuality, conf.hitEfx, 2.0f, out effectID);
                    if (hitEfx != null)
                    {
                        hitEfx.transform.position = trackTargetPos + offset;
                        SetHitEfxScale(hitEfx);
                    }
                }

                bExploded = true;
                if (bulletObj)
                {
                    LuaUtil.DisableMarkedObjects(bulletObj);
                }
            }
            else
            {
                trailDisapearDelay -= delta;
                if (trailDisapearDelay <= 0)
                {
                    LuaUtil.RecycleRes(bulletObj);
                    isActive = false;
                }
            }
        }
        else
        {
            // Only ROOTED freezes the tracked point; unlike CurveBullet, there is no dead check.
            if (!BattleLogicUtil.UnitHasSimpleState(targetNetID, SIMPLE_STATE.ROOTED) && targetTrans != null)
            {
                trackTargetPos = targetTrans.position;
            }
            var deltaPos = trackTargetPos + offset;
            // The fraction is elapsed time over total time. Example: totalFlyTime 0.5333 and
            // leftTime 0.2 give 0.625. A moving target makes the path bend toward it.
            curPos = Vector3.Lerp(conf.startPos, deltaPos, ((float)(totalFlyTime - leftTime) / totalFlyTime));
            bulletObjTrans.position = curPos;
        }
    }

    public virtual void OnDestroy()
    {

    }
}

public class TruntBulletInst : BulletInst
{
    /// <summary>
    /// Fraction of totalFlyTime spent on the Bezier leg. Example: with a 1.0 s flight, the bullet
    /// flies straight for the first 0.2 s and follows the curve for the remaining 0.8 s.
    /// </summary>
    private const float CURVE_FLY_TIME = 0.8f;
    public Bezier bezier;
    public TruntBulletInst(int id) : base(id)
    {
        this.bulletType = BULLET_TYPE.TAUNT;
    }

    /// <summary>
    /// Starts the curve at the bullet's current position, with both middle points at the old aim
    /// point. When the target object exists, the curve ends at its current position and
    /// conf.targetPos is moved there, so the base hit effect spawns at the curve's end.
    /// </summary>
    public void CreateBezier()
    {
        var targetObject = U1G.s_objIDMgr.GetObjectByInstanceID(conf.targetInstID);
        if (targetObject != null)
        {
            var targetPos2 = targetObject.transform.position;
            bezier = new Bezier(bulletObjTrans.position, conf.targetPos, conf.targetPos, targetPos2, AnimationCurve.Linear(0, 1, 1, 1));
            conf.targetPos = targetPos2;
        }
        else
        {
            bezier = new Bezier(bulletObjTrans.position, conf.targetPos, conf.targetPos, conf.targetPos, AnimationCurve.Linear(0, 1, 1, 1));
        }
    }

    public override void OnUpdate(float delta)
    {
        // The straight phase uses the base movement, which decrements leftTime itself. The curve
        // is built in the same frame that the time crosses the threshold.
        if (leftTime > CURVE_FLY_TIME * totalFlyTime)
        {
            base.OnUpdate(delta);
            if (leftTime <= CURVE_FLY_TIME * totalFlyTime)
            {
                CreateBezier();
            }
        }
        else if (leftTime > 0)
        {
            // t runs from 0 to 1 as leftTime falls from 0.8 × totalFlyTime to 0. Example: total
            // 1.0 and leftTime 0.4 give t 0.5.
            float t = 1.0f - (float)(leftTime / (totalFlyTime * CURVE_FLY_TIME));
            curPos = bezier.GetPointAtTime(t);
            bulletObjTrans.position = curPos;
            leftTime -= delta;
        }
        else
        {
            // Once time has run out, the base handles the explosion and trail states.
            base.OnUpdate(delta);
        }
    }

    public override void OnCreate(BulletConf _conf)
    {
        base.OnCreate(_conf);
        // Cleared after base.OnCreate; the curve is only built once the straight phase ends.
        bezier = null;
    }

    public override void OnDestroy()
    {

    }
}
