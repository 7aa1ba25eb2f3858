/*
 * Acts as the per-unit hub that builds, owns and drives a set of plain controller objects for a
 * battle unit or a bullet. InitAsBattleUnit or InitAsBullet fill the fields from game database
 * descriptors, then InitComponents runs Awake, Start and OnEnable over them. The Slow variants
 * first tear down and clear the previous set, so one object can be reused for another unit.
 * OnUpdate, OnLateUpdate and OnThreadUpdate forward to whichever controllers exist, each behind a
 * null check. OnUpdate also hides far non-player units, and the two private flags gate all three
 * update passes.
 */
using UnityEngine;

public class BGCUCompCache : GSEMonoBehaviour
{
    /// <summary>
    /// Gates OnUpdate, OnLateUpdate and OnThreadUpdate. It is set by Active and at the end of
    /// OnEnable, and it is cleared first thing in OnGSDisable and OnDestroy.
    /// </summary>
    private bool _active = false;
    /// <summary>
    /// Records whether distance culling in OnUpdate currently has the unit's object switched on. It
    /// starts false, so the first OnUpdate that passes the culling check calls SetActive(true) even
    /// if the object is already active. After that, the flag keeps SetActive from being called
    /// every frame.
    /// </summary>
    private bool _inHeroActiveRange = false;

    //必须实现的模块
    public Transform CTransform;
    public Animation CAnimation;
    public Animator CAnimator;
    /// <summary>
    /// Taken from the GPU skinning component found in children. It stays null when there is none,
    /// and then CAnimatorController is created only if a regular Animator exists.
    /// </summary>
    public GPUSkinning.GPUSkinning_Animator CGSAnimator;
    /// <summary>
    /// OnUpdate reads this before any null check, so it must be set before the first update. Both
    /// init paths create it.
    /// </summary>
    public BGCUDataController CDataController;
    public BGCUMaterialController CMaterialCtrl;
    public BGCUEffectController CEffectController;
    public BGCUInvisibilityEfxRenderer CInvisibilityEfxRenderer;
    public BGCUInvisibilityOpaqueRenderer CInvisibilityOpaqueRenderer;
    public BGCUAnimatorController CAnimatorController;
    public BGCUMovement CMovment;
    public BGCUMovementController CMovmentCtrl;
    public BGCUBuffDisplay CBuffDisplay;
    public BGCUShadowRenderer CShadowRenderer;
    public UIUnitTopObjCtrl CUnitTopObjCtrl;
    public UISmallMapLogic CSmallMapLogic;
    public BGCUFOWRevealer CFOWRevealer;
    public BGCUFOWRenderers CFOWRenderers;
    public BGCUDeathDisplay CDeathDisplay;
    public BGCUHeroDisplay CHeroDisplay;
    public BGCUScaleCtrl CScaleCtrl;
    public BGCUColorCtrl CColorCtrl;
    public BGCUCameraCtrl CCameraCtrl;
    public BGCUWeaponCtrl CWeaponCtrl;
    public BGCUSpeColorCtrl CSpeColorCtrl;
    public float forwardDistanceAttacking=0f;
    public float forwardDistance = 5.5f;
    public BGCUWwiseHandler CWWiseHandler;
    public BGCUTurretController CTurretCtrl;
    public BGCUDroneController CDroneCtrl;
    public BGCURagdollController CRagdollCtrl;
    public DevourController CDevourCtrl;

    //相机相关
    public float damping = 1.4f;
    public float dampingAttacking = 1.0f;
    public Vector3 CameraOffSet = new Vector3(0f, 13f, -9f);
    public Vector3 CameraOffSetBuilding = new Vector3(0f, 18f, -12.8f);
    public Vector3 CameraRotation = new Vector3(55f, 0f, 0f);

    /// <summary>
    /// InitAsBattleUnit resets this to BattleUnit and InitAsBullet sets Bullet. OnUpdate never
    /// culls bullets by distance.
    /// </summary>
    public U1UnitCompType type = U1UnitCompType.BattleUnit;

    /// <summary>
    /// Kept alongside CGSAnimator because OnEnable re-fetches the animator from it and Reset calls
    /// its OnReset.
    /// </summary>
    public GPUSkinning_Com GScomponent=null;

    public static float updateInterval = 0.1f;
    public float lastUpdateTime = 0f;

    public FadeInComponent FadeInCom;

    /// <summary>
    /// Unlike OnEnable, this only reopens the update gate and calls no controller hooks.
    /// </summary>
    public void Active()
    {
        _active = true;
    }
    /// <summary>
    /// Adds the camera and weapon controllers on top of an already built unit. Their OnAwake,
    /// OnStart and OnEnable run only through a later InitComponents or direct lifecycle call, since
    /// this method does not call them.
    /// </summary>
    public void InitAsHero()
    {
        CCameraCtrl = new BGCUCameraCtrl(this);
        CWeaponCtrl = new BGCUWeaponCtrl(this);
    }

