/*
 * Drives an invisibility material effect on a unit's mesh renderer. A state ID picks a target
 * alpha and rim-light intensity, and EnableMaterial swaps the "Invisible" material in through the
 * data controller. OnUpdate then eases the current values toward the targets each frame and writes
 * them as shader floats. Init picks one of two preset Settings by display type and must run before
 * the state calls. Anti-invisible aims first at the boost values, then drops to the visible-state
 * values once rim reaches boostRim. Normal marks the material to be reverted after alpha and rim
 * settle, and SetCurInvisibleMat picks which of two material paths and texture masks is applied.
 */
using System;
using UnityEngine;
using UnityEngine.Rendering;

using Object = UnityEngine.Object;



/// <summary>
/// View/Common/InvisibilityEfxRendererComp
/// </summary>
public class BGCUInvisibilityEfxRenderer : BGCUCompElement
{
    /// <summary>
    /// These state IDs are read by OnInvisibilityChange here and reused by
    /// BGCUInvisibilityOpaqueRenderer.
    /// </summary>
    public const int STATE_ANTI_INVISIBLE = 1;
    public const int STATE_INVISIBLE = 2;
    public const int STATE_NORMAL = 3;

    struct Settings
    {
        public float bornTime;
        public float visibleStateRim;
        public float visibleStateAlpha;
        public float boostRim;
        public float boostAlpha;
        public Color rimColor;
    }

    /// <summary>
    /// The settings stay all zero until Init fills them; a display type other than the two handled
    /// in Init leaves the previous values in place.
    /// </summary>
    private Settings mSettings = new Settings();
    private float mTargetAlpha = 0.2f;

    /// <summary>
    /// True while the invisible material is applied; it gates OnUpdate, and it makes EnableMaterial
    /// and DisableMaterial do nothing when called twice in a row.
    /// </summary>
    private bool mMatEnabled;

    private float mRimLightInten = 0.9f;
    private float mTargetRimLightInten = 0.9f;
    /// <summary>
    /// The constructor replaces this 2 with mSettings.bornTime, which is zero for a fresh Settings,
    /// so the born phase in OnUpdate runs only when bornTime is above zero.
    /// </summary>
    private float mBornTimer = 2;

    private BGCUDataController dataCtrl;

    private Renderer mSkinRender;
    private float mInvisibleAlpha;
    /// <summary>
    /// EnterNormal sets this and EnterInvisible clears it; OnUpdate reverts the material only while
    /// it is set and both values have settled.
    /// </summary>
    private bool mWillDisableMat;
    private BGCUInvisibleDisplayType mDisplayType;

    // invisible tex
    private Texture mOriginMainTex;
    private Texture mOriginBumpTex;
    private Texture mOriginEmissionTex;
    /// <summary>
    /// Indexed by mCurMatIdx; SetCurInvisibleMat keeps the index within this array's two entries.
    /// </summary>
    private string[] mMatInvisblePath = new string[]
    {
        MAT_INVISIBLE_PATH,
        "FX/Materials/yixing_invisible/empty.mat"
    };

    private int mCurMatIdx = 0;
    /// <summary>
    /// 31 equals 0x1F, the mask SetCurInvisibleMat assigns for material index 0.
    /// </summary>
    private int mCurTextureMask = 31;
    /// <summary>
    /// Set for material index 1, so that EnableMaterial and OnUpdate skip every shader property
    /// write.
    /// </summary>
    private bool mDisableChangeMatProperty = false;
    const string MAT_INVISIBLE_PATH = "Material/efx/mat_invisible.mat";

    public BGCUInvisibilityEfxRenderer(BGCUCompCache compCache) : base(compCache)
    {
        mBornTimer = mSettings.bornTime;
        dataCtrl = compCache.CDataController;
    }

    /// <summary>
    /// This repeats the constructor's setup for a new cache; mMatEnabled and the targets are left
    /// as they are.
    /// </summary>
    public void SetCompCache(BGCUCompCache _compCache)
    {
        compCache = _compCache;
        mBornTimer = mSettings.bornTime;
        dataCtrl = compCache.CDataController;
    }

    void Awake()
    {
        Init(mDisplayType);
    }

    public override void OnDestroy()
    {
        // 为了消除lua的循环引用的警告信息，在最后将compCache引用清空。
        compCache = null;
    }

    public override void OnEnable()
    {
        Init(mDisplayType);
    }

    public override void OnDisable()
    {
        
    }

