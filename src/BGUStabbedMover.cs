/*
 * Plays a parabolic hop over the logic position: y is ground height plus flyHeight plus v0 t minus
 * g t squared over 2, with v0 = g * halfAirTime, so the hop returns to its base at t = 2 *
 * halfAirTime.
 */
using UnityEngine;

internal class BGUStabbedMover : BGUBaseMover
{
	public BGUStabbedMover(BGCUMovement parent) : base(parent)
	{
	}

	public override void Reset()
	{
		this.timer = 0f;
		int netId = base.parent.dataCtrl.netID;
		this.halfAirTime = (float)BattleLogicUtil.GetUnitDouble(netId, 19) / 2f;
		CSCUnitCDesc unitCDesc = base.parent.dataCtrl.unitCDesc;
		// Descriptor gravity is used only above 10; otherwise the field's 400 stays, or a value
		// set by an earlier Reset.
		if (unitCDesc != null && unitCDesc.gravity_acceleration > 10f)
		{
			this.g = unitCDesc.gravity_acceleration;
		}
		this.initVelocity = this.g * this.halfAirTime;
	}

	public override void OnUpdate(float delta)
	{
		int netId = base.parent.dataCtrl.netID;
		Vector3 netPos = base.parent.GetPosition();
		WELRODEX.CSPoint2D point = BattleLogicUtil.GetUnitCurPos(netId);
		netPos.x = (float)point.x;
		netPos.z = (float)point.y;
		float height = (float)BattleLogicUtil.GetUnitCurPosY(netId);
		netPos.y = height + base.parent.dataCtrl.flyHeight;
		this.timer += delta;
		// Clamping holds the unit at the hop's end height once the air time has passed.
		if (this.timer >= this.halfAirTime * 2f)
		{
			this.timer = this.halfAirTime * 2f;
		}
		// E.g. g 400 and halfAirTime 0.25 give v0 100; at t = 0.25 the lift is 25 - 12.5 = 12.5.
		netPos.y += this.initVelocity * this.timer - this.g * this.timer * this.timer / 2f;
		base.parent.SetPosition(netPos);
	}

	private float timer;

	private float halfAirTime;

	private float initVelocity;

	private float g = 400f;
}