    /// <summary>
    /// Builds the full controller set from the client descriptor, which a skin may override, and
    /// from the server descriptor of resID. It then runs InitComponents once at the end, so every
    /// part created here gets its Awake, Start and OnEnable in a single pass.
    /// </summary>
    public void InitAsBattleUnit(int resID, int skinResID)
    {
        type = U1UnitCompType.BattleUnit;
        CTransform = transform;
        CAnimation = GetComponent<Animation>();
        CAnimator = GetComponent<Animator>();
        GScomponent = GetComponentInChildren<GPUSkinning_Com>();
        if (GScomponent != null)
            CGSAnimator = GScomponent.GetAnimator();
        // The client descriptor may come from the skin, while the server descriptor below always
        // uses resID. Example: resID 100 with an existing skin 205 takes look, scale and heights
        // from 205 but radius from 100. skinResID 0 or a missing skin descriptor keeps 100 for
        // everything.
        CSCUnitCDesc unitCDesc = CSCGameDB.GetInstance().GetUnitCDesc(resID);
        if (skinResID > 0)
        {
            CSCUnitCDesc skinCDesc = CSCGameDB.GetInstance().GetUnitCDesc(skinResID);
            if (skinCDesc != null)
                unitCDesc = skinCDesc;
        }
        CSCUnitSDesc sUnitCDesc = CSCGameDB.GetInstance().GetUnitSDesc(resID);
        CDataController = new BGCUDataController(this);
        CDataController.displayPriority = unitCDesc.display_priority;
        CDataController.resID = resID;
        // for skin look
        CDataController.skinResID = skinResID;
        CDataController.unitCDesc = unitCDesc;
        CDataController.radius = (float)sUnitCDesc.radius;
        
        // A positive visual_radius is scaled; otherwise the unscaled server radius is used.
        // Example: visual_radius 2 with scale 1.5 gives 3, while visual_radius 0 with a server
        // radius of 0.8 gives 0.8.
        if (unitCDesc.visual_radius>0)
        {
            CDataController.visualRadius = unitCDesc.visual_radius* unitCDesc.scale;
        }
        else
        {
            CDataController.visualRadius = (float)sUnitCDesc.radius;
        }
        
        // The shoot point prefers hit_height and falls back to full height, both scaled. Example:
        // hit_height 0, height 2 and scale 1.5 give 3, the same value as visualHeight.
        if (unitCDesc.hit_height > 0)
        {
            CDataController.shootPointHeight = unitCDesc.hit_height * unitCDesc.scale;
        }
        else
        {
            CDataController.shootPointHeight = unitCDesc.height * unitCDesc.scale;
        }
        CDataController.visualHeight = unitCDesc.height * unitCDesc.scale;

        // All descriptor-derived values are assigned before Init runs, so moving those assignments
        // below this call changes what Init sees.
        CDataController.Init();

        CMaterialCtrl = new BGCUMaterialController(this);
        CMaterialCtrl.Init();

        // InitGPUSkinning runs only when a GPU skinning component is found, and always after
        // CDataController.Init.
        GScomponent = GetComponentInChildren<GPUSkinning_Com>();
        if (GScomponent != null)
        {
            CGSAnimator = GScomponent.GetAnimator();
            CDataController.InitGPUSkinning();
        }

        CEffectController = new BGCUEffectController(this);
        CUnitTopObjCtrl = new UIUnitTopObjCtrl(this);
        // An animator controller is created for either a regular Animator or a GPU skinning
        // animator, with the Animator checked first. With neither, CAnimatorController stays null
        // and every hook on it is skipped.
        if (CAnimator != null)
        {
            CAnimatorController = new BGCUAnimatorController(this);
        }
        else if (CGSAnimator != null)
        {
            CAnimatorController = new BGCUAnimatorController(this);
        }
        CShadowRenderer = new BGCUShadowRenderer(this);

        if (unitCDesc != null)
        {
            // move_type 2 gets a movement controller with rotation type 1.
            if (unitCDesc.move_type == 2)
            {
                CMovmentCtrl = new BGCUMovementController(this);
                CMovmentCtrl.rotationType = 1;
                CMovmentCtrl.turnSpeed = unitCDesc.turn_speed;
            }
            // 炮台
            if (unitCDesc.turn_type == 2 || unitCDesc.turn_type == 3 || unitCDesc.turn_type == 5)
            {
                // Turn types 2, 3 and 5 add a turret that turns the named spine joint. They also
                // reuse or create the movement controller and set its rotation type to the turn
                // type. Example: move_type 2 with turn_type 3 ends with rotationType 3,
                // overwriting the 1 set above.
                CTurretCtrl = new BGCUTurretController(this);
                CTurretCtrl.jointName = "Bip01 Spine1";
                CTurretCtrl.turnSpeed = unitCDesc.turn_speed;
                CTurretCtrl.SetTurnType(unitCDesc.turn_type);
                if (CMovmentCtrl == null)
                    CMovmentCtrl = new BGCUMovementController(this);
                CMovmentCtrl.rotationType = unitCDesc.turn_type;
            }

            //功能性单位处理 无人机或吞噬者
            if (unitCDesc.function_comp == 2)
            {
                // function_comp 2 adds the devour controller and 1 adds the drone controller; any
                // other value adds neither.
                CDevourCtrl = new DevourController(this);
            }
            else if (unitCDesc.function_comp == 1)
            {
                CDroneCtrl = new BGCUDroneController(this);
            }
        }

        // AddComponent attaches a new handler on each call, which is why InitAsBattleUnitSlow
        // destroys the old one first.
        CWWiseHandler = gameObject.AddComponent<BGCUWwiseHandler>();

        // These parts are created for every battle unit, whatever the descriptor says.
        CMovment = new BGCUMovement(this);
        CBuffDisplay = new BGCUBuffDisplay(this);
        CDeathDisplay = new BGCUDeathDisplay(this);
        CRagdollCtrl = new BGCURagdollController(this);
        CScaleCtrl = new BGCUScaleCtrl(this);
        CColorCtrl = new BGCUColorCtrl(this);
        CSpeColorCtrl = new BGCUSpeColorCtrl(this);

        //fadein
        if(LuaARUtil.IsARMode())
        {
            // The fade-in component exists only in AR mode. OnEnable turns its material on, and
            // being a MonoBehaviour it is destroyed, not just cleared, on reinit.
            FadeInCom = gameObject.AddComponent<FadeInComponent>();
        }
        
        // Runs last so the lifecycle pass reaches every part created above.
        InitComponents();
    }

