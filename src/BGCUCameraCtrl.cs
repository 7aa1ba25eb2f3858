/*
 * Moves Camera.main every frame according to a static state shared by all instances. State 2 drags
 * the camera by the mouse's terrain point, state 1 does nothing per frame, and any other state
 * follows the owning unit with damped smoothing. SetCameraState records the drag start points, and
 * when going from state 0 to 1 it puts the camera at the hero's building offset. In follow mode a
 * queued AsyncEventBase is advanced first, and the followed point is pushed ahead of the unit
 * while it attacks or moves.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 相机控制，相对上次方便了许多，在莫件情况下需要向对其处理，位置同步和抖动问题是相机么要的问题
/// </summary>
public class BGCUCameraCtrl : BGCUCompElement
{
    /// <summary>
    /// Static, so one state switch affects every instance.
    /// </summary>
    private static int curCameraState;

    public BGCUCameraCtrl(BGCUCompCache compCache) : base(compCache)
    {

    }

    

    private int seqCount;
    private AsyncEventBase cameraEvent;
    private bool hasTarget;
    private List<AsyncEventBase> cameraSeq= new List<AsyncEventBase>();

    public static void SetCameraState(int newState)
    {
        // Drag start points are captured here because OnUpdateBuildingMoving measures mouse
        // movement against them.
        if (newState == 2)
        {
            Vector3 pos = LuaUtil.GetMousePointRaycastPointInTerrian();
            buildingMoveStartMousePos = pos;
            buildingMoveStartCameraPos = Camera.main.transform.position;
        }
        else if (newState == 1 && curCameraState == 0)
        {
            BGCUCompCache heroCache = LuaObjectUtil.GetHeroCompnentCache();
            if (heroCache != null)
            {
                Camera.main.transform.position = heroCache.CCameraCtrl.position + heroCache.CameraOffSetBuilding;
            }
        }
        curCameraState = newState;
    }

    #region overrid

    public override void OnEnable()
    {
        Camera.main.transform.position = transform.position + compCache.CameraOffSet;
    }

    /// <summary>
    /// 设置transfer后的位置 
    /// </summary>
    /// <param name="pos">当前玩家的位置</param>
    public void SetCameraPosForTransfer(Vector3 pos)
    {
        Vector3 cameraPos = compCache.CameraOffSet + pos;

        Camera.main.transform.position = cameraPos;
        // Resetting the smoothed position means the next follow update starts from the new spot
        // instead of gliding from the old one.
        targetPosition = pos;
        position = pos;
        velocity = Vector3.zero;
    }

    public override void OnUpdate()
    {
        if (curCameraState == 1)
        {
            OnUpdateBuildingIdle();
        }
        else if (curCameraState == 2)
        {
            OnUpdateBuildingMoving();
        }
        else
        {
            OnUpdateNorm();
        }
    }

    #endregion

    #region building camera

    private void OnUpdateBuildingIdle()
    {
    }


    private void OnUpdateBuildingMoving()
    {
        Vector3 tempTargetPos = LuaUtil.GetMousePointRaycastPointInTerrian();   
        //如果是在上坡或下坡，那么我们不应该移动相机，所以这里做个是否在移动的判断        
        if (Mathf.Abs(tempTargetPos.y - buildingMoveStartMousePos.y) < 5)
        {                                              
            // Only mouse points within 5 vertical units of the start are followed. The camera
            // moves opposite the drag in the horizontal plane, easing toward the target at 10
            // times the frame time.
            Vector3 offSet = buildingMoveStartMousePos - tempTargetPos;//相机要移动的距离，偏移值的反向值
            offSet.y = 0;

            Camera.main.transform.position = Vector3.Lerp(Camera.main.transform.position, buildingMoveStartCameraPos + offSet, Time.deltaTime * 10);
        }
    }

    #endregion

    #region norm camera

    private Vector3 targetPosition;
    private Vector3 position;
    private Vector3 velocity;
    private Vector3 mouseMoveStartPosition;

    /// <summary>
    /// 平滑时间,时间越长，越滞后
    /// </summary>
    private float smoothingTime = 0.1f;
    /// <summary>
    /// 预测值，摄像机的前置偏移
    /// </summary>
    private float prediction = 0.8f;

    /// <summary>
    /// 玩家移动中的update
    /// </summary>
    private void OnUpdateNorm()
    {
        if (UICameratransfer.isPlayTimeline)
        {
            return;
        }

        // The current event is advanced before following and destroyed once finished.
        if (cameraEvent != null)
        {
            cameraEvent.OnUpdate(Time.deltaTime);
            if (cameraEvent.IsFinished())
            {
                cameraEvent.Destroy();
                cameraEvent = null;
            }
        }

        Vector3 targetP = transform.position;

        //trace normal target
        float damping = compCache.damping;

        // A target more than 20 units from the smoothed point snaps the camera instead of lerping.
        float positionOffset = (targetP - position).magnitude;

        //超出了距离判断直接锁定新的地址
        if (positionOffset > 20.0f)  // 这个距离是目测得来的
        {
            Camera.main.transform.position = targetP + compCache.CameraOffSet;
           
            targetPosition = targetP;
            position = targetPosition;
            return;
        }

        // Look-ahead is added only while battle is not paused.
        if (!BattleLogicUtil.battlePaused)
        {
            // State 2 uses the attack distance and damping. The skill's values override both only
            // if both are positive.
            if (compCache.CDataController.BUHasState(2))
            {
                int skillId = BattleLogicUtil.GetUnitCurSkill(compCache.CDataController.netID);
                CSCSkillCDesc skillcdesc = CSCGameDB.GetInstance().GetSkillCDesc(skillId);

                float fowardDistance = compCache.forwardDistanceAttacking;
                damping = compCache.dampingAttacking;
                if (skillcdesc != null && skillcdesc.camera_smoth_forward_distance > 0 && skillcdesc.camera_smoth_damping > 0)
                {
                    damping = (float) skillcdesc.camera_smoth_damping;
                    fowardDistance = (float) skillcdesc.camera_smoth_forward_distance;
                }

                WELRODEX.CSPoint2D dir = compCache.CDataController.BUGetCurDir();
                // The direction's y maps to world z. E.g. dir (0,1) with distance 2 moves the
                // target 2 units along z.
                targetP.x += (float) dir.x * fowardDistance;
                targetP.z += (float) dir.y * fowardDistance;
            }
            else
            {
                //去除相机的预判为站立,玩法的关联
                if ((compCache.CDataController.BUGetMoveMode() != 0)
                    && (compCache.CDataController.BUGetMoveMode() != 8)
                    && (compCache.CDataController.BUGetMoveMode() != 4)
                   )
                {
                    // Move modes 0, 8 and 4 get no look-ahead.
                    WELRODEX.CSPoint2D dir = compCache.CDataController.BUGetCurDir();
                    targetP.x += (float) dir.x * compCache.forwardDistance;
                    targetP.z += (float) dir.y * compCache.forwardDistance;
                }
            }
        }

        // The lerp factor is frame time times damping. E.g. damping 5 at 0.02 s closes 10% of the
        // gap per frame.
        position = Vector3.Lerp(position, targetP, Time.deltaTime * damping);

        Camera.main.transform.position = position + compCache.CameraOffSet;
        Camera.main.transform.rotation = Quaternion.Euler(compCache.CameraRotation); //  对齐相机方向    
    }

    /// <summary>
    /// Begin and a zero-time update run at once, so the event takes effect this frame. OnUpdateNorm
    /// advances it afterwards.
    /// </summary>
    public void AddEvent(AsyncEventBase tEvent)
    {
        tEvent.Begin();
        tEvent.OnUpdate(0);
        cameraEvent = tEvent;
    }

    #endregion

    private static Vector3 buildingMoveStartMousePos;
    private static Vector3 buildingMoveStartCameraPos;
}
