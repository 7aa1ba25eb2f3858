/*
 * Receives the same invisibility state IDs as BGCUInvisibilityEfxRenderer and routes each to an
 * Enter method whose body is empty. SetCompCache runs Init, which takes the renderer from the data
 * controller or, without one, from child components.
 */
using System;
using UnityEngine;

using Object = UnityEngine.Object;


/// <summary>
/// BGCUInvisibilityOpaqueRenderer
/// </summary>
public class BGCUInvisibilityOpaqueRenderer : BGCUCompElement
{
    private BGCUDataController dataCtrl;
    /// <summary>
    /// Reads the controller from compCache on first access and again on every access while it is
    /// null.
    /// </summary>
    private BGCUDataController DataCtrl
    {
        get
        {
            if (dataCtrl == null)
            {
                dataCtrl = compCache.CDataController;
            }
            return dataCtrl;
        }
    }

    public void SetCompCache(BGCUCompCache _compCache)
    {
        compCache = _compCache;
        // Init needs compCache, so it runs only after compCache has been assigned.
        Init();
    }

    public BGCUInvisibilityOpaqueRenderer( BGCUCompCache compCache ) : base(compCache)
    {
    }

    private UnityEngine.Renderer renderer;

    public override void OnDestroy()
    {
        // 为了消除lua的循环引用的警告信息，在最后将compCache引用清空。
        compCache = null;
    }

    private void Init()
    {
        if ( DataCtrl != null )
        {
            renderer = DataCtrl.MeshRenderer;
        }
        else
        {
            // 如果没有DataController时，走取组件逻辑（直接获取组件）
            renderer = gameObject.GetComponentInChildren<Renderer>();
        }
    }

    [NoToLuaAttribute]
    public void OnInvisibilityChange( int stateID )
    {
        // IDs other than the three constants are ignored.
        if ( stateID == BGCUInvisibilityEfxRenderer.STATE_INVISIBLE )
        {
            EnterInvisible();
        }
        else if ( stateID == BGCUInvisibilityEfxRenderer.STATE_ANTI_INVISIBLE )
        {
            EnterAntiInvisible();
        }
        else if ( stateID == BGCUInvisibilityEfxRenderer.STATE_NORMAL )
        {
            EnterNormal();
        }
    }

    private void EnterInvisible()
    {
    }

    private void EnterAntiInvisible()
    {
    }

    private void EnterNormal()
    {
    }
}