    /// <summary>
    /// Reuses this object for another unit. It tears down the current controllers and destroys the
    /// Wwise handler and fade-in MonoBehaviours at once, so the fresh AddComponent calls do not
    /// leave two of each. It then nulls the fields and builds anew.
    /// </summary>
    public void InitAsBattleUnitSlow(int resID, int skinResID)
    {
        DeleteAllComp();
        DeleteComp(CWWiseHandler);
        DeleteComp(FadeInCom);
        FadeInCom = null;
        // Required because DeleteComp only calls OnDestroy and nulls its own parameter, so the
        // fields still hold the old parts. InitAsBattleUnit assigns the turret, drone, devour and
        // movement controllers only when the descriptor asks, so without this step stale ones
        // would survive.
        ClearAll();
        InitAsBattleUnit(resID, skinResID);
    }

    //当初始化为子弹物体时
    public void InitAsBullet()
    {
        // A bullet gets only data, material, effect and buff display parts and no descriptor data,
        // so none of the Init calls used for battle units run here.
        type = U1UnitCompType.Bullet;
        CTransform = transform;
        CDataController = new BGCUDataController(this);
        CMaterialCtrl = new BGCUMaterialController(this);
        CEffectController = new BGCUEffectController(this);
        CBuffDisplay = new BGCUBuffDisplay(this);
        InitComponents();
    }

    /// <summary>
    /// DestroyImmediate removes the component within this call rather than at frame end. A
    /// following AddComponent of the same type then leaves only the new instance attached.
    /// </summary>
    private void DeleteComp(MonoBehaviour behaviour)
    {
        if (behaviour == null)
            return;
        DestroyImmediate(behaviour);
    }
    /// <summary>
    /// Runs the element's OnDestroy and skips nulls. The assignment below clears only the
    /// parameter, so callers rely on ClearAll to drop their fields.
    /// </summary>
    private void DeleteComp(BGCUCompElement element)
    {
        if (element == null)
            return;
        element.OnDestroy();
        element = null;
    }
    /// <summary>
    /// Converts this object to a bullet by tearing parts down through their OnDestroy, clearing the
    /// fields and rebuilding with InitAsBullet. Unlike InitAsBattleUnitSlow, it leaves the Wwise
    /// handler and fade-in components attached.
    /// </summary>
    public void InitAsBulletSlow()
    {
        DeleteComp(CUnitTopObjCtrl);
        DeleteComp(CAnimatorController);
        DeleteComp(CShadowRenderer);
        DeleteComp(CRagdollCtrl);
        DeleteComp(CMovmentCtrl);
        DeleteComp(CTurretCtrl);
        DeleteComp(CDevourCtrl);
        DeleteComp(CDroneCtrl);
        DeleteComp(CHeroDisplay);
        DeleteComp(CMovment);
        DeleteComp(CBuffDisplay);
        DeleteComp(CDeathDisplay);
        DeleteComp(CScaleCtrl);
        DeleteComp(CColorCtrl);
        DeleteComp(CFOWRevealer);
        DeleteComp(CFOWRenderers);
        DeleteComp(CWeaponCtrl);
        DeleteComp(CCameraCtrl);
        DeleteComp(CEffectController);
        DeleteComp(CMaterialCtrl);
        DeleteComp(CDataController);
        DeleteComp(CSpeColorCtrl);
        ClearAll();
        InitAsBullet();

    }
    #region life cycle

    /// <summary>
    /// Runs Awake, Start and OnEnable, in that order, across the current parts. OnEnable also sets
    /// _active, so the update passes begin only after this call.
    /// </summary>
    public void InitComponents()
    {
        Awake();
        Start();
        OnEnable();
    }

