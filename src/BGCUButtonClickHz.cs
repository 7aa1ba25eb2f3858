/*
 * Locks a Button for a short window after each click. The click listener records
 * Environment.TickCount, and Update turns off interaction while fewer than mMaxHz milliseconds
 * have passed. It turns interaction back on only if this component turned it off.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 
/// 用于限制按钮设定时间内点击的频率
/// 
/// </summary>
public class BGCUButtonClickHz : GSEMonoBehaviour
{
    private Button mBtnClick = null;

    //时间单位为ms
    private int mClickTime = 0;

    private bool mLockedByHz = false;

    [SerializeField]
    public int mMaxHz = 200;

    // Use this for initialization
    void Start()
    {
        mClickTime = 0;

        mBtnClick = transform.GetComponent<Button>();
        if (null == mBtnClick)
        {
            return;
        }
        mBtnClick.onClick.AddListener(CheckClickTime);
    }

    void OnDestroy()
    {
        if(null==mBtnClick)
        {
            return;
        }
        mBtnClick.onClick.RemoveListener(CheckClickTime);
    }

    // Update is called once per frame
    void Update()
    {
        if (null == mBtnClick)
        {
            return;
        }

        int curTime = System.Environment.TickCount;
        int deltaTime = curTime - mClickTime;

        // With the default 200, a click locks the button for roughly the next 200 ms. A zero or
        // negative difference takes the unlock branch.
        if (deltaTime > 0 && deltaTime < mMaxHz)
        {
            if(mBtnClick.interactable)
            {
                mBtnClick.interactable = false;
                mLockedByHz = true;
            }
        }
        else
        {
            // mLockedByHz keeps this from re-enabling a button that something else disabled.
            if(mLockedByHz && !mBtnClick.interactable)
            {
                mBtnClick.interactable = true;
            }
            mLockedByHz = false;
        }
    }

    private void CheckClickTime()
    {
        mClickTime = System.Environment.TickCount;
    }
}
