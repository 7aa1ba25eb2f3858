/*
 * Drives a UI mine model: it keeps two Animation components, one for the mine body and one for the
 * fluid, cycling through stand and change clips. It also swaps fluid materials by level and runs a
 * timed light overlay on a second material slot. SetupModelShape comes first and runs Init to find
 * the nodes, animations, renderers and material controllers. PlayFadeIn then starts the birth fade
 * and turns on automatic animation stepping. Each frame, Update advances independent timers for
 * the fluid drop, change-to-stand steps, light phases, particle visibility and the end of the
 * birth fade.
 */
using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;

public class UIMineModelLogic : GSEMonoBehaviour
{
    /// <summary>
    /// Position and scale pairs for the 4:3 and 16:9 designs; ModelResolutionRelateAdapter passes
    /// both to LuaUIUtil and applies the result to the MineModel node.
    /// </summary>
    public Vector3 mDesign16Over9Pos = new Vector3(-1.7f, -0.16f, 0f);
    public Vector3 mDesign16Over9Scale = new Vector3(1f, 1f, 1f);
    public Vector3 mDesign4Over3Pos = new Vector3(-2.19f, -1.64f, 0f);
    public Vector3 mDesign4Over3Scale = new Vector3(0.676f, 0.676f, 0.676f);

    public Camera mUIModelCamera;

    /// <summary>
    /// Filled in Init: index 0 (eMine) is the model root's Animation and index 1 (eFluid) is the
    /// fluid node's; ChangeMineModelAnim and PlayFluidAnim return early when fewer than two are
    /// present.
    /// </summary>
    List<Animation> mAnimCom = new List<Animation>();

    private string prefabOriginPath = "Prefab/Character/";
    /// <summary>
    /// mRaceId selects the prefix in GetPrefabPre, mMineLevel and mSkin feed GetAnimName, and
    /// mMaterialLevel is the key into mFluidMaterial.
    /// </summary>
    private int mRaceId = (int)eRaceType.DEVA;
    private int mMineLevel = 1;
    private int mSkin = 1;
    private int mMaterialLevel = 1;

    /// <summary>
    /// Renderers gathered by InitNeedMeshLight; the light effect adds or removes a second material
    /// slot on each, taking the overlay from mLightMaterial by id.
    /// </summary>
    private List<SkinnedMeshRenderer> mLightRender = new List<SkinnedMeshRenderer>();
    Dictionary<int, Material> mLightMaterial = new Dictionary<int, Material>();
    /// <summary>
    /// Material id shown by the level-up light; when this id is shown the overlay starts at full
    /// alpha instead of mLightClickStartAlpha.
    /// </summary>
    public int mLightFinishMaterialId = 5;

    List<MaterialController> mFadeInMatCtrls = new List<MaterialController>();

    /// <summary>
    /// Overlay alpha and its per-second drop during the fade; the speed is alpha divided by the
    /// fade time, so alpha reaches zero as the timer ends.
    /// </summary>
    private float mFadeCurAlpha = 1f;
    private float mFadeAlphaSpeed = 1f;

    /// <summary>
    /// Level-up light timings in seconds: with the defaults the overlay appears after 3 s, holds
    /// for 1.2 s and fades out over 0.5 s.
    /// </summary>
    public float mLightDelayTime = 3f;
    public float mLightPlayTime = 1.2f;
    public float mLightFadeTime = 0.5f;

    public float mLightClickStartAlpha = 0.4f;      //点击后的起始透明度
    public float mClickLightFadeTime = 1f;

    public float mFluidChange01HideTime = 0.2f;           //change01,波粒子隐藏时间
    public float mFluidChange02ShowTime = 0.3f;             //change02,波粒子显示时间

    /// <summary>
    /// Clamp range for the fluid node's local y in FreshModelHeight; mDownMax is 0 unless it is set
    /// in the inspector.
    /// </summary>
    public float mDownMin = -1.88f;
    public float mDownMax;

    /// <summary>
    /// When true, Update returns at once, so every timer and state machine stops.
    /// </summary>
    public bool mTest = false;

    private bool mMineAnimInit = false;
    /// <summary>
    /// One step of the mine cycle: the state entered and the mine and fluid clips played on
    /// entering it; an empty fluidAnimName leaves the fluid animation as it is.
    /// </summary>
    private class MineAnimInfo
    {
        public eMineAnimState state;
        public string animName;
        public string fluidAnimName;
        public MineAnimInfo(eMineAnimState st, string name, string fluidAnim)
        {
            state = st;
            animName = name;
            fluidAnimName = fluidAnim;
        }
    }