    /// <summary>
    /// Makes the unit a fog-of-war renderer instead of a revealer. The two roles are exclusive, so
    /// an existing revealer is disabled and dropped. In AR mode the method returns at once and
    /// leaves any revealer in place.
    /// </summary>
    public void SetAsFowRederer()
    {
        if (LuaARUtil.IsARMode())
            return;
        // A first call creates and enables the renderer; later calls only rerun its OnEnable.
        if (CFOWRenderers == null)
        {
            CFOWRenderers = new BGCUFOWRenderers(this);
            CFOWRenderers.Enable = true;
        }
        else
            CFOWRenderers.OnEnable();
        if (CFOWRevealer != null)
        {
            CFOWRevealer.OnDisable();
            CFOWRevealer = null;
        }
    }

    /// <summary>
    /// Mirrors SetAsFowRederer but also runs in AR mode. The range is narrowed to floats and
    /// reapplied on every call, whether the revealer is new or reused: for example, 3.0 and 12.5
    /// become Vector2(3, 12.5).
    /// </summary>
    public void SetAsFowRevealer(double minRange, double maxRange)
    {
        if (CFOWRevealer == null)
        {
            CFOWRevealer = new BGCUFOWRevealer(this);
            CFOWRevealer.Enable = true;
        }
        else
            CFOWRevealer.OnEnable();
        CFOWRevealer.range = new Vector2((float)minRange, (float)maxRange);
        if (CFOWRenderers != null)
        {
            CFOWRenderers.OnDisable();
            CFOWRenderers = null;
        }
    }

    /// <summary>
    /// Does nothing unless a data controller with a client descriptor exists. It reuses any
    /// existing renderer and re-inits it with inv_disp_type cast to BGCUInvisibleDisplayType, so
    /// repeated calls do not create a second renderer.
    /// </summary>
    public void InvisiblityRendererInit()
    {
        if (CDataController == null)
            return;
        CSCUnitCDesc unitCDesc = CDataController.unitCDesc;
        if (unitCDesc == null)
            return;
        if (CInvisibilityEfxRenderer == null)
        {
            CInvisibilityEfxRenderer = new BGCUInvisibilityEfxRenderer(this);
        }
        CInvisibilityEfxRenderer.Init((BGCUInvisibleDisplayType)unitCDesc.inv_disp_type);
    }

    /// <summary>
    /// Only drops references and calls no teardown hooks, so DeleteAllComp or the deletes in
    /// InitAsBulletSlow must run first when parts need OnDestroy. GScomponent, FadeInCom,
    /// CWWiseHandler and CInvisibilityOpaqueRenderer are left as they are.
    /// </summary>
    public void ClearAll()
    {
        CTransform = null;
        CAnimation = null;
        CAnimator = null;
        CGSAnimator = null;
        CDataController = null;
        CMaterialCtrl = null;
        CEffectController = null;
        CInvisibilityEfxRenderer = null;
        CAnimatorController = null;
        CMovment = null;
        CMovmentCtrl = null;
        CBuffDisplay = null;
        CShadowRenderer = null;
        CUnitTopObjCtrl = null;
        CFOWRevealer = null;
        CFOWRenderers = null;
        CDeathDisplay = null;
        CHeroDisplay = null;
        CScaleCtrl = null;
        CWeaponCtrl = null;
        CColorCtrl = null;
        CCameraCtrl = null;
        CSpeColorCtrl = null;
        CTurretCtrl = null;
        CDroneCtrl = null;
        CRagdollCtrl = null;
        CDevourCtrl = null;

    }
    /// <summary>
    /// Runs OnDestroy on the controller parts before a rebuild; the two invisibility renderers are
    /// not among them.
    /// </summary>
    private void DeleteAllComp()
    {

        DeleteComp(CUnitTopObjCtrl);
        DeleteComp(CAnimatorController);
        DeleteComp(CShadowRenderer);
        DeleteComp(CRagdollCtrl);
        DeleteComp(CMovmentCtrl);
        DeleteComp(CTurretCtrl);
        DeleteComp(CDevourCtrl);
        DeleteComp(CDroneCtrl);
        DeleteComp(CHeroDisplay);
        DeleteComp(CMovment);
        DeleteComp(CBuffDisplay);
        DeleteComp(CDeathDisplay);
        DeleteComp(CScaleCtrl);
        DeleteComp(CColorCtrl);
        DeleteComp(CWeaponCtrl);
        DeleteComp(CFOWRevealer);
        DeleteComp(CFOWRenderers);
        DeleteComp(CCameraCtrl);
        DeleteComp(CEffectController);
        DeleteComp(CMaterialCtrl);
        DeleteComp(CDataController);
        DeleteComp(CSpeColorCtrl);
    }

