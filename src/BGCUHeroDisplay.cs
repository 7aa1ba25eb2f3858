/*
 * Makes a showcased hero's rim light pulse through the spec color on its material controller.
 * OnEnable turns the GSE_RIM_LIGHT keyword on with alpha 0, OnUpdate pulses the alpha only while
 * canCastHeroSkill is true, and OnDisable turns the keyword off and reverts the color stored under
 * the "HeroDisplay" key.
 */
using UnityEngine;

/// <summary>
/// 专用于武将展示界面的 display 脚本
/// </summary>
public class BGCUHeroDisplay : BGCUCompElement {

    public Renderer mSkinMeshs;
    public bool canCastHeroSkill;
    public Color specColor;

    private float curAlpha;
    private float curTime;
    private const float MAX_ALPHA = 1;
    private const float CYCLE_TIME = 2.5f;     // 每个发光周期 2.5s

    public Renderer SkinMeshs {
        get { 
            // On first read with none assigned, falls back to the controller's renderer.
            if(mSkinMeshs == null)
                mSkinMeshs = compCache.CDataController.MeshRenderer;
            return mSkinMeshs; 
        }
    }

    public void SetCompCache( BGCUCompCache _compCache )
    {
        compCache = _compCache;
    }
    void Init () {
        curTime = 0;
        curAlpha = 0;
        // Each enable starts with the pulse off; canCastHeroSkill must be set true again from
        // outside.
        canCastHeroSkill = false;
        if( compCache != null && compCache.CDataController != null )
        {
           compCache.CDataController.EnableMaterialKeyword("GSE_RIM_LIGHT");
            specColor.a = 0;
            compCache.CDataController.ChangeColor( "HeroDisplay", ShaderConst._SpecColor, specColor);
        }

    }
    public BGCUHeroDisplay( BGCUCompCache compCache ) : base( compCache  )
    {
    }

    public override void OnDestroy()
    {
        compCache = null;
    }

    public override void OnEnable()
    {
        Init();
    }

    public override void OnDisable()
    {
        curAlpha = 0;
        if (compCache != null && compCache.CDataController != null)
        {
            compCache.CDataController.DisableMaterialKeyword("GSE_RIM_LIGHT");
            compCache.CDataController.RevertChangedColor("HeroDisplay", ShaderConst._SpecColor);
        }
    }


    void UpdateCurAlpha()
    {
        curTime += Time.deltaTime;
        if( curTime >= CYCLE_TIME )
        {
            curTime = 0;
        }

        // Triangle wave over 2.5 s: the first half falls from 1.3 at 0 s to 0.3 at 1.25 s, and the
        // second half rises back to 1.3 at 2.5 s; for example, 0.625 s gives 0.8.
        if( curTime < CYCLE_TIME / 2 )
        {
            curAlpha = 0.3f - MAX_ALPHA * curTime / CYCLE_TIME * 2 + 1;
        }
        else
        {
            curAlpha = 0.3f + MAX_ALPHA * (curTime - (CYCLE_TIME / 2)) / CYCLE_TIME * 2;
        }
    }

    public override void OnUpdate()
    {
        if (!canCastHeroSkill)
            return;
        UpdateCurAlpha();
        if (compCache != null && compCache.CDataController != null)
        {
            Color clr = specColor;
            clr.a = curAlpha;
            compCache.CDataController.ChangeColor("HeroDisplay", ShaderConst._SpecColor, clr);
        }
    }

}