    enum eMineAnimState
    {
        Standy01 = 0,
        Change01 = 1,
        Standy02 = 2,
        Change02 = 3,

        FluidDown = 4,
    }

    enum eMineAnimation
    {
        eMine = 0,
        eFluid = 1,
        eMax = 2,
    }

    enum eRaceType
    {
        DEVA = 1,
        MORTAL = 2,
        BEAST = 3,
    }

    /// <summary>
    /// Keyed by the current state, holding the step to move to: Standy01 to Change01 to Standy02 to
    /// Change02 and back to Standy01.
    /// </summary>
    Dictionary<int, MineAnimInfo> mMineAnimMap = new Dictionary<int, MineAnimInfo>();
    private Transform mMineModelTrans = null;
    private Transform mModelNodeTrans = null;
    private Transform mDownMoveTrans = null;
    private Transform mModelEffectRoot = null;

    public Transform mBoliParticleTrans = null;

    Dictionary<int, Material> mFluidMaterial = new Dictionary<int, Material>();

    private int maskLayer = 0;
    private float mMineValueScale = 0f;
    /// <summary>
    /// Both states start at Change02, so the first step through mMineAnimMap enters Standy01; only
    /// the fluid state ever takes FluidDown.
    /// </summary>
    eMineAnimState mCurFluidAnimStae = eMineAnimState.Change02;
    private float mDownAnimTimer = 0;
    eMineAnimState mCurMineAnimState = eMineAnimState.Change02;
    private float mMineChangeTimer = 0f;
    private SkinnedMeshRenderer mFluidRender = null;

    /// <summary>
    /// Design aspect units used by GetDesignPos and GetScreenPos.
    /// </summary>
    public Vector2 mDesignRate = new Vector2(16f, 9f);
    public Vector2 mDesignResolutionPixel = new Vector2(2048f, 1536f);

    int mCurLightMaterialId = 0;
    /// <summary>
    /// Gates automatic stepping in UpdateMineAnimState; InitAnimInfo clears it and PlayBornAnim
    /// sets it.
    /// </summary>
    private bool mBornAnimAction = false;
    //共享材质调整控制设置
    public Transform mineYoujingMatCtrlTr = null;
    public Transform mineFluidObjMatCtrlTr = null;
    //出生动画播放完成的回调时间
    private float mBornEndTimer = 0.0f;
    //出生动画是否播放中
    private bool mBorning = false;
    /// <summary>
    /// Set by the first PlayBornFadeIn, so the birth fade runs at most once; ShowMine does nothing
    /// before it is set.
    /// </summary>
    private bool mHaveBorn = false;

    enum eLightEfxState
    {
        eNone = 0,
        eDelay = 1,
        ePlaying = 2,
        eFade = 3,
    }
    /// <summary>
    /// Light phase: eDelay counts down to ePlaying, which counts down to eFade, which ends in eNone
    /// and removes the overlay slot.
    /// </summary>
    eLightEfxState mLightEfxState = eLightEfxState.eNone;

    float mLightStateTimer = 0f;
    /// <summary>
    /// While mFluidVisibleCheck is set, UpdateFluidActive hides or shows mBoliParticleTrans once
    /// this timer runs out, depending on the fluid state.
    /// </summary>
    float mFluidVisibleTimer = 0f;             //波粒子显隐检测时间
    bool mFluidVisibleCheck = false;        //显隐检测开关
    bool mIsLightClick = false;

    /// <summary>
    /// Finds MineModel and its model child; Init and ModelFresh depend on mModelNodeTrans, so
    /// SetupModelShape must run after Awake.
    /// </summary>
    private void Awake()
    {
        mLightEfxState = eLightEfxState.eNone;
        mMineModelTrans = transform.Find("MineModel");
        mModelNodeTrans = mMineModelTrans.Find("model");
    }

    /// <summary>
    /// 播放出生动画。如果isNeedPlay=true，播放出生的动画过程；如果isNeedPlay=false不播放动画，而直接设置为finish的动画和特效的状态
    /// </summary>
    public void PlayBornAnim(bool isNeedPlay)
    {
        // Turns on automatic stepping; mCurMineAnimState is still Change02 from InitAnimInfo, so
        // UpdateMineAnimState moves it to Standy01 once mMineChangeTimer runs out.
        mBornAnimAction = true;
        if (isNeedPlay)
        {
            if (mAnimCom[(int)eMineAnimation.eMine] != null)
            {
                string animName = GetMineAnimName("change02");
                mAnimCom[(int)eMineAnimation.eMine].Play(animName);
                // The timer takes the clip length: a 2 s change02 clip moves the state on to
                // Standy01 about 2 s later.
                mMineChangeTimer = mAnimCom[(int)eMineAnimation.eMine][animName].length;
            }

            if (mAnimCom[(int)eMineAnimation.eFluid] != null)
            {
                mAnimCom[(int)eMineAnimation.eFluid].Play(GetMineAnimName("liudong_change02"));
            }
        }
        else
        {
            mAnimCom[(int)eMineAnimation.eMine].Play(GetMineAnimName("stand01"));
            mAnimCom[(int)eMineAnimation.eFluid].Play(GetMineAnimName("liudong_stand01"));
        }
    }

