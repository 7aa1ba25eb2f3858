/*
 * Applies per-renderer material changes through the data controller's shared
 * MaterialPropertyBlock, switches the main material between opaque and alpha blending, and runs
 * timed lerp events. Init must run first: it caches the data controller, renderer and main
 * material, and most setters return quietly while the renderer is null. The Trigger methods queue
 * events, and OnUpdate advances each one every frame. When an event reports done, OnUpdate calls
 * Finish and removes it. OnDisable clears the block and drops queued events without calling
 * Finish.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Rendering;

/// <summary>
/// 材质总体控制器
/// 实现了对材质的属性键值更新
/// 实现了一些世界观事件通知中处理的模式
/// </summary>
public class BGCUMaterialController : BGCUCompElement, IMaterialPropertyController
{
    private List<BaseMaterialPropertyEvent> events;
    /// <summary>
    /// The list is created only when an event is first queued; OnUpdate and OnDisable read the
    /// field directly, so they never create it.
    /// </summary>
    private List<BaseMaterialPropertyEvent> Events
    {
        get
        {
            if ( events == null )
            {
                events = new List<BaseMaterialPropertyEvent>();
            }

            return events;
        }
    }

    private Renderer renderer;
    private Material mainMat;

    private BGCUDataController dataCtrl;

    public BGCUMaterialController(BGCUCompCache compCache) : base(compCache)
    {
    }

    //初始化
    public void Init()
    {
        // Returning early leaves the renderer null, so every later block setter here does nothing.
        if ( compCache.CDataController == null )
        {
            GSELogBase.LogErr("MaterialPropertyBlockController dependence on dataController, please check comp life cycle." );
            return;
        }

        dataCtrl = compCache.CDataController;

        renderer = compCache.CDataController.MeshRenderer;

        if (renderer == null)
        {
            renderer = compCache.CDataController.MeshRenderer;
        }

        // mainMat is edited directly by EnableTransparent and DisableTransparent, so those changes
        // land on the material object rather than in the block.
        mainMat = compCache.CDataController.Mat;
    }

    //重置数据块
    public void Reset()
    {
        if (renderer == null)
        {
            return;
        }

        // This clears every override in the data controller's block, not only those set through
        // this class.
        dataCtrl.PropertyBlock.Clear();
        dataCtrl.ApplyPropery();
    }

    public override void OnDisable()
    {
        Reset();

        if ( events != null )
        {
            events.Clear();
        }
    }

    public override void OnDestroy()
    {
    }

    /// <summary>
    /// 实现对事件的更新
    /// </summary>
    public override void OnUpdate()
    {
        if( events != null )
        {
            // The loop runs backward so that RemoveAt never shifts an event that has not yet been
            // visited.
            for ( int i = events.Count - 1; i >= 0; i-- )
            {
                events[i].Update( Time.deltaTime );

                if ( events[i].IsDone() )
                {
                    events[i].Finish();
                    events.RemoveAt( i );
                }
            }
        }
    }

    //设置浮点属性
    private void SetPropertyFloat( int key, float value )
    {
        if (renderer == null)
        {
            return;
        }

        // Each set is applied to the renderer at once rather than batched.
        dataCtrl.PropertyBlock.SetFloat( key, value );
        dataCtrl.ApplyPropery();
    }

    //设置颜色属性
    private void SetPropertyColor( int key, Color color )
    {
        if (renderer == null)
        {
            return;
        }

        dataCtrl.PropertyBlock.SetColor( key, color );
        dataCtrl.ApplyPropery();
    }
    
    public void SetColor(int property, Color color)
    {
        SetPropertyColor( property, color );
    }

    public void SetMaterialPropertyFloat(string property, float value)
    {
        // The name is converted to a shader ID on every call.
        SetPropertyFloat( Shader.PropertyToID( property ), value );
    }

    public void SetMaterialPropertyFloat(int property, float value)
    {
        SetPropertyFloat(property, value);
    }

    public void ChangeMainAlpha(float alpha)
    {
        if (renderer == null)
        {
            return;
        }

        //修改主颜色
        Color targetColor = Color.white;
        // Keeps the topmost _Color's RGB and replaces only alpha; for example, (1, 0.5, 0.5, 1)
        // with alpha 0.3 becomes (1, 0.5, 0.5, 0.3).
        Color currentColor = compCache.CDataController.GetTopColorWithProperty(ShaderConst._Color);
        targetColor = new Color(currentColor.r, currentColor.g, currentColor.b, currentColor.a);
        targetColor.a = alpha;
        dataCtrl.PropertyBlock.SetColor(ShaderConst._Color, targetColor);
        dataCtrl.ApplyPropery();
    }

    public void EnableTransparent()
    {
        if (mainMat == null)
        {
            return;
        }

        if (renderer == null)
        {
            return;
        }

        // GetTag with searchFallbacks false reads only the material's own tag, so the switch
        // happens only when that tag is exactly "Opaque".
        bool needChangeMat = mainMat.GetTag("RenderType", false) == "Opaque";

        if (needChangeMat)
        {
            mainMat.SetOverrideTag("RenderType", "Transparent");
            mainMat.SetInt("_SrcBlend", (int) (BlendMode.SrcAlpha));
            mainMat.SetInt("_DstBlend", (int) (BlendMode.OneMinusSrcAlpha));
            mainMat.SetInt("_ZWrite", 0);
            mainMat.EnableKeyword("_ALPHABLEND_ON");
            mainMat.renderQueue = (int)UnityEngine.Rendering.RenderQueue.Transparent;
        }
    }

    public void DisableTransparent()
    {
        if (mainMat == null)
        {
            return;
        }

        // The revert runs only when the tag reads "Transparent"; unlike EnableTransparent, this
        // method needs no renderer.
        bool needChangeMat = mainMat.GetTag("RenderType", false) == "Transparent";
        if (needChangeMat)
        {
            mainMat.SetOverrideTag("RenderType", string.Empty);//Opaque
            mainMat.SetInt("_SrcBlend", (int) (BlendMode.One));
            mainMat.SetInt("_DstBlend", (int) (BlendMode.Zero));
            mainMat.SetInt("_ZWrite", 1);
            mainMat.DisableKeyword("_ALPHABLEND_ON");
            // -1 returns the material to its shader's own queue, undoing the Transparent queue set
            // above.
            mainMat.renderQueue = -1;
        }
    }

    /// <summary>
    /// 根据自定义的事件名称调用对应的材质属性值修改系统
    /// </summary>
    /// <param name="property"></param>
    /// <param name="startValue"></param>
    /// <param name="endValue"></param>
    /// <param name="duration"></param>
    /// <param name="type"></param>
    public void TriggerFloatPropertyLerpEvent( int property, float startValue, float endValue, float duration, int type )
    {
        BaseMaterialPropertyEvent lerpEvent = new LerpMaterialPerpertyEvent(this, property, startValue, endValue, duration, type);
        Events.Add(lerpEvent);
    }

    /// <summary>
    /// 根据自定义的事件名称调用对应的材质属性值修改系统
    /// </summary>
    /// <param name="endValue"></param>
    /// <param name="duration"></param>
    /// <param name="type"></param>
    public void TriggerAlphaLerpEvent(float endValue, float duration, int type)
    {
        // The material is made transparent before the fade starts. The start alpha comes from the
        // material's own colour, or 1.0 when there is no material, and it ignores any block
        // override.
        EnableTransparent();

        float startValue = 1.0f;
        if (mainMat != null)
        {
            startValue = mainMat.color.a;
        }

        // The event's constructor applies the start alpha at once, and its Finish calls
        // DisableTransparent.
        LerpMaterialAlphaEvent lerpEvent = new LerpMaterialAlphaEvent(this, startValue, endValue, duration, type);
        Events.Add(lerpEvent);
    }

    public void EnableKeyword(Material mat, string keyword)
    {
        // Checking first avoids toggling a keyword that is already in the wanted state.
        if (!mat.IsKeywordEnabled( keyword) )
        {
            mat.EnableKeyword( keyword );
        }
    }

    public void DisableKeyword(Material mat, string keyword)
    {
        if ( mat.IsKeywordEnabled( keyword ) )
        {
            mat.DisableKeyword( keyword );
        }
    }

    /// <summary>
    /// 设置贴图属性
    /// </summary>
    /// <param name="property"></param>
    /// <param name="tex"></param>
    public void SetTexture( int property, Texture tex )
    {
        if ( renderer == null )
        {
            return;
        }

        // A null texture is ignored, so the block's existing texture override stays in place.
        if (tex == null)
        {
            return;
        }

        dataCtrl.PropertyBlock.SetTexture( property, tex );
        dataCtrl.ApplyPropery();
    }

    public void SetMaterialFloat( int property, float value )
    {
        if (renderer == null)
        {
            return;
        }

        dataCtrl.PropertyBlock.SetFloat(property, value);
        dataCtrl.ApplyPropery();
    }

    public void SetMaterialColor(int property, Color value)
    {
        if (renderer == null)
        {
            return;
        }

        dataCtrl.PropertyBlock.SetColor(property, value);
        dataCtrl.ApplyPropery();
    }
}
