/*
 * Moves a unit toward the position reported by battle logic. OnThreadUpdate computes the next
 * position and direction into fields, and OnUpdate applies them to the parent movement. lastSvrDir
 * limits rotation to frames where the direction has changed.
 */
using WELRODEX;
using UnityEngine;

/// <summary>
/// 跑动移动器
/// </summary>
internal class BGURunMover : BGUBaseMover
{
    public BGURunMover(BGCUMovement parent) : base(parent){ }

    private CSPoint2D lastSvrDir = new CSPoint2D();
    private CSPoint2D mUpdateSvrDir = new CSPoint2D();
    private Vector3 mUpdatePos = new Vector3();

    /// <summary>
    /// Reset
    /// </summary>
    public override void Reset()
    {
        // Zeroing the last direction means the first non-zero direction after a reset triggers a
        // rotation.
        lastSvrDir.x = 0.0; 
        lastSvrDir.y = 0.0;

        mUpdateSvrDir = new CSPoint2D();
        mUpdatePos = new Vector3();
    }

    /// <summary>
    /// 计算目标位置和方向
    /// </summary>
    /// <param name="delta"></param>
    public override void OnThreadUpdate(float delta)
    {
        float speed = (float)BattleLogicUtil.GetUnitAttr(parent.compCache.CDataController.netID, 10);
        float moveStep = speed * delta;

        BGCUDataController dataCtrl = parent.dataCtrl;
        var netID = dataCtrl.netID;

        var moveMode = dataCtrl.BUGetMoveMode();
        bool isCURunning = moveMode == 1;

        // 目标的世界坐标
        Vector3 curPos = parent.GetPosition();
        var tPos = dataCtrl.BUGetCurPos();
        var tx = (float)tPos.x;
        var ty = (float)tPos.y;

        // The logic position's y maps to world z, so movement is planar on XZ.
        Vector2 unitVec = new Vector2((float)(tx - curPos.x), (float)(ty - curPos.z));
        // The squared distance is compared against speed; with speed 4 and distance 3, 9 > 4, so
        // the step is tripled.
        if (unitVec.x * unitVec.x + unitVec.y * unitVec.y > speed)
        {
            moveStep *= 3.0f;
        }
        // Clamping to moveStep keeps the unit from overshooting the target in one update.
        Vector2 movePos = Vector2.ClampMagnitude(unitVec, moveStep);

        curPos.x += movePos.x;
        curPos.z += movePos.y;
        curPos.y = 0.0f;

        float terrianHeight = LuaUtil.TerrainSampleHeight(curPos);
        // Height is taken from the terrain rather than from the logic position.
        curPos.y = terrianHeight;

        var operaDir = dataCtrl.BUGetCurDir();
        mUpdateSvrDir = operaDir;
        mUpdatePos = curPos;
    }

    /// <summary>
    /// 在应用线程中应用
    /// </summary>
    public override void OnUpdate(float delta)
    {
        parent.SetPosition(mUpdatePos);

        // Rotation is applied only when the direction differs from the last one applied.
        if (lastSvrDir.x != mUpdateSvrDir.x || lastSvrDir.y != mUpdateSvrDir.y)
        {
            parent.SetRotate2DSmooth(CSPointToAngle(mUpdateSvrDir));
            lastSvrDir = mUpdateSvrDir;
        }
    }
}