    /// <summary>
    /// Resets both states to Change02 and stops automatic stepping until PlayBornAnim. The map is
    /// built only once, because Dictionary.Add throws on a duplicate key when Init runs again.
    /// </summary>
    void InitAnimInfo()
    {
        mCurFluidAnimStae = eMineAnimState.Change02;
        mCurMineAnimState = eMineAnimState.Change02;

        mBornAnimAction = false;
        if (mMineAnimInit)
        {
            return;
        }
        MineAnimInfo anim01 = new MineAnimInfo(eMineAnimState.Change01, GetMineAnimName("change01"), GetMineAnimName("liudong_change01"));
        mMineAnimMap.Add((int)eMineAnimState.Standy01, anim01);

        MineAnimInfo anim02 = new MineAnimInfo(eMineAnimState.Standy02, GetMineAnimName("stand02"), string.Empty);
        mMineAnimMap.Add((int)eMineAnimState.Change01, anim02);

        MineAnimInfo anim03 = new MineAnimInfo(eMineAnimState.Change02, GetMineAnimName("change02"), GetMineAnimName("liudong_change02"));
        mMineAnimMap.Add((int)eMineAnimState.Standy02, anim03);

        MineAnimInfo anim04 = new MineAnimInfo(eMineAnimState.Standy01, GetMineAnimName("stand01"), GetMineAnimName("liudong_stand01"));
        mMineAnimMap.Add((int)eMineAnimState.Change02, anim04);

        mMineAnimInit = true;

        mAnimCom[(int)eMineAnimation.eMine].Play(GetMineAnimName("stand02"));
    }

    void Start()
    {
        // Cached here, but AdjustLayerMask also resolves the layer while it is still 0, because
        // SetupModelShape may run before Start.
        maskLayer = LayerMask.NameToLayer("UI_Model");
    }

    void Update()
    {
        if (mTest)
        {
            return;
        }
        // Order: fluid drop, mine change stepping, light effect, particle visibility, then the end
        // of the birth fade.
        UpdateFluidAnimateState();
        UpdateMineAnimState();
        UpdateModelLight();
        UpdateFluidActive();
        UpdateBornCallBack();
    }

    /// <summary>
    /// Starts the birth fade and the birth animation together; false jumps straight to the finished
    /// materials and stand clips.
    /// </summary>
    public void PlayFadeIn(bool isNeedFadeIn)
    {
        PlayBornFadeIn(isNeedFadeIn);
        PlayBornAnim(isNeedFadeIn);
    }

    /// <summary>
    /// Stores race, level and skin before Init reads them through the name helpers, fits the model
    /// to the screen, and moves the whole hierarchy to the UI_Model layer; it always returns true.
    /// </summary>
    public bool SetupModelShape(int race, int level, int skin)
    {
        mRaceId = race;
        mMineLevel = level;
        mSkin = skin;

        Init();

        ModelResolutionRelateAdapter();
        AdjustLayerMask(transform);

        return true;
    }

    /// <summary>
    /// Hides or shows the mine through material alpha; it is ignored before the first PlayFadeIn
    /// and during the birth fade, so it cannot cut that fade short.
    /// </summary>
    public void ShowMine(bool bShow)
    {
        //设置材质
        if (!mHaveBorn || mBorning) return;
        var alpha = bShow ? 1.0f : 0.0f;
        // Indexes follow the order in which Init adds controllers (youjing, then fluid); hiding
        // switches index 0 to transparent before lowering alpha, and showing restores its standard
        // material.
        if (mFadeInMatCtrls.Count >= 2)
        {
            if (bShow)
            {
                mFadeInMatCtrls[0].ChangeStandardMaterial("Material/r_youjing01/youjing_d.mat");
            }
            else
            {
                mFadeInMatCtrls[0].EnableTransparent();
                mFadeInMatCtrls[0].ChangeAlpha(alpha);
            }
            mFadeInMatCtrls[1].ChangeAlpha(alpha);
        }
    }

