/*
 * Lifts a unit in a straight line from logic ground height to flyHeight over the jump time in unit
 * double 24, while x and z snap to the logic position on every update.
 */
using UnityEngine;

internal class BGUJumpUpMover : BGUBaseMover
{
	public BGUJumpUpMover(BGCUMovement parent) : base(parent)
	{
	}

	public override void Reset()
	{
		this.timer = 0f;
		int netId = base.parent.dataCtrl.netID;
		int resId = base.parent.dataCtrl.resID;
		// Reset restarts the timer; jump time and speed are read again on each OnUpdate as well.
		this.jumpTime = (float)BattleLogicUtil.GetUnitDouble(netId, 24);
		this.speed = base.parent.dataCtrl.flyHeight / this.jumpTime;
	}

	public override void OnUpdate(float delta)
	{
		int netId = base.parent.dataCtrl.netID;
		Vector3 netPos = base.parent.GetPosition();
		WELRODEX.CSPoint2D point = BattleLogicUtil.GetUnitCurPos(netId);
		this.jumpTime = (float)BattleLogicUtil.GetUnitDouble(netId, 24);
		this.speed = base.parent.dataCtrl.flyHeight / this.jumpTime;
		netPos.x = (float)point.x;
		netPos.z = (float)point.y;
		float height = (float)BattleLogicUtil.GetUnitCurPosY(netId);
		netPos.y = height;
		this.timer += delta;
		// E.g. flyHeight 3 and jumpTime 0.5 give 6 per second, so y sits 1.5 above ground after
		// 0.25 s.
		float touchY = this.timer * this.speed;
		// Caps the rise at flyHeight.
		if (touchY > base.parent.dataCtrl.flyHeight)
		{
			touchY = base.parent.dataCtrl.flyHeight;
		}
		netPos.y += touchY;
		base.parent.SetPosition(netPos);
	}

	private float timer;

	private float jumpTime;

	private float speed;
}
