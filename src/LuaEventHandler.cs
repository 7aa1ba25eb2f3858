/*
 * Unity component that receives pointer down, up, enter, exit and click events, plus submit and
 * update-selected, from the event system and forwards each one to its own delegate. Delegates are
 * assigned from script. An unassigned delegate turns its event into a no-op.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class LuaEventHandler : GSEMonoBehaviour,IPointerDownHandler,IPointerUpHandler,IPointerExitHandler,IUpdateSelectedHandler,IPointerClickHandler,IPointerEnterHandler,ISubmitHandler {
    public FuncDelegate onPointDown;
    public FuncDelegate onPointUp;
    public FuncDelegate onPointExit;
    public FuncDelegate onUpdateSelected;
    public FuncDelegate onPointClick;
    public FuncDelegate onSubmit;
    public FuncDelegate onPointEnter;

    /// <summary>
    /// Clearing on destroy drops this component's references to the script callbacks.
    /// </summary>
    private void OnDestroy() {
        RemoveAllListeners();
    }

    /// <summary>
    /// Can also be called directly to detach every callback while the component stays in place.
    /// </summary>
    public void RemoveAllListeners() {
        onPointDown = null;
        onPointUp = null;
        onPointExit = null;
        onUpdateSelected = null;
        onPointClick = null;
        onSubmit = null;
        onPointEnter = null;
    }

    /// <summary>
    /// Submit and update-selected hand over BaseEventData, not PointerEventData, so their handlers
    /// get no pointer position or button.
    /// </summary>
    public void OnSubmit(BaseEventData eventData) {
        if (onSubmit != null) {
            onSubmit(eventData);
        }
    }

    public void OnPointerDown(PointerEventData eventData) {
        if (onPointDown != null) {
            onPointDown(eventData);
        }
    }

    public void OnPointerUp(PointerEventData eventData) {
        if (onPointUp != null) {
            onPointUp(eventData);
        }
    }

    public void OnPointerExit(PointerEventData eventData) {
        if (onPointExit != null) {
            onPointExit(eventData);
        }
    }

    public void OnUpdateSelected(BaseEventData eventData) {
        if (onUpdateSelected != null) {
            onUpdateSelected(eventData);
        }
    }

    public void OnPointerClick(PointerEventData eventData) {
        if (onPointClick != null) {
            onPointClick(eventData);
        }
    }

    public void OnPointerEnter(PointerEventData eventData) {
        if (onPointEnter != null) {
            onPointEnter(eventData);
        }
    }
}
