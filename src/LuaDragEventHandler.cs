/*
 * Unity component that forwards the event system's begin-drag, drag and end-drag callbacks to
 * delegates assigned from script, passing the PointerEventData through; an unset delegate makes
 * its event a no-op.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class LuaDragEventHandler : GSEMonoBehaviour,IDragHandler,IBeginDragHandler,IEndDragHandler
{
	public FuncDelegate onDrag;
	public FuncDelegate onBeginDrag;
	public FuncDelegate onEndDrag;
	
	public void OnDrag(PointerEventData eventData)
	{
		if (onDrag != null)
		{
			onDrag(eventData);
		}
	}
	
	public void OnBeginDrag(PointerEventData eventData)
	{
		if (onBeginDrag != null)
		{
			onBeginDrag(eventData);
		}
	}
	
	public void OnEndDrag(PointerEventData eventData)
	{
		if (onEndDrag != null)
		{
			onEndDrag(eventData);
		}
	}
}
