/*
 * Keeps a unit at its logic position without following the logic direction. Each OnUpdate eases x
 * and z toward BUGetCurPos, places y at terrain height plus flyHeight, and, unless the unit is in
 * dialog, forces a fixed facing chosen by turn_type.
 */
using System;
using UnityEngine;

internal class BGUDontTurnMover : BGUBaseMover
{
	public BGUDontTurnMover(BGCUMovement parent) : base(parent)
	{
		this.unitCDesc = parent.dataCtrl.unitCDesc;
	}

	public override void Reset()
	{
	}

	public override void OnUpdate(float delta)
	{
		// lerpTime is delta times 15: delta 1/30 moves halfway, and 1/15 or more snaps because
		// Mathf.Lerp clamps t to 1.
		this.lerpTime = delta / 0.06666667f;
		BGCUDataController dataController = base.parent.dataCtrl;
		int netId = dataController.netID;
		bool isRun = dataController.BUGetMoveMode() == 1;
		Vector3 netPos = base.parent.GetPosition();
		WELRODEX.CSPoint2D point = dataController.BUGetCurPos();
		Vector3 hitPoint = new Vector3((float)point.x, 0f, (float)point.y);
		netPos.x = Mathf.Lerp(netPos.x, hitPoint.x, this.lerpTime);
		netPos.z = Mathf.Lerp(netPos.z, hitPoint.z, this.lerpTime);
		netPos.y = 0f;
		float terrainY = LuaUtil.TerrainSampleHeight(netPos);
		netPos.y = terrainY + base.parent.dataCtrl.flyHeight;
		if (!base.parent.isDialog)
		{
			// Turn types 6, 7 and 8 face fixed yaws and 9 the random angle; any other type leaves
			// facing alone.
			switch (this.unitCDesc.turn_type)
			{
			case 6:
				base.parent.SetRotate2DSmooth(180f);
				break;
			case 7:
				base.parent.SetRotate2DSmooth(210f);
				break;
			case 8:
				base.parent.SetRotate2DSmooth(150f);
				break;
			case 9:
				base.parent.SetRotate2DSmooth(this.randomAngle);
				break;
			}
		}
		base.parent.SetPosition(netPos);
	}

	private float lerpTime;

	private CSCUnitCDesc unitCDesc;

	private WELRODEX.CSPoint2D lastSvrDir = default(WELRODEX.CSPoint2D);

	/// <summary>
	/// Random.Range with integer bounds excludes the maximum, so this lies in 90 to 269; it is
	/// drawn once per mover instance, which BGCUMovement reuses.
	/// </summary>
	private float randomAngle = 180f + (float)UnityEngine.Random.Range(-90, 90);
}
