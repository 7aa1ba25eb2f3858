/*
 * Keeps one toggle per page of a UIPageView and links them both ways. Page changes grow or shrink
 * the toggle list and turn on the current page's toggle. Turning a toggle on calls
 * pageView.SetPage with that toggle's index.
 */
using UnityEngine.UI;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;

public class UIPageMark : GSEMonoBehaviour {

    public UIPageView pageView;

    public ToggleGroup toggleGroup;

    public Toggle togglePrefab;

    public CreateToggleCallback OnCreateToggleCallback;

    public List<Toggle> toggleList = new List<Toggle>();

    void Awake() {
        pageView.OnPageChanged = OnPageChanged ;
    }

    public void OnPageChanged(int pageCount, int currentPageIndex)
    {
        if (pageCount != toggleList.Count)
        {
            if (pageCount > toggleList.Count)
            {
                if (togglePrefab != null)
                {
                    int addCount = pageCount - toggleList.Count;
                    for(int i = 0; i < addCount ; i++ )
                    {
                        // Names are 1-based: going from 2 toggles to 4 pages creates toggle_3 and
                        // toggle_4.
                        toggleList.Add(CreateToggle(toggleList.Count + 1));
                    }
                }
            }
            else if (pageCount < toggleList.Count)
            {
                // Removes toggles from the end, and DestroyImmediate takes each one out at once
                // instead of at the end of the frame.
                while (toggleList.Count > pageCount)
                {
                    Toggle toggle = toggleList[toggleList.Count - 1];
                    toggleList.Remove(toggle);
                    DestroyImmediate(toggle.gameObject);
                }
            }
        }
        // An index out of range leaves the toggles as they are; setting isOn can raise
        // onValueChanged, which may call back into pageView.SetPage.
        if (currentPageIndex >= 0 && currentPageIndex < toggleList.Count)
        {
            toggleList[currentPageIndex].isOn = true;
        }
    }

    Toggle CreateToggle(int idx)
    {
        if (togglePrefab == null)
        {
            return null;
        }
        Toggle toggle = Instantiate(togglePrefab);
        toggle.gameObject.SetActive(true);
        toggle.gameObject.name = "toggle_" + idx;
        toggle.transform.SetParent(toggleGroup.transform);
        toggle.transform.localScale = Vector3.one;
        toggle.transform.localPosition = Vector3.zero;
        // The callback runs before the value listener is added, so isOn changes made inside it do
        // not reach OnToggleValueChanged.
        if (OnCreateToggleCallback != null)
        {
            OnCreateToggleCallback(idx, toggle);
        }
        toggle.onValueChanged.AddListener(OnToggleValueChanged);
        return toggle;
    }

    public void OnToggleSelect(BaseEventData eventData)
    {

    }

    public void OnToggleValueChanged(bool bCheck)
    {
        // The listener is not told which toggle changed, so it reacts only to a toggle turning on
        // and finds the page as the first toggle that is on.
        if (bCheck)
        { 
            for (int i = 0; i < toggleList.Count; i++)
            {
                if (toggleList[i].isOn)
                {
                    pageView.SetPage(i);
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Receives the 1-based index and the new toggle right after it is parented and placed.
    /// </summary>
    public delegate void CreateToggleCallback(int idx, Toggle tog);
}
