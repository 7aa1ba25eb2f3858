/*
 * Relays an animation event's float parameter to onTrigger and ignores the event when onTrigger is
 * unset.
 */
using UnityEngine;

public class LuaAnimationEventHandler:MonoBehaviour
{
    public AnEventDelegate onTrigger;
	public void OnTrigger(float param)
	{
		if (onTrigger != null)
		{
			onTrigger(param);
		}
	}
}