    /// <summary>
    /// Registers a material under an id: fluid materials by material level for
    /// ChangeFluidQuanlityMaterial, light materials by id for ShowModelLightLogic; Dictionary.Add
    /// throws if the id is already present.
    /// </summary>
    public void InitMineMaterial(int id, string strMaterialPath, bool isLight)
    {
        Material material = BGObjectPoolManager.Instance.InstantiateObject(strMaterialPath) as Material;
        if (!isLight)
        {
            mFluidMaterial.Add(id, material);
        }
        else
        {
            mLightMaterial.Add(id, material);
        }
    }

    /// <summary>
    /// For example, "change02" gives "r_youjing01_01_change02".
    /// </summary>
    string GetMineAnimName(string strAnimExt)
    {
        string strName = GetPrefabName("_");
        return strName + strAnimExt;
    }

    public int GetMineModelAnimState()
    {
        return (int)mCurMineAnimState;
    }

    /// <summary>
    /// Moves one step through mMineAnimMap, playing the new mine clip and the fluid clip if one is
    /// named. Entering a change state arms mMineChangeTimer, so UpdateMineAnimState goes on to the
    /// next stand state. It also arms the particle check: with the defaults, particles hide 0.2 s
    /// into Change01 and show 0.3 s into Change02.
    /// </summary>
    public void ChangeMineModelAnim(bool changeMaterial, int mineLevel = 0)
    {
        if (mAnimCom.Count < 2)
        {
            return;
        }
        MineAnimInfo pendingTurnAnim = null;
        if (mMineAnimMap.TryGetValue((int)mCurMineAnimState, out pendingTurnAnim))
        {
            if (pendingTurnAnim.state == eMineAnimState.Change01 || pendingTurnAnim.state == eMineAnimState.Change02)
            {
                mMineChangeTimer = mAnimCom[(int)eMineAnimation.eMine][pendingTurnAnim.animName].length;
                mFluidVisibleTimer = mFluidChange01HideTime;
                if (pendingTurnAnim.state == eMineAnimState.Change02)
                {
                    mFluidVisibleTimer = mFluidChange02ShowTime;
                }
                mFluidVisibleCheck = true;
            }
            mAnimCom[(int)eMineAnimation.eMine].Play(pendingTurnAnim.animName);
            if (pendingTurnAnim.fluidAnimName.Length != 0)
            {
                mAnimCom[(int)eMineAnimation.eFluid].Play(pendingTurnAnim.fluidAnimName);
            }
            mCurMineAnimState = pendingTurnAnim.state;
            mCurFluidAnimStae = pendingTurnAnim.state;
            if (changeMaterial)
            {
                // A mineLevel of 0 means one level up (1 becomes 2); any other value sets the
                // level directly.
                if (mineLevel == 0)
                {
                    mMaterialLevel++;
                }
                else
                {
                    mMaterialLevel = mineLevel;
                }
                ChangeFluidQuanlityMaterial();
            }
        }
    }

    /// <summary>
    /// Keeps the current material when no fluid material is registered for mMaterialLevel.
    /// </summary>
    void ChangeFluidQuanlityMaterial()
    {
        if (mFluidRender != null)
        {
            Material material = null;
            if (mFluidMaterial.TryGetValue(mMaterialLevel, out material))
            {
                mFluidRender.material = material;
            }
        }
    }

    /// <summary>
    /// levelUp starts the full sequence at eDelay; otherwise the current overlay fades out over
    /// mClickLightFadeTime from its present alpha, so alpha 0.4 over 1 s falls 0.4 per second.
    /// </summary>
    public void ShowModelLightEfx(bool levelUp)
    {
        if (levelUp)
        {
            mLightEfxState = eLightEfxState.eDelay;
            mLightStateTimer = mLightDelayTime;
        }
        else
        {
            mLightEfxState = eLightEfxState.eFade;
            mLightStateTimer = mClickLightFadeTime;
            mFadeAlphaSpeed = (mFadeCurAlpha) / mClickLightFadeTime;
            mIsLightClick = true;
        }
    }