    /// <summary>
    /// Forwards OnAwake to each part that exists and skips the rest. Because of this, the same pass
    /// serves battle units, bullets and units given hero parts.
    /// </summary>
    public void Awake()
    {
        if (CDataController != null)
            CDataController.OnAwake();
        if (CMaterialCtrl != null)
            CMaterialCtrl.OnAwake();
        if (CEffectController != null)
            CEffectController.OnAwake();
        if (CInvisibilityEfxRenderer != null)
            CInvisibilityEfxRenderer.OnAwake();
        if (CInvisibilityOpaqueRenderer != null)
            CInvisibilityOpaqueRenderer.OnAwake();
        if (CAnimatorController != null)
            CAnimatorController.OnAwake();
        if (CMovment != null)
            CMovment.OnAwake();
        if (CMovmentCtrl != null)
            CMovmentCtrl.OnAwake();
        if (CBuffDisplay != null)
            CBuffDisplay.OnAwake();
        if (CShadowRenderer != null)
            CShadowRenderer.OnAwake();
        if (CUnitTopObjCtrl != null)
            CUnitTopObjCtrl.OnAwake();
        if (CDeathDisplay != null)
            CDeathDisplay.OnAwake();
        if (CHeroDisplay != null)
            CHeroDisplay.OnAwake();
        if (CScaleCtrl != null)
            CScaleCtrl.OnAwake();
        if (CColorCtrl != null)
            CColorCtrl.OnAwake();
        if (CTurretCtrl != null)
            CTurretCtrl.OnAwake();
        if (CWeaponCtrl != null)
            CWeaponCtrl.OnAwake();
        if (CDroneCtrl != null)
            CDroneCtrl.OnAwake();
        if (CRagdollCtrl != null)
            CRagdollCtrl.OnAwake();
        if (CDevourCtrl != null)
            CDevourCtrl.OnAwake();
        if (CCameraCtrl != null)
            CCameraCtrl.OnAwake();
        if (CSpeColorCtrl != null)
            CSpeColorCtrl.OnAwake();
    }

    /// <summary>
    /// Forwards OnStart to each existing part; InitComponents calls this between Awake and
    /// OnEnable.
    /// </summary>
    public void Start()
    {
        if (CDataController != null)
            CDataController.OnStart();
        if (CMaterialCtrl != null)
            CMaterialCtrl.OnStart();
        if (CEffectController != null)
            CEffectController.OnStart();
        if (CInvisibilityEfxRenderer != null)
            CInvisibilityEfxRenderer.OnStart();
        if (CInvisibilityOpaqueRenderer != null)
            CInvisibilityOpaqueRenderer.OnStart();
        if (CAnimatorController != null)
            CAnimatorController.OnStart();
        if (CMovment != null)
            CMovment.OnStart();
        if (CMovmentCtrl != null)
            CMovmentCtrl.OnStart();
        if (CBuffDisplay != null)
            CBuffDisplay.OnStart();
        if (CShadowRenderer != null)
            CShadowRenderer.OnStart();
        if (CUnitTopObjCtrl != null)
            CUnitTopObjCtrl.OnStart();
        if (CDeathDisplay != null)
            CDeathDisplay.OnStart();
        if (CHeroDisplay != null)
            CHeroDisplay.OnStart();
        if (CScaleCtrl != null)
            CScaleCtrl.OnStart();
        if (CColorCtrl != null)
            CColorCtrl.OnStart();
        if (CWeaponCtrl != null)
            CWeaponCtrl.OnStart();
        if (CTurretCtrl != null)
            CTurretCtrl.OnStart();
        if (CDroneCtrl != null)
            CDroneCtrl.OnStart();
        if (CRagdollCtrl != null)
            CRagdollCtrl.OnStart();
        if (CDevourCtrl != null)
            CDevourCtrl.OnStart();
        if (CCameraCtrl != null)
            CCameraCtrl.OnStart();
        if (CSpeColorCtrl != null)
            CSpeColorCtrl.OnStart();
    }

    /// <summary>
    /// Besides enabling every part, it hands the data controller to the GPU skinning animator,
    /// re-enables whichever fog-of-war part is set and turns on the fade-in material. It sets
    /// _active last, so OnUpdate starts only once all parts are enabled.
    /// </summary>
    public void OnEnable()
    {
        if (CDataController != null)
            CDataController.OnEnable();
        if (CMaterialCtrl != null)
            CMaterialCtrl.OnEnable();
        if (CEffectController != null)
            CEffectController.OnEnable();
        if (CInvisibilityEfxRenderer != null)
        {
            CInvisibilityEfxRenderer.OnEnable();
        }
        if (CInvisibilityOpaqueRenderer != null)
        {
            CInvisibilityOpaqueRenderer.OnEnable();
        }
        if (CAnimatorController != null)
        {
            CAnimatorController.OnEnable();
        }
        if (CMovment != null)
            CMovment.OnEnable();
        if (CMovmentCtrl != null)
            CMovmentCtrl.OnEnable();
        if (CBuffDisplay != null)
            CBuffDisplay.OnEnable();
        if (CShadowRenderer != null)
            CShadowRenderer.OnEnable();
        if (CUnitTopObjCtrl != null)
            CUnitTopObjCtrl.OnEnable();
        if (CDeathDisplay != null)
            CDeathDisplay.OnEnable();
        if (CHeroDisplay != null)
            CHeroDisplay.OnEnable();
        if (CScaleCtrl != null)
            CScaleCtrl.OnEnable();
        if (CWeaponCtrl != null)
            CWeaponCtrl.OnEnable();
        if (CColorCtrl != null)
            CColorCtrl.OnEnable();
        if (CTurretCtrl != null)
            CTurretCtrl.OnEnable();
        if (CDroneCtrl != null)
            CDroneCtrl.OnEnable();
        if (CRagdollCtrl != null)
            CRagdollCtrl.OnEnable();
        if (CDevourCtrl != null)
            CDevourCtrl.OnEnable();
        if (CCameraCtrl != null)
            CCameraCtrl.OnEnable();
        if (CSpeColorCtrl != null)
            CSpeColorCtrl.OnEnable();
        // The animator is re-fetched from GScomponent, so after a rebuild it is linked to the
        // current data controller.
        if (GScomponent != null && GScomponent.GetAnimator() != null)
            GScomponent.GetAnimator().SetDataController(CDataController);
        if (CFOWRenderers != null)
            CFOWRenderers.OnEnable();
        if (CFOWRevealer != null)
            CFOWRevealer.OnEnable();
        if (FadeInCom != null)
            FadeInCom.EnableMaterial();
        _active = true;
    }