    /// <summary>
    /// Clears mMatEnabled without calling DisableMaterial, so the next Enter call runs the full
    /// EnableMaterial path again.
    /// </summary>
    [NoToLuaAttribute]
    public void Init( BGCUInvisibleDisplayType displayType )
    {
        mDisplayType = displayType;
        mMatEnabled = false;
        mCurMatIdx = 0;
        mDisableChangeMatProperty = false;
        mCurTextureMask = 31;

        if( displayType == BGCUInvisibleDisplayType.FadeOriginal )
        {
            mSettings.bornTime = 0;
            mSettings.visibleStateRim = 0f;
            mSettings.visibleStateAlpha = 1.0f;
            mSettings.boostRim = 1f;
            mSettings.boostAlpha = 0.2f;
            mSettings.rimColor = Color.white;

            mRimLightInten = 0f;
            mInvisibleAlpha = 1.0f;
        }
        else if( displayType == BGCUInvisibleDisplayType.QpaqueRiginal )
        {
            mSettings.bornTime = 0;
            mSettings.visibleStateRim = 4.5f;
            mSettings.visibleStateAlpha = 0.3f;
            mSettings.boostRim = 4.5f;
            mSettings.boostAlpha = 0.95f;
            mSettings.rimColor = new Color( 43.0f/255, 97.0f/255, 184.0f/255 );

            mRimLightInten = 0;
            mInvisibleAlpha = 1.0f;
        }

        mBornTimer = mSettings.bornTime;
    }

    [NoToLuaAttribute]
    public void OnInvisibilityChange( int stateID )
    {
        // Only this dispatch is skipped for the opaque type; the public Enter methods can still be
        // called directly.
        if( mDisplayType == BGCUInvisibleDisplayType.QpaqueRiginal )
        {
            return;
        }

        if( stateID == STATE_INVISIBLE )
        {
            EnterInvisible();
        }
        else if( stateID == STATE_ANTI_INVISIBLE )
        {
            EnterAntiInvisible();
        }
        else if( stateID == STATE_NORMAL )
        {
            EnterNormal();
        }
    }

    [NoToLuaAttribute]
    public void EnterInvisible()
    {
        // A zero timer skips the born phase, so fading begins on the next OnUpdate.
        mBornTimer = 0;
        EnableMaterial();

        // 禁用阴影
        if (mSkinRender)
        {
            mSkinRender.shadowCastingMode = ShadowCastingMode.Off;
        }

        mWillDisableMat = false;
        // A rim target of zero sends OnUpdate into its slower branch, where alpha moves at a
        // minimum of 1 per second.
        mTargetAlpha = 0.1f;
        mTargetRimLightInten = 0;
    }

    [NoToLuaAttribute]
    public void EnterAntiInvisible()
    {
        EnableMaterial();
        // These are only interim targets: OnUpdate replaces them with the visible-state values
        // once rim comes within 0.05 of boostRim.
        mTargetAlpha = mSettings.boostAlpha;
        mTargetRimLightInten = mSettings.boostRim;

        if( mSkinRender )
        {
            mSkinRender.shadowCastingMode = ShadowCastingMode.On;
        }
    }

    [NoToLuaAttribute]
    public void EnterNormal()
    {
        // Without an applied material there is nothing to fade back, so the call does nothing.
        if( !mMatEnabled )
        {
            return;
        }
        
        // mMatEnabled is already true at this point, so this call returns without doing anything.
        EnableMaterial();
        mWillDisableMat = true;
        mTargetAlpha = mSettings.visibleStateAlpha;
        mTargetRimLightInten = 0;

        if( mSkinRender )
        {
            mSkinRender.shadowCastingMode = ShadowCastingMode.On;
        }
    }

    /// <summary>
    /// If no renderer is found, the method returns before setting mMatEnabled, so the next Enter
    /// call tries again.
    /// </summary>
    private void EnableMaterial()
    {
        if ( !mMatEnabled )
        {
            if( dataCtrl == null )
            {
                dataCtrl = compCache.CDataController;
            }

            mSkinRender = dataCtrl.MeshRenderer;

            if ( mSkinRender == null )
            {
                return;
            }

            dataCtrl.ChangeMaterial( "Invisible",
                                        mMatInvisblePath[mCurMatIdx],
                                        mCurTextureMask, true );

            if ( !mDisableChangeMatProperty )
            {
                dataCtrl.SetMaterialFloat( ShaderConst._InvisibleAlpha, 0 );
                dataCtrl.SetMaterialFloat( ShaderConst._RimLightInten, 0 );
                dataCtrl.ChangeColor( "Invisible",
                                        ShaderConst._SpecColor, mSettings.rimColor );

                // A render queue of -1 makes the material use its shader's own queue.
                dataCtrl.MeshRenderer.material.renderQueue = -1;
            }

            // Both values start at zero, so OnUpdate fades them in from there.
            mInvisibleAlpha = 0;
            mRimLightInten = 0;

            if ( compCache.FadeInCom )
            {
                // The Enter methods call EnableMaterial before they assign new targets, so the
                // values passed here are the ones left from the previous state.
                compCache.FadeInCom.RefreshProperty( mTargetAlpha, mTargetRimLightInten );
            }

            mMatEnabled = true;
        }
    }