    void UpdateModelLight()
    {
        if (mLightEfxState == eLightEfxState.eNone)
        {
            return;
        }
        switch (mLightEfxState)
        {
            case eLightEfxState.eDelay:
                mLightStateTimer -= Time.deltaTime;
                if (mLightStateTimer <= 0)
                {
                    mLightEfxState = eLightEfxState.ePlaying;
                    mLightStateTimer = mLightPlayTime;
                    ShowModelLightLogic(true, mLightFinishMaterialId);
                }
                break;
            case eLightEfxState.ePlaying:
                mLightStateTimer -= Time.deltaTime;
                if (mLightStateTimer <= 0)
                {
                    mLightEfxState = eLightEfxState.eFade;
                    // Fades from 1 to 0 over mLightFadeTime; with 0.5 s the speed is 2 per second.
                    mLightStateTimer = mLightFadeTime;                
                    mFadeCurAlpha = 1;
                    mFadeAlphaSpeed = (mFadeCurAlpha - 0) / mLightFadeTime;
                }
                // Alpha stays 1 on every playing frame, including the one that switches to the
                // fade.
                mFadeCurAlpha = 1;
                UpdateModelLightAlhpa(mFadeCurAlpha);
                break;
            case eLightEfxState.eFade:
                mLightStateTimer -= Time.deltaTime;
                if (mLightStateTimer <= 0)
                {
                    mLightEfxState = eLightEfxState.eNone;
                    // At the end the overlay slot is removed and alpha is reset to 1 for the next
                    // run.
                    ShowModelLightLogic(false, mLightFinishMaterialId);
                    mFadeCurAlpha = 1f;
                }
                else
                {
                    mFadeCurAlpha -= mFadeAlphaSpeed * Time.deltaTime;
                    if (mFadeCurAlpha < 0)
                    {
                        // Clamped so that a long frame cannot push alpha below zero.
                        mFadeCurAlpha = 0;
                    }
                    UpdateModelLightAlhpa(mFadeCurAlpha);
                }
                break;
            default:            
                break;
        }
    }
    /// <summary>
    /// 出生动画播放完成的回调函数
    /// </summary>
    void UpdateBornCallBack()
    {
        if (mBorning)
        {
            mBornEndTimer -= Time.deltaTime;
            // When the birth fade time is up and at least one controller exists, the youjing
            // controller gets its standard material back and the birth state ends.
            if (mBornEndTimer <= 0f)
            {
                //调整材质
                if (mFadeInMatCtrls.Count > 0)
                {
                    mFadeInMatCtrls[0].ChangeStandardMaterial("Material/r_youjing01/youjing_d.mat");
                    mBorning = false;
                }
            }
        }
    }
    /// <summary>
    /// 控制ui波粒子显隐检测
    /// </summary>
    void UpdateFluidActive()
    {
        if (!mFluidVisibleCheck)
        {
            return;
        }
        //是否隐藏或者显示的检测
        mFluidVisibleTimer -= Time.deltaTime;
        // Change01 hides the particle node and Change02 shows it; in other states the check stays
        // armed with no effect.
        if (mCurFluidAnimStae == eMineAnimState.Change01)
        {
            if (mFluidVisibleTimer <= 0)
            {
                if (mBoliParticleTrans != null)
                {
                    mBoliParticleTrans.gameObject.SetActive(false);
                }
                mFluidVisibleCheck = false;
            }
        }
        if (mCurFluidAnimStae == eMineAnimState.Change02)
        {
            if (mFluidVisibleTimer <= 0)
            {
                if (mBoliParticleTrans != null)
                {
                    mBoliParticleTrans.gameObject.SetActive(true);
                }
                mFluidVisibleCheck = false;
            }
        }
    }

    /// <summary>
    /// Puts the overlay for materialId into slot 1 of each light renderer, appending a slot when
    /// only one exists; the swap is skipped when the id is already current. Hiding cuts each
    /// renderer back to its first material and resets the id to 0, so the next show applies the
    /// material again.
    /// </summary>
    public void ShowModelLightLogic(bool bShow, int materialId)
    {
        bool change = false;
        if (mCurLightMaterialId != materialId)
        {
            change = true;
            mCurLightMaterialId = materialId;
        }

        for (int i = 0; i < mLightRender.Count; i++)
        {
            if (mLightRender[i] != null)
            {
                if (change)
                {
                    Material[] materials = mLightRender[i].materials;
                    Material mat = null;
                    if (mLightMaterial.TryGetValue(mCurLightMaterialId, out mat))
                    {
                        if (materials.Length < 2)
                        {
                            materials = new Material[2] { materials[0], mat };
                        }
                        else
                        {
                            materials[1] = mat;
                        }
                    }
                    // Renderer.materials returns an array, so the edited array has to be assigned
                    // back to take effect.
                    mLightRender[i].materials = materials;
                }

                if (bShow)
                {
                    if (mCurLightMaterialId == mLightFinishMaterialId)
                    {
                        mFadeCurAlpha = 1f;
                    }
                    else
                    {
                        // Any other id starts at mLightClickStartAlpha, 0.4 by default.
                        mFadeCurAlpha = mLightClickStartAlpha;      //透明度起始
                    }
                    mLightRender[i].materials[1].SetInt("_Open", 1);
                    mLightRender[i].materials[1].SetFloat("_Alpha", mFadeCurAlpha);
                }
                else
                {
                    Material[] materials = mLightRender[i].materials;
                    mLightRender[i].materials = new Material[1] { materials[0] };
                    mCurLightMaterialId = 0;
                }
            }
        }
    }

