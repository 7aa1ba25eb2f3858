/*
 * Gives a button press feedback: pointer down shrinks it by mScale, and pointer up or exit
 * restores it. Each pointer event is also forwarded to its delegate, which runs before the scale
 * changes.
 */
using UnityEngine;
using UnityEngine.EventSystems;//事件

public class UIButtonAnimate : GSEMonoBehaviour,IPointerDownHandler,IPointerUpHandler,IPointerExitHandler,IUpdateSelectedHandler,IPointerEnterHandler
{
	private bool mPointDown = false;
	public float mScale = 0.93f;
	private Vector3 mTranScale = Vector3.zero;

	public FuncDelegate onPointDown;
	public FuncDelegate onPointUp;
	public FuncDelegate onPointExit;
	public FuncDelegate onUpdateSelected;
	public FuncDelegate onPointEnter;

	public void OnPointerDown(PointerEventData eventData)
	{
		if (onPointDown != null)
		{
			onPointDown(eventData);
		}
		if (mPointDown)
		{
			return;
		}
		mPointDown = true;
		// The scale is saved before shrinking, so the restore gets back the exact original instead
		// of dividing, e.g. 1 becomes 0.93 and then returns to 1.
		mTranScale = this.transform.localScale;
		this.transform.localScale = this.transform.localScale * mScale;
	}
	
	public void OnPointerUp(PointerEventData eventData)
	{
		if (onPointUp != null)
		{
			onPointUp(eventData);
		}

		// The flag makes sure only one of up or exit restores the scale; an up after an exit
		// leaves it alone.
		if (mPointDown)
		{
			this.transform.localScale = mTranScale;
			mPointDown = false;
		}
	}
	
	public void OnPointerExit(PointerEventData eventData)
	{
		if (onPointExit != null)
		{
			onPointExit(eventData);
		}

		if (mPointDown)
		{
			this.transform.localScale = mTranScale;
			mPointDown = false;
		}
	}
	
	public void OnPointerEnter(PointerEventData eventData)
	{
		if (onPointEnter != null)
		{
			onPointEnter(eventData);
		}
	}
	
	public void OnUpdateSelected(BaseEventData eventData)
	{
		if (onUpdateSelected != null)
		{
			onUpdateSelected(eventData);
		}
	}
}