    /// <summary>
    /// Clears _active first, so the update passes stop before any part is disabled. Here the data
    /// and material controllers are disabled after most other parts, unlike their early position in
    /// OnEnable and OnDestroy.
    /// </summary>
    public void OnGSDisable()
    {
        _active = false;
        if (CEffectController != null)
            CEffectController.OnDisable();
        if (CInvisibilityEfxRenderer != null)
        {
            CInvisibilityEfxRenderer.OnDisable();
        }
        if (CInvisibilityOpaqueRenderer != null)
        {
            CInvisibilityOpaqueRenderer.OnDisable();
        }
        if (CAnimatorController != null)
        {
            CAnimatorController.OnDisable();
        }
        if (CMovment != null)
            CMovment.OnDisable();
        if (CMovmentCtrl != null)
            CMovmentCtrl.OnDisable();
        if (CBuffDisplay != null)
            CBuffDisplay.OnDisable();
        if (CShadowRenderer != null)
            CShadowRenderer.OnDisable();
        if (CUnitTopObjCtrl != null)
            CUnitTopObjCtrl.OnDisable();
        if (CDeathDisplay != null)
            CDeathDisplay.OnDisable();
        if (CHeroDisplay != null)
            CHeroDisplay.OnDisable();
        if (CScaleCtrl != null)
            CScaleCtrl.OnDisable();
        if (CColorCtrl != null)
            CColorCtrl.OnDisable();
        if (CTurretCtrl != null)
            CTurretCtrl.OnDisable();
        if (CDroneCtrl != null)
            CDroneCtrl.OnDisable();
        if (CRagdollCtrl != null)
            CRagdollCtrl.OnDisable();
        if (CWeaponCtrl != null)
            CWeaponCtrl.OnDisable();
        if (CDevourCtrl != null)
            CDevourCtrl.OnDisable();
        if (CDataController != null)
            CDataController.OnDisable();
        if (CMaterialCtrl != null)
            CMaterialCtrl.OnDisable();
        if (CSpeColorCtrl != null)
            CSpeColorCtrl.OnDisable();
        if (CFOWRenderers != null)
            CFOWRenderers.OnDisable();
        if (CFOWRevealer != null)
            CFOWRevealer.OnDisable();
        if (CCameraCtrl != null)
            CCameraCtrl.OnDisable();
    }

    /// <summary>
    /// Runs each part's OnDestroy but keeps the references; ClearAll is what drops them.
    /// </summary>
    public void OnDestroy()
    {
        _active = false;
        //为确保安全性，先设置三大核心模块
        if (CDataController != null)
            CDataController.OnDestroy();
        if (CMaterialCtrl != null)
            CMaterialCtrl.OnDestroy();
        if (CEffectController != null)
            CEffectController.OnDestroy();
        if (CInvisibilityEfxRenderer != null)
            CInvisibilityEfxRenderer.OnDestroy();
        if (CInvisibilityOpaqueRenderer != null)
            CInvisibilityOpaqueRenderer.OnDestroy();
        if (CAnimatorController != null)
            CAnimatorController.OnDestroy();
        if (CMovment != null)
            CMovment.OnDestroy();
        if (CMovmentCtrl != null)
            CMovmentCtrl.OnDestroy();
        if (CBuffDisplay != null)
            CBuffDisplay.OnDestroy();
        if (CShadowRenderer != null)
            CShadowRenderer.OnDestroy();
        if (CUnitTopObjCtrl != null)
            CUnitTopObjCtrl.OnDestroy();
        if (CDeathDisplay != null)
            CDeathDisplay.OnDestroy();
        if (CHeroDisplay != null)
            CHeroDisplay.OnDestroy();
        if (CScaleCtrl != null)
            CScaleCtrl.OnDestroy();
        if (CColorCtrl != null)
            CColorCtrl.OnDestroy();
        if (CWeaponCtrl != null)
            CWeaponCtrl.OnDestroy();
        if (CTurretCtrl != null)
            CTurretCtrl.OnDestroy();
        if (CDroneCtrl != null)
            CDroneCtrl.OnDestroy();
        if (CRagdollCtrl != null)
            CRagdollCtrl.OnDestroy();
        if (CDevourCtrl != null)
            CDevourCtrl.OnDestroy();
        if (CSpeColorCtrl != null)
            CSpeColorCtrl.OnDestroy();
        if (CFOWRenderers != null)
            CFOWRenderers.OnDestroy();
        if (CFOWRevealer != null)
            CFOWRevealer.OnDestroy();
        if (CCameraCtrl != null)
            CCameraCtrl.OnDestroy();
    }