    /// <summary>
    /// Renderers without a second slot are skipped, so this has no effect while no overlay is
    /// present.
    /// </summary>
    void UpdateModelLightAlhpa(float alpha)
    {
        for (int i = 0; i < mLightRender.Count; i++)
        {
            if (mLightRender[i] != null)
            {
                if (mLightRender[i].materials.Length >= 2)
                {
                    mLightRender[i].materials[1].SetFloat("_Alpha", alpha);
                }
            }
        }
    }

    void UpdateMineAnimState()
    {
        if (mBornAnimAction == false)
        {
            return;
        }
        // Only change states time out; once the clip length has passed, ChangeMineModelAnim(false)
        // moves to the next stand state without touching materials.
        if (mCurMineAnimState == eMineAnimState.Change01 ||
            mCurMineAnimState == eMineAnimState.Change02)
        {
            mMineChangeTimer -= Time.deltaTime;
            if (mMineChangeTimer <= 0)
            {
                ChangeMineModelAnim(false);
            }
        }
    }

    void PlayFluidAnim(bool isDown)
    {
        if (mAnimCom.Count < 2)
        {
            return;
        }
        // Builds names like "r_youjing01_01_liudong_down01"; only the drop clip is timed, by its
        // length.
        string strName = GetPrefabName("_liudong") + "_";
        if (isDown)
        {
            strName += "down01";
            mDownAnimTimer = mAnimCom[(int)eMineAnimation.eFluid][strName].length;
        }
        else
        {
            strName += "stand01";            
        }
        mAnimCom[(int)eMineAnimation.eFluid].Play(strName);
    }

    /// <summary>
    /// Maps a fill value to the fluid node's local y as mDownMin*(1-scale), clamped to [mDownMin,
    /// mDownMax]: with -1.88, a scale of 0.5 gives -0.94, 1 gives 0 and 0 gives -1.88.
    /// </summary>
    public void FreshModelHeight(float mineValueScale)
    {
        if (mDownMoveTrans == null)
        {
            return;
        }
        float moveValue = (mDownMin) * (1f - mineValueScale);
        if (moveValue > mDownMax)
        {
            moveValue = mDownMax;
        }
        if (moveValue < mDownMin)
        {
            moveValue = mDownMin;
        }
        mDownMoveTrans.localPosition = new Vector3(mDownMoveTrans.localPosition.x, moveValue, mDownMoveTrans.localPosition.z);

        // Outside Standy01 the stored value is not updated, so the next standing call compares
        // against the older value; a drop while standing plays the drop clip.
        if (mCurFluidAnimStae != eMineAnimState.Standy01)
        {
            return;
        }
        if (mineValueScale < mMineValueScale)
        {
            PlayFluidAnim(true);
            mCurFluidAnimStae = eMineAnimState.FluidDown;
        }
        mMineValueScale = mineValueScale;
    }

    /// <summary>
    /// Returns the fluid to its stand clip once the drop clip's length has passed.
    /// </summary>
    void UpdateFluidAnimateState()
    {
        if (mCurFluidAnimStae == eMineAnimState.FluidDown)
        {
            mDownAnimTimer -= Time.deltaTime;
            if (mDownAnimTimer <= 0)
            {
                PlayFluidAnim(false);
                mCurFluidAnimStae = eMineAnimState.Standy01;
            }
        }
    }

    public Transform GetEffectRootTrans()
    {
        return mModelEffectRoot;
    }

    public Transform GetMideNodeTrans()
    {
        return mModelNodeTrans;
    }

    /// <summary>
    /// Replaces everything under the model node with an instance of
    /// Prefab/Character/&lt;name&gt;/&lt;name&gt;; returns false when there is no model node or
    /// instantiation gives null.
    /// </summary>
    bool ModelFresh()
    {
        if (mModelNodeTrans == null)
        {
            return false;
        }
        // Walks from the last child because SetParent(null) removes each child from the list being
        // walked.
        for (int i = mModelNodeTrans.childCount - 1; i >= 0; i--)
        {
            Transform child = mModelNodeTrans.GetChild(i);
            child.SetParent(null);
            BGObjectPoolManager.Instance.Destroy(child.gameObject);
        }

        string strName = GetPrefabName(string.Empty);

        string strPath = string.Format("{0}{1}/{2}", prefabOriginPath, strName, strName);
        GameObject model = BGObjectPoolManager.Instance.Instantiate(strPath);
        if (model == null)
        {
            return false;
        }
        model.name = strName;
        model.transform.SetParent(mModelNodeTrans, false);
        model.transform.localScale = Vector3.one;

        return true;
    }

