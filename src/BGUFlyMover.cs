/*
 * Flies a unit after its logic state in two phases. OnThreadUpdate eases x and z toward the logic
 * position, sets y from logic height plus flyHeight, and updates turn and tilt targets; OnUpdate
 * then applies the stored position, so it must run after OnThreadUpdate.
 */
using UnityEngine;

internal class BGUFlyMover : BGUBaseMover
{
	public BGUFlyMover(BGCUMovement parent) : base(parent)
	{
	}

	public override void Reset()
	{
		// Clearing the last direction makes the next OnThreadUpdate issue a turn even if the
		// direction has not changed.
		this.lastSvrDir.x = 0.0;
		this.lastSvrDir.y = 0.0;
		this.mUpdatePos = default(Vector3);
	}

	public override void OnThreadUpdate(float delta)
	{
		this.lerpTime = delta / 0.06666667f;
		BGCUDataController dataController = base.parent.dataCtrl;
		int netId = base.parent.dataCtrl.netID;
		bool isRun = dataController.BUGetMoveMode() == 1;
		Vector3 netPos = base.parent.GetPosition();
		WELRODEX.CSPoint2D point = dataController.BUGetCurPos();
		float powX = (float)point.x;
		float powZ = (float)point.y;
		netPos.x = Mathf.Lerp(netPos.x, powX, this.lerpTime);
		netPos.z = Mathf.Lerp(netPos.z, powZ, this.lerpTime);
		netPos.y = 0f;
		float height = (float)BattleLogicUtil.GetUnitCurPosY(dataController.netID);
		netPos.y = height + base.parent.dataCtrl.flyHeight;
		WELRODEX.CSPoint2D dir = dataController.BUGetCurDir();
		// Turns only when the logic direction changes, banking by a third of the yaw gap: a
		// current yaw of 90 and a new one of 30 request a tilt of 20. tmpRotate.y is still the
		// current yaw, since SetRotate2DSmooth only stores a target.
		if (this.lastSvrDir.x != dir.x || this.lastSvrDir.y != dir.y)
		{
			float degree = BGUBaseMover.CSPointToAngle(dir);
			base.parent.SetRotate2DSmooth(degree);
			base.parent.SetRotateZ((base.parent.tmpRotate.y - degree) / 3f);
			this.lastSvrDir = dir;
		}
		this.mUpdatePos = netPos;
	}

	public override void OnUpdate(float delta)
	{
		base.parent.SetPosition(this.mUpdatePos);
	}

	private float lerpTime;

	private WELRODEX.CSPoint2D lastSvrDir = default(WELRODEX.CSPoint2D);

	private Vector3 mUpdatePos = default(Vector3);
}