    /// <summary>
    /// Resets only the devour controller, the animator controller and the GPU skinning component;
    /// other parts keep their state.
    /// </summary>
    public void Reset()
    {
        if (CDevourCtrl != null)
            CDevourCtrl.OnReset();
        if (CAnimatorController != null)
            CAnimatorController.OnReset();
        if (GScomponent != null)
            GScomponent.OnReset();
    }

    void FixedUpdate()
    {

    }

    /// <summary>
    /// Applies distance culling first, then calls OnUpdateInvoke on each existing part inside its
    /// own profiler sample.
    /// </summary>
    public void OnUpdate()
    {
        if (!_active) return;

        var sceneDesc = BattleLogicUtil.GetCurSceneDesc();

        // Culling applies to every unit except the player-controlled hero. If the squared distance
        // to the local team's hero exceeds monster_active_distance squared, the object may be
        // hidden. Example: 30 units away with an active distance of 25 gives 900 > 625, so the
        // unit is considered far.
        if (!CDataController.IsHeroContrlByPlayer())
        {
            if (BattleLogicUtil.GetUnitCurPos(CDataController.netID).DistanceSqr(
                BattleLogicUtil.GetUnitCurPos(BattleLogicUtil.GetHeroNetID(BattleLogicUtil.myTeamIdx))) >
                sceneDesc.monster_active_distance * sceneDesc.monster_active_distance)
            {
                // Team index 1, buildings and bullets stay active at any distance. For other
                // units, SetActive(false) runs once on entering the far state, and the method
                // returns every frame while the unit stays far.
                if (CDataController.BUGetTeamIdx() != 1 && !CDataController.BUIsBuilding() && type != U1UnitCompType.Bullet)
                {
                    if (_inHeroActiveRange)
                    {
                        CDataController.gameObject.SetActive(false);
                        _inHeroActiveRange = false;
                    }
                    return;
                }
            }
        }

        // Reached when the unit is in range or exempt. It reactivates the object once after
        // culling, or on the first update.
        if (!_inHeroActiveRange)
        {
            CDataController.gameObject.SetActive(true);
            _inHeroActiveRange = true;
        }

        // Each part's update sits between its own BeginSample and EndSample, named after the
        // field, so keep the pair together when adding or moving a part.
        U1Profile.BeginSample("CDataController.OnUpdate");
        if (CDataController != null)
            CDataController.OnUpdateInvoke();
        U1Profile.EndSample();

        U1Profile.BeginSample("CMaterialCtrl.OnUpdate");
        if (CMaterialCtrl != null)
            CMaterialCtrl.OnUpdateInvoke();
        U1Profile.EndSample();

        U1Profile.BeginSample("CEffectController.OnUpdate");
        if (CEffectController != null)
            CEffectController.OnUpdateInvoke();
        U1Profile.EndSample();

        U1Profile.BeginSample("CInvisibilityEfxRenderer.OnUpdate");
        if (CInvisibilityEfxRenderer != null)
        {
            CInvisibilityEfxRenderer.OnUpdateInvoke();
        }
        U1Profile.EndSample();

        U1Profile.BeginSample("CInvisibilityOpaqueRenderer.OnUpdate");
        if (CInvisibilityOpaqueRenderer != null)
        {
            CInvisibilityOpaqueRenderer.OnUpdateInvoke();
        }
        U1Profile.EndSample();

        U1Profile.BeginSample("CAnimatorController.OnUpdate");
        if (CAnimatorController != null)
        {
            CAnimatorController.OnUpdateInvoke();
        }
        U1Profile.EndSample();

        U1Profile.BeginSample("CMovment.OnUpdate");
        if (CMovment != null)
            CMovment.OnUpdateInvoke();
        U1Profile.EndSample();

        U1Profile.BeginSample("CMovmentCtrl.OnUpdate");
        if (CMovmentCtrl != null)
            CMovmentCtrl.OnUpdateInvoke();
        U1Profile.EndSample();

        U1Profile.BeginSample("CBuffDisplay.OnUpdate");
        if (CBuffDisplay != null)
            CBuffDisplay.OnUpdateInvoke();
        U1Profile.EndSample();

        U1Profile.BeginSample("CShadowRenderer.OnUpdate");
        if (CShadowRenderer != null)
            CShadowRenderer.OnUpdateInvoke();
        U1Profile.EndSample();

        U1Profile.BeginSample("CUnitTopObjCtrl.OnUpdate");
        if (CUnitTopObjCtrl != null)
            CUnitTopObjCtrl.OnUpdateInvoke();
        U1Profile.EndSample();

        U1Profile.BeginSample("CWeaponCtrl.OnUpdate");
        if (CWeaponCtrl != null)
            CWeaponCtrl.OnUpdateInvoke();
        U1Profile.EndSample();

        U1Profile.BeginSample("CDeathDisplay.OnUpdate");
        if (CDeathDisplay != null)
            CDeathDisplay.OnUpdateInvoke();
        U1Profile.EndSample();

        U1Profile.BeginSample("CHeroDisplay.OnUpdate");
        if (CHeroDisplay != null)
            CHeroDisplay.OnUpdateInvoke();
        U1Profile.EndSample();

        U1Profile.BeginSample("CCameraCtrl.OnUpdate");
        if (CCameraCtrl != null)
            CCameraCtrl.OnUpdateInvoke();
        U1Profile.EndSample();

        U1Profile.BeginSample("CColorCtrl.OnUpdate");
        if (CColorCtrl != null)
            CColorCtrl.OnUpdateInvoke();
        U1Profile.EndSample();

        U1Profile.BeginSample("CTurretCtrl.OnUpdate");
        if (CTurretCtrl != null)
            CTurretCtrl.OnUpdateInvoke();
        U1Profile.EndSample();

        U1Profile.BeginSample("CDroneCtrl.OnUpdate");
        if (CDroneCtrl != null)
            CDroneCtrl.OnUpdateInvoke();
        U1Profile.EndSample();

        U1Profile.BeginSample("CRagdollCtrl.OnUpdate");
        if (CRagdollCtrl != null)
            CRagdollCtrl.OnUpdateInvoke();
        U1Profile.EndSample();

        U1Profile.BeginSample("CDevourCtrl.OnUpdate");
        if (CDevourCtrl != null)
            CDevourCtrl.OnUpdateInvoke();
        U1Profile.EndSample();

        U1Profile.BeginSample("CSpeColorCtrl.OnUpdate");
        if (CSpeColorCtrl != null)
            CSpeColorCtrl.OnUpdateInvoke();
        U1Profile.EndSample();
    }