    /// <summary>
    /// Scales the child's local position by the parent's scale and rotates it by the parent's local
    /// rotation, without adding the parent's position.
    /// </summary>
    Vector3 TestGetFatherPos(Transform fatherNode, Transform childNode)
    {
        Vector3 pos = new Vector3(childNode.localPosition.x * fatherNode.localScale.x,
            childNode.localPosition.y * fatherNode.localScale.y, childNode.localPosition.z * fatherNode.localScale.z);
        Vector3 newPos = fatherNode.localRotation * pos;
        return newPos;
    }

    /// <summary>
    /// Fills mAnimCom in the order model root, then fluid node, to match eMineAnimation. Then it
    /// builds the cycle, gathers light renderers and applies the fluid material for the current
    /// level. It collects controllers youjing first, the order ShowMine relies on.
    /// </summary>
    private void Init()
    {
        if (mModelNodeTrans == null)
        {
            return;
        }

        string strFatherPrefabName = GetPrefabName(string.Empty);
        string strPrefabName = strFatherPrefabName + "_liudong";
        string strBoliPrefabName = strFatherPrefabName + "_bolizhao";

        List < Transform > trans = new List<Transform>();
        Transform fatherTrans = mModelNodeTrans.Find(strFatherPrefabName);
        Transform modelTrans = fatherTrans != null ? fatherTrans.Find(strPrefabName) : null;
        var otherParticleControl = new UIMineHideParticle();
        // The particle path begins at MineModel, so the lookup starts from this object's
        // transform.
        mBoliParticleTrans = otherParticleControl.GetParticleTrans(this.transform);
        trans.Add(fatherTrans);
        trans.Add(modelTrans);

        if (fatherTrans == null)
        {
            return;
        }
        mModelEffectRoot = fatherTrans.Find("root");
        mDownMoveTrans = modelTrans;

        // The fluid mesh is a child with the same name inside the _liudong node.
        Transform fluidTrans = modelTrans.Find(strPrefabName);
        mFluidRender = fluidTrans.GetComponent<SkinnedMeshRenderer>();

        for (int i = 0; i < trans.Count; i++)
        {
            mAnimCom.Add(trans[i].GetComponent<Animation>());
        }

        trans.Clear();

        InitAnimInfo();

        InitNeedMeshLight();

        // Only fluid materials registered with InitMineMaterial before this point are applied now.
        ChangeFluidQuanlityMaterial();

        InitMaterialCtrls(mineYoujingMatCtrlTr);

        InitMaterialCtrls(mineFluidObjMatCtrlTr);
    }
    /// <summary>
    /// 初始化材质控制对象
    /// </summary>
    private void InitMaterialCtrls(Transform Tr)
    {
        if(Tr != null)
        {
            var mats = Tr.GetComponent<MaterialController>();
            if(mats != null)
            {
                mFadeInMatCtrls.Add(mats);
            }
        }
    }
    /// <summary>
    /// 方法控制
    /// </summary>
    private void PlayBornFadeIn(bool isNeedFadeIn)
    {
        // The first call with fade runs TriggerAlphaLerpEvent(0, 1, 0.6, 1) on each controller,
        // and UpdateBornCallBack ends the birth after 0.6 s; later calls, or calls without fade,
        // set the final materials directly.
        if (isNeedFadeIn && !mHaveBorn)
        {
            float lerpTime = 0.6f;
            for (int i = 0; i < mFadeInMatCtrls.Count; i++)
            {
                mFadeInMatCtrls[i].TriggerAlphaLerpEvent(0.0f, 1.0f, lerpTime, 1);
            }
            mBornEndTimer = lerpTime;
            mBorning = true;
        }
        else
        {
            //设置材质
            if (mFadeInMatCtrls.Count >= 2)
            {
                mFadeInMatCtrls[0].ChangeStandardMaterial("Material/r_youjing01/youjing_d.mat");
                mFadeInMatCtrls[1].ChangeAlpha(1.0f);
            }
        }
        mHaveBorn = true;
    }

