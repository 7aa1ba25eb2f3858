/*
 * A per-object message entry point. It forwards camera messages to a BattleCameraController on the
 * same game object when one exists, and drops them otherwise. Its accessors resolve controllers
 * from the comp cache registered for this object. Some cache the controller after the first
 * non-null lookup. Others re-read CompCache, which OnEnable sets, on every access.
 */
using UnityEngine;

/// <summary>
/// View/Common/MessageProcessor
/// </summary>
public class BGCUMessageProcessor : GSEMonoBehaviour
{
    /// <summary>
    /// Refreshed on every OnEnable; the uncached accessors below depend on OnEnable having run
    /// first.
    /// </summary>
    private BGCUCompCache CompCache;

    /// <summary>
    /// Animator 控制器实例
    /// </summary>
    private BGCUAnimatorController animCtrl;
    private BGCUAnimatorController AnimCtrl
    {
        get
        {
            if (animCtrl == null)
            {
                // Looks up the cache afresh instead of using CompCache, and repeats the lookup on
                // every access while the controller is null.
                BGCUCompCache compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy( gameObject );
                animCtrl = compCache.CAnimatorController;
            }

            return animCtrl;
        }
    }

    /// <summary>
    /// Movement 控制器实例
    /// </summary>
    private BGCUMovementController moveCtrl;
    private BGCUMovementController MoveCtrl
    {
        get {
            if (moveCtrl == null)
            {
                BGCUCompCache compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy( gameObject );
                moveCtrl = compCache.CMovmentCtrl;
            }

            return moveCtrl;
        }
    }

    /// <summary>
    /// DataController 控制器
    /// </summary>
    private BGCUDataController DataCtrl
    {
        get
        {
            // Not cached, so this always reflects the controller held in the current cache.
            return CompCache.CDataController;
        }
    }

    /// <summary>
    /// Effect 控制器
    /// </summary>
    private BGCUEffectController EffectCtrl
    {
        get
        {
            return CompCache.CEffectController;
        }
    }

    /// <summary>
    /// Shadow 渲染器
    /// </summary>
    private BGCUShadowRenderer ShadowRenderer
    {
        get
        {
            return CompCache.CShadowRenderer;
        }
    }

    /// <summary>
    /// Turret 控制器实例
    /// </summary>
    private BGCUTurretController turretCtrl;
    private BGCUTurretController TurretCtrl
    {
        get
        {
            if (turretCtrl == null)
            {
                BGCUCompCache compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy( gameObject );
                turretCtrl = compCache.CTurretCtrl;
            }

            return turretCtrl;
        }
    }

    /// <summary>
    /// 头顶信息管理器实例
    /// </summary>
    private UIUnitTopObjCtrl CUnitTopObjCtrl
    {
        get
        {
            return CompCache.CUnitTopObjCtrl;
        }
    }

    /// <summary>
    /// RagdollController 控制器实例
    /// </summary>
    private BGCURagdollController ragdollCtrl;
    private BGCURagdollController RagdollCtrl
    {
        get
        {
            if (ragdollCtrl == null)
            {
                BGCUCompCache compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy( gameObject );
                ragdollCtrl = compCache.CRagdollCtrl;
            }

            return ragdollCtrl;
        }
    }

    /// <summary>
    /// BattleCamera 控制器实例
    /// </summary>
    private BattleCameraController battleCameraCtrl;
    private BattleCameraController BattleCameraCtrl
    {
        get
        {
            if (battleCameraCtrl == null)
            {
                // Taken from this game object's components, not from the comp cache.
                battleCameraCtrl = GetComponent<BattleCameraController>();
            }

            return battleCameraCtrl;
        }
    }

    /// <summary>
    /// Drone 控制器实例
    /// </summary>
    private BGCUDroneController droneCtrl;
    private BGCUDroneController DroneCtrl
    {
        get
        {
            if (droneCtrl == null)
            {
                var compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy( gameObject );
                droneCtrl = compCache.CDroneCtrl;
            }

            return droneCtrl;
        }
    }

    /// <summary>
    /// Buff Display
    /// </summary>
    private BGCUBuffDisplay BuffDisplay
    {
        get
        {
            return CompCache.CBuffDisplay;
        }
    }

    private BGCUInvisibilityOpaqueRenderer invOpaqueRenderer;
    private BGCUInvisibilityOpaqueRenderer InvOpaqueRenderer
    {
        get
        {
            if ( invOpaqueRenderer == null )
            {
                var compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy( gameObject );
                // Like the other lazy accessors, this caches the renderer only once the lookup
                // returns non-null.
                invOpaqueRenderer = compCache.CInvisibilityOpaqueRenderer;
            }

            return invOpaqueRenderer;
        }
    }

    private BGCUDeathDisplay deathDisplay;

    private BGCUDeathDisplay DeathDisplay
    {
        get
        {
            if ( deathDisplay == null )
            {
                var compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy( gameObject );
                deathDisplay = compCache.CDeathDisplay;
            }

            return deathDisplay;
        }
    }

    void OnEnable()
    {
        CompCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy( gameObject );
    }

    #region CameraEvent

    public void OnCameraConfig( int id, Vector3 pos, Vector3 euler_angle, float move_speed,
                                float continue_minute, float reduce_rate, int skill_move )
    {
        // Every camera handler checks for the controller first, so messages sent without a camera
        // controller are silently dropped.
        if ( BattleCameraCtrl != null )
        {
            BattleCameraCtrl.OnCameraConfig( id, pos, euler_angle, move_speed, continue_minute, reduce_rate, skill_move );
        }
    }

    public void OnCameraRefresh( int confID, Vector3 originPos )
    {
        if ( BattleCameraCtrl != null )
        {
            BattleCameraCtrl.OnCameraRefresh( confID, originPos );
        }
    }

    public void OnEnableCameraZoom( float damping, bool active )
    {
        if ( BattleCameraCtrl != null )
        {
            BattleCameraCtrl.OnEnableCameraZoom( damping, active );
        }
    }

    public void OnCameraShake( float duration, float intensity )
    {
        if (BattleCameraCtrl != null)
        {
            // The third shake argument is always passed as 0.
            BattleCameraCtrl.OnCameraShake(duration, intensity, 0);
        }
    }

    public void OnCameraMove(Vector3 movement, float duration, Quaternion rotation, bool isDrag)
    {
        if(BattleCameraCtrl != null)
        {
            BattleCameraCtrl.OnCameraMove(movement,duration, rotation, isDrag);
        }
    }

    public void OnCameraProperty(float leftBorder, float rightBorder, float topBorder, float bottomBorder)
    {
        if (BattleCameraCtrl != null)
        {
            BattleCameraCtrl.OnCameraProperty(leftBorder, rightBorder, topBorder, bottomBorder);
        }
    }

    public void OnFreeCamera( int free, int lowerIndex )
    {
        if (BattleCameraCtrl != null)
        {
            BattleCameraCtrl.OnFreeCamera( free, lowerIndex );
        }
    }

    public void OnAccelerateCamera(int moveType, float distance, float decreaseTime, float avgTime, float increaseTime, float initSpeed, float protectSpeed, float decreaseAcc, float increaseAcc)
    {
        if (BattleCameraCtrl != null)
        {
            BattleCameraCtrl.OnAccelerateCamera(moveType, distance, decreaseTime, avgTime, increaseTime, initSpeed, protectSpeed, decreaseAcc, increaseAcc);
        }
    }
    
    #endregion

}