    private void DisableMaterial()
    {
        if (mMatEnabled)
        {
            dataCtrl.RevertChangeMaterial( "Invisible" );
            mMatEnabled = false;
        }
    }

    public override void OnUpdate()
    {
        if( mMatEnabled )
        {
            float deltaTime = Time.deltaTime;
            float alpha = mInvisibleAlpha;
            float rim = mRimLightInten;

            // During the born phase the effect holds fully opaque with no rim.
            if (mBornTimer > 0)
            {
                mBornTimer -= deltaTime;
                alpha = 1;
                rim = 0;
            }
            else
            {
                // The rim's minimum speed scales with boostRim: 1.3 per second for FadeOriginal
                // (boostRim 1) and 5.85 for QpaqueRiginal (boostRim 4.5).
                float rimSpeed = mSettings.boostRim * 1.3f;

                // A positive rim target means anti-invisible, where alpha moves at a minimum of 3
                // per second instead of 1.
                if( mTargetRimLightInten > 0 )
                {
                    // anti invisible
                    alpha = ValueMoveTo( mInvisibleAlpha, mTargetAlpha, 3.0f, deltaTime );
                    rim = ValueMoveTo( mRimLightInten, mTargetRimLightInten, rimSpeed, deltaTime );
                }
                else
                {
                    // invisible
                    alpha = ValueMoveTo( mInvisibleAlpha, mTargetAlpha, 1f, deltaTime );
                    rim = ValueMoveTo( mRimLightInten, mTargetRimLightInten, rimSpeed, deltaTime );
                }

                // For FadeOriginal, once rim nears 1 the targets become rim 0 and alpha 1.0, so
                // the slower branch then fades the rim back out.
                if ( IsValueCloseTo( rim, mSettings.boostRim ) && mTargetRimLightInten > 0 )
                {
                    mTargetAlpha = mSettings.visibleStateAlpha;
                    mTargetRimLightInten = mSettings.visibleStateRim;
                }
            }

            // Material floats are written only when a value changes, which avoids a material call
            // every frame once the values settle.
            if (mInvisibleAlpha != alpha)
            {
                mInvisibleAlpha = alpha;
                if ( !mDisableChangeMatProperty )
                {
                    dataCtrl.SetMaterialFloat( ShaderConst._InvisibleAlpha, mInvisibleAlpha );
                }
            }

            if (mRimLightInten != rim)
            {
                mRimLightInten = rim;
                if ( !mDisableChangeMatProperty )
                {
                    dataCtrl.SetMaterialFloat( ShaderConst._RimLightInten, mRimLightInten );
                }
            }

            // Both values must be within 0.05 of their targets before the original material is
            // restored.
            if (mWillDisableMat && IsValueCloseTo( mTargetAlpha, alpha ) && IsValueCloseTo( mTargetRimLightInten, rim ) )
            {
                mWillDisableMat = false;
                DisableMaterial();
            }
        }
    }

    /// <summary>
    /// Each step is max(distance, minSpeed) times dt, clamped so the value never passes the target.
    /// For example, v=0, target 1, minSpeed 1 and dt 0.1 give 0.1. From 0.1 the distance is 0.9, so
    /// the step is again 1×0.1, giving 0.2.
    /// </summary>
    static private float ValueMoveTo( float v, float targetV, float minSpeed, float dt )
    {
        float speed = Mathf.Max( Mathf.Abs( v - targetV ), minSpeed ) * dt;

        if( v > targetV )
        {
            float value = v - speed;
            value = value < targetV ? targetV : value;
            return value;
        }
        else
        {
            float value = v + speed;
            value = value > targetV ? targetV : value;
            return value;
        }
    }

    private bool IsValueCloseTo( float v, float targetV )
    {
        return Mathf.Abs( v - targetV ) < 0.05f;
    }

    /// <summary>
    /// 切换隐身材质
    /// </summary>
    /// <param name="idx"></param>
    [NoToLuaAttribute]
    public void SetCurInvisibleMat( int idx )
    {
        // Any index outside the array falls back to 0.
        if ( idx < 0 || idx >= mMatInvisblePath.Length )
        {
            idx = 0;
        }

        if( idx == 0 )
        {
            // normal
            mCurTextureMask = 0x1F;
            mDisableChangeMatProperty = false;
        }
        else if( idx == 1 )
        {
            // no tex
            mCurTextureMask = 0x38;
            mDisableChangeMatProperty = true;
        }

        // If the material is applied and the index changes, the swap happens at once; otherwise
        // the index is only stored for the next EnableMaterial.
        if ( mMatEnabled && mCurMatIdx != idx )
        {
            dataCtrl.RevertChangeMaterial( "Invisible" );
            dataCtrl.ChangeMaterial( "Invisible",
                                        mMatInvisblePath[idx],
                                        mCurTextureMask, true );
        }

        mCurMatIdx = idx;
    }
}