    /// <summary>
    /// Resets the glow node's local transform, logging a warning and stopping at the first node
    /// that is not found.
    /// </summary>
    void SetEfxTransReset(Transform downTrans)
    {
        if (downTrans == null)
        {
            GSELog.LogWarn("UIMineModelLogic SetEfxTransReset downTrans == null");
            return;
        }
        Transform rootTrans = downTrans.Find("root_liu");
        if (rootTrans == null)
        {
            GSELog.LogWarn("UIMineModelLogic SetEfxTransReset rootTrans == null");
            return;
        }
        Transform boneTrans = downTrans.Find("bone002");
        if (boneTrans == null)
        {
            GSELog.LogWarn("UIMineModelLogic SetEfxTransReset boneTrans == null");
            return;
        }
        Transform glowEfx = boneTrans.Find("ui_r_youjing01_fx_glow");
        if (glowEfx == null)
        {
            GSELog.LogWarn("UIMineModelLogic SetEfxTransReset glowEfx == null");
            return;
        }
        glowEfx.localPosition = Vector3.zero;
        glowEfx.localRotation = Quaternion.identity;
        glowEfx.localScale = Vector3.one;
    }

    /// <summary>
    /// Checks the base name and the level 2 and level 3 skin 1 names under the model root and keeps
    /// every SkinnedMeshRenderer found; missing nodes are skipped.
    /// </summary>
    private void InitNeedMeshLight()
    {
        string strName = GetPrefabName(string.Empty);
        Transform headTrans = mModelNodeTrans.Find(strName);

        string name01 = strName;
        string prePath = GetPrefabPre();
        string name02 = GetPrefabNameWithDetail(2, 1);
        string name03 = GetPrefabNameWithDetail(3, 1);
        string[] strLightList = new string[3] { name01, name02, name03 };

        for (int i = 0; i < strLightList.Length; i++)
        {
            string lightName = strLightList[i];
            Transform trans = headTrans.Find(lightName);
            if (trans != null)
            {
                var render = trans.GetComponent<SkinnedMeshRenderer>();
                if (render != null)
                {
                    mLightRender.Add(render);
                }
            }
        }
    }
    
    /// <summary>
    /// Unknown race ids give an empty prefix.
    /// </summary>
    string GetPrefabPre()
    {
        string strPre = string.Empty;
        if (mRaceId == (int)eRaceType.DEVA)
        {
            strPre = "s_youjing";
        }
        else if (mRaceId == (int)eRaceType.MORTAL)
        {
            strPre = "r_youjing";
        }
        else if (mRaceId == (int)eRaceType.BEAST)
        {
            strPre = "y_youjing";
        }
        return strPre;
    }

    public string GetPrefabName(string strExt)
    {
        return string.Format("r_youjing01_01{0}", strExt);
    }

    /// <summary>
    /// Uses a two-digit level and skin: MORTAL, level 3, skin 1 gives "r_youjing03_01".
    /// </summary>
    public string GetPrefabNameWithDetail(int nLevel, int nSkin)
    {
        return string.Format("{0}{1:D2}_{2:D2}", GetPrefabPre(), nLevel, nSkin);
    }

    string GetAnimName(string strExt, string strAnimteName)
    {
        return string.Format("{0}{1:D2}_{2:D2}{3}_{4}", GetPrefabPre(), mMineLevel, mSkin, strExt, strAnimteName);
    }

    /// <summary>
    /// Converts screen pixels to design units: on a 1920-wide screen with mDesignRate.x 16, an x of
    /// 960 becomes 8; GetScreenPos does the reverse and keeps z.
    /// </summary>
    Vector2 GetDesignPos(Vector3 vecScreen)
    {
        float xRate = mDesignRate.x / Screen.width;
        float yRate = mDesignRate.y / Screen.height;
        return new Vector2(vecScreen.x * xRate, vecScreen.y * yRate);
    }

    Vector3 GetScreenPos(Vector3 vecDesignPos)
    {
        float xRate = Screen.width / mDesignRate.x;
        float yRate = Screen.height / mDesignRate.y;
        return new Vector3(vecDesignPos.x * xRate, vecDesignPos.y * yRate, vecDesignPos.z);
    }

    void ModelResolutionRelateAdapter()
    {
        mMineModelTrans.localPosition = LuaUIUtil.GetLinearInterpVecForCurResolution(mDesign4Over3Pos, mDesign16Over9Pos);
        mMineModelTrans.localScale = LuaUIUtil.GetLinearInterpVecForCurResolution(mDesign4Over3Scale, mDesign16Over9Scale);
    }

    /// <summary>
    /// Sets the layer on this node and, recursively, on every descendant.
    /// </summary>
    void AdjustLayerMask(Transform trans)
    {
        if (maskLayer == 0)
        {
            maskLayer = LayerMask.NameToLayer("UI_Model");
        }
        trans.gameObject.layer = maskLayer;
        for (int i = 0; i < trans.childCount; i++)
        {
            Transform child = trans.GetChild(i);
            AdjustLayerMask(child);
        }
    }
}
