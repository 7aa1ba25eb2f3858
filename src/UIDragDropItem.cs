/*
 * A draggable UI item: on each drag event the item follows the pointer, and drag and 2D trigger
 * events go out to delegates. The trigger handlers forward in the same way as the base class's.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class UIDragDropItem : UICollider2DEvent,IBeginDragHandler, IDragHandler , IEndDragHandler
{
	public FuncDelegate onBeginDrag;
	public FuncDelegate onDrag;
	public FuncDelegate onEndDrag;

	private RectTransform dragTransform;
	
	private void Start()
	{
		// This is only the fallback plane; SetDraggedPosition replaces it with the dragged
		// object's RectTransform when there is one.
		dragTransform = transform as RectTransform;
	}
	
	private void Update()
	{
		
	}
	new public void OnTriggerStay2D(Collider2D other)
	{
		if(onTriggerStay2D != null)
		{
			onTriggerStay2D(other);
		}
	}
	new public void OnTriggerEnter2D(Collider2D other)
	{
		if(onTriggerEnter2D != null)
		{
			onTriggerEnter2D(other);
		}
	}
	new public void OnTriggerExit2D(Collider2D other)
	{
		if(onTriggerExit2D!=null)
		{
			onTriggerExit2D(other);
		}
	}
	
	public void OnBeginDrag(PointerEventData data)
	{
		if(onBeginDrag!=null)
		{
			onBeginDrag(data);
		}
	}
	
	public void OnDrag(PointerEventData data)
	{
		// The item moves before onDrag runs, so the callback sees the new position.
		SetDraggedPosition(data);
		if(onDrag!=null)
		{
			onDrag(data);
		}
	}
	
	private void SetDraggedPosition(PointerEventData data)
	{
		if (data.pointerDrag != null && data.pointerDrag.transform as RectTransform != null)
			dragTransform = data.pointerDrag.transform as RectTransform;

		RectTransform rt = this.GetComponent<RectTransform>();
		Vector3 globalMousePos;
		// The pointer is cast onto the dragged RectTransform's plane; pressEventCamera is null for
		// an overlay canvas. If the ray misses the plane, the item stays where it is.
		if (RectTransformUtility.ScreenPointToWorldPointInRectangle(dragTransform, data.position, data.pressEventCamera, out globalMousePos))
		{
			rt.position = globalMousePos;
		}
	}
	
	public void OnEndDrag(PointerEventData data)
	{
		if(onEndDrag!=null)
		{
			onEndDrag(data);
		}
	}
}
