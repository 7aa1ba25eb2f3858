/*
 * Marks a scene object as a map trigger area, holding a trigger description whose arrays are sized
 * in the constructor, and draws a yellow gizmo that matches the area type.
 */
using UnityEngine;
using WELRODEX;

public class AreaInfoMark : MonoBehaviour
{
	public bool isTaskNode = false;
	public CSCMapTriggerDesc triggerDesc = new CSCMapTriggerDesc ();
	public MARK_ID_FILL[] triggerIDFill;

	public AreaInfoMark()
	{
		triggerDesc.InitArr (4, 4);
	}

	void OnDrawGizmos()
	{
		Gizmos.color = Color.yellow;
		if (triggerDesc.area_type == MAP_AREA_TYPE.RECT)
		{
			// Rectangle width and depth come from param1 and param2, and the drawn height is fixed
			// at 2.
			Gizmos.DrawWireCube (transform.position, new Vector3 (triggerDesc.area_type_param1, 2, triggerDesc.area_type_param2));
		}
		else if (triggerDesc.area_type == MAP_AREA_TYPE.CIRCLE)
		{
			DebugExtension.DrawCircle (transform.position, Vector3.up, Color.yellow, triggerDesc.area_type_param1);
		}
	}
}
