/*
 * Moves keyboard focus between UI selectables with Tab and calls OnEnetrCallback on Return, each
 * from its own instance's Update.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

//挂载到interactable的输入框上，实现输入框的Tab选中跳转
public class BGCUInputNavigator : GSEMonoBehaviour, ISelectHandler, IDeselectHandler
{
    public delegate void PressEnterCallback();
    public PressEnterCallback OnEnetrCallback;

    EventSystem eventSystem;
    /// <summary>
    /// Cleared on deselect and set again on select, or on any frame where neither Tab nor Return
    /// went down, so Tab is ignored only until the next quiet frame.
    /// </summary>
    bool mIsSelect = true;
    /// <summary>
    /// Frame in which any instance last handled Tab, so one press moves focus only once.
    /// </summary>
    static int sLastTabFrame = -1;
    void OnDisable()
    {
        // Owners must assign the Enter callback again after each re-enable.
        OnEnetrCallback = null;
    }

    void Start()
    {
        eventSystem = EventSystem.current;
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Tab))
        {
            if (!mIsSelect)
            {
                return;
            }

            if (sLastTabFrame == Time.frameCount)
            {
                return;
            }
            sLastTabFrame = Time.frameCount;

            Selectable next = null;
            Selectable selectable  =null;
            if (eventSystem.currentSelectedGameObject != null && eventSystem.currentSelectedGameObject.activeInHierarchy)
            {
                selectable = eventSystem.currentSelectedGameObject.GetComponent<Selectable>();
            }

            if (selectable!=null)
            {
                // Tries the navigation target below first, then the one above; with nothing
                // selected, the first entry of allSelectables is picked.
                next = selectable.FindSelectableOnDown();
                if (next == null)
                {
                    next = selectable.FindSelectableOnUp();
                }
            }
            else if(Selectable.allSelectables.Count>0)
            {
              next  =Selectable.allSelectables[0];
            }

            if (next != null)
            {
                next.Select();
            }
        }
        else if (Input.GetKeyDown(KeyCode.Return))
        {
            if (OnEnetrCallback!=null)
            {
                OnEnetrCallback();
            }
        }
        else
        {
            mIsSelect = true;
        }
    }

    public void OnSelect(BaseEventData eventData)
    {
        mIsSelect = true;
    }

    public void OnDeselect(BaseEventData eventData)
    {
        mIsSelect = false;
    }
}
