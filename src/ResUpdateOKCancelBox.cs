/*
 * A confirm box of the update screen, built on a prefab part laid out like ui_updator_okcancelbox
 * (msg_bg/txt_msg, msg_bg/title/txt_title, msg_bg/btn_ok, msg_bg/btn_cancel, each button with a
 * "lable" text). Show fills and opens it; OK runs the action given, Cancel only closes it.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class ResUpdateOKCancelBox
{
    private Transform mRoot;
    private Text mTitle;
    private Text mMsg;
    private Button mOkBtn;
    private Action mOnOk;

    public void InitWithRoot(Transform root, string okLabel, string cancelLabel)
    {
        mRoot = root;
        mRoot.gameObject.SetActive(false);
        mTitle = mRoot.Find("msg_bg/title/txt_title").GetComponent<Text>();
        mMsg = mRoot.Find("msg_bg/txt_msg").GetComponent<Text>();
        mOkBtn = mRoot.Find("msg_bg/btn_ok").GetComponent<Button>();
        Button cancelBtn = mRoot.Find("msg_bg/btn_cancel").GetComponent<Button>();
        mOkBtn.transform.Find("lable").GetComponent<Text>().text = okLabel;
        cancelBtn.transform.Find("lable").GetComponent<Text>().text = cancelLabel;
        mOkBtn.onClick.AddListener(() =>
        {
            mRoot.gameObject.SetActive(false);
            if (mOnOk != null)
            {
                mOnOk();
            }
        });
        cancelBtn.onClick.AddListener(() =>
        {
            mRoot.gameObject.SetActive(false);
        });
    }

    public void Show(string title, string msg, Action onOk)
    {
        mTitle.text = title;
        mMsg.text = msg;
        mOnOk = onOk;
        mRoot.gameObject.SetActive(true);
    }
}
