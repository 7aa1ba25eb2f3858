/*
 * Snaps x and z to the logic position on each update with no easing and sets y to terrain height
 * plus flyHeight; Reset has no state to clear.
 */
using UnityEngine;

internal class BGUTeleportMover : BGUBaseMover
{
	public BGUTeleportMover(BGCUMovement parent) : base(parent)
	{
	}

	public override void Reset()
	{
	}

	public override void OnUpdate(float delta)
	{
		BGCUDataController dataController = base.parent.dataCtrl;
		int netId = dataController.netID;
		Vector3 netPos = base.parent.GetPosition();
		WELRODEX.CSPoint2D point = dataController.BUGetCurPos();
		float powX = (float)point.x;
		float powZ = (float)point.y;
		netPos.x = powX;
		netPos.z = powZ;
		float terrainY = LuaUtil.TerrainSampleHeight(netPos);
		netPos.y = terrainY + base.parent.dataCtrl.flyHeight;
		base.parent.SetPosition(netPos);
	}
}
