/*
 * Forwards Unity's 2D trigger messages to assignable delegates. Unity sends them only when a
 * trigger Collider2D is on this object and a Rigidbody2D is on one of the two colliding objects.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class UICollider2DEvent : GSEMonoBehaviour
{

	public FuncBehaviourDelegate onTriggerStay2D;
	public FuncBehaviourDelegate onTriggerEnter2D;
	public FuncBehaviourDelegate onTriggerExit2D;
	
	public void OnTriggerStay2D(Collider2D other)
	{
		if (onTriggerStay2D != null)
		{
			onTriggerStay2D(other);
		}
	}
	
	public void OnTriggerEnter2D(Collider2D other)
	{
		if (onTriggerEnter2D != null)
		{
			onTriggerEnter2D(other);
		}
	}
	
	public void OnTriggerExit2D(Collider2D other)
	{
		if (onTriggerExit2D != null)
		{
			onTriggerExit2D(other);
		}
	}
}
