/*
 * Moves the object along a ballistic path. Each LateUpdate adds force times frame time to the
 * position and subtracts gravity times frame time from force.y, while sampling the terrain height
 * again to keep the object above the ground.
 */
using UnityEngine;

public class ParabolaController : GSEMonoBehaviour
{
	public Vector3 force;

	public float gravity;

	protected float groundY;

	public bool parabolaFinish;

	public void OnEnable()
	{
		parabolaFinish = false;
	}

	private void LateUpdate()
	{
		if (parabolaFinish)
		{
			return;
		}
		if (base.transform.position.y >= groundY || force.y > 0f)
		{
			groundY = LuaUtil.TerrainSampleHeight(base.transform.position);
			if (base.transform.position.y < groundY)
			{
				Vector3 position = base.transform.position;
				position.y = groundY;
				base.transform.position = position;
			}
			base.transform.position += force * Time.deltaTime;
			force.y -= gravity * Time.deltaTime;
		}
		else
		{
			Vector3 position = base.transform.position;
			position.y = LuaUtil.TerrainSampleHeight(base.transform.position);
			base.transform.position = position;
			parabolaFinish = true;
		}
	}
}