    /// <summary>
    /// Skipped while the unit is inactive or culled, so hidden far units also miss late updates. It
    /// also drives the GPU skinning animator, which OnUpdate does not.
    /// </summary>
    public void OnLateUpdate()
    {
        if (!_active) return;
        if (!_inHeroActiveRange) return;

        if (CMovment != null)
            CMovment.OnLateUpdate();

        if (CDataController != null)
            CDataController.OnLateUpdate();

        if (CTurretCtrl != null)
            CTurretCtrl.OnLateUpdate();

        if (CFOWRevealer != null)
            CFOWRevealer.OnLateUpdate();

        if (CFOWRenderers != null)
            CFOWRenderers.OnLateUpdate();
        if (CScaleCtrl != null)
            CScaleCtrl.OnLateUpdate();
        if (CMovmentCtrl != null)
            CMovmentCtrl.OnLateUpdate();
        if (CGSAnimator != null)
            CGSAnimator.OnLateUpdate();
    }
    //工作线程调用
    public void OnThreadUpdate(float deltaTime, float timeSinceLevelLoad)
    {
        // Uses the same gating as OnLateUpdate. The movement, scale, animator and movement
        // controller parts advance by deltaTime, while the GPU skinning animator takes
        // timeSinceLevelLoad.
        if (!_active) return;
        if (!_inHeroActiveRange) return;

        if (CMovment != null)
            CMovment.OnThreadUpdate(deltaTime);
        if (CScaleCtrl != null)
            CScaleCtrl.OnThreadUpdate(deltaTime);

        if (CAnimatorController != null)
            CAnimatorController.OnThreadUpdate(deltaTime);

        if (CMovmentCtrl != null)
            CMovmentCtrl.OnThreadUpdate(deltaTime);

        if (CGSAnimator != null)
            CGSAnimator.OnThreadUpdate(timeSinceLevelLoad);
    }
    #endregion

    #region 指令响应相关
    /// <summary>
    /// targetPos reaches only the turret; the other three parts get no arguments.
    /// </summary>
    public void OnBorn(Vector3 targetPos)
    {
        if (CMovmentCtrl != null)
            CMovmentCtrl.OnBorn();
        if (CTurretCtrl != null)
            CTurretCtrl.OnBorn(targetPos);
        if (CEffectController != null)
            CEffectController.OnBorn();
        if (CAnimatorController != null)
            CAnimatorController.OnBorn();
    }

    /// <summary>
    /// Notifies the turret, overhead UI, effects, shadow and animator parts. The movement, death
    /// display and ragdoll parts are not called here.
    /// </summary>
    public void OnDead()
    {
        if (CTurretCtrl != null)
            CTurretCtrl.OnDead();
        if (CUnitTopObjCtrl != null)
            CUnitTopObjCtrl.OnDead();
        if (CEffectController != null)
            CEffectController.OnDead();
        if (CShadowRenderer != null)
            CShadowRenderer.OnDead();
        if (CAnimatorController != null)
            CAnimatorController.OnDead();
    }
    #endregion
}
