/*
 * Plays button sounds as sound events on the UI camera. Start hooks the button's click. When
 * speAudioUIName is set, Start also records the name of the nearest ancestor whose name contains
 * "(Clone)". OnClickAudio then picks zhanKaiAudio or shouQiAudio by that name, or by toggling
 * isZhanKai. OnEnable plays enableAudio when it is set.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

class BGCUUIAudio : GSEMonoBehaviour
{
    [SerializeField]
    public bool isZhanKai = false;

    Button mBtnClick;
    GameObject uiCameraObj;

    [SerializeField]
    public string speAudioUIName = string.Empty;

    [SerializeField]
    public string zhanKaiAudio = "ui_press02";

    [SerializeField]
    public string shouQiAudio = "ui_press02";

    [SerializeField]
    public string enableAudio = string.Empty;

    /// <summary>
    /// First ancestor whose name contains "(Clone)", or the topmost ancestor if none does. Stays
    /// empty when speAudioUIName is empty.
    /// </summary>
    string parentName = string.Empty;

    void Start()
    {
        mBtnClick = transform.GetComponent<Button>();
        if (mBtnClick != null)
        {
            mBtnClick.onClick.AddListener(OnClickAudio);
        }
        uiCameraObj = GameObject.Find("/u1_uiroot/uiCamera");

        if (speAudioUIName != string.Empty)
        {
            Transform tf = this.transform;
            // Climbs one parent per pass and stops on a clone name or past the root.
            while (tf != null && !parentName.Contains("(Clone)"))
            {
                tf = tf.parent;
                if (tf == null)
                {
                    break;
                }
                parentName = tf.gameObject.name;
            }
        }
    }

    private void OnEnable()
    {
        // OnEnable can run before Start, so the camera may not be found yet.
        if (uiCameraObj == null)
            uiCameraObj = GameObject.Find("/u1_uiroot/uiCamera");
        if (uiCameraObj != null && enableAudio != string.Empty)
        {
            LuaUtil.PlaySoundEvent(enableAudio, uiCameraObj);
        }
    }

    void OnDestroy()
    {
        if (mBtnClick == null)
            return;

        mBtnClick.onClick.RemoveListener(OnClickAudio);
    }

    void OnClickAudio()
    {
        // Nothing plays without a camera or when both sounds are empty.
        if (uiCameraObj == null || (zhanKaiAudio == string.Empty && shouQiAudio == string.Empty))
        {
            return;
        }

        // 一样 
        if (zhanKaiAudio == shouQiAudio)
        {
            // With identical sounds, one plays and isZhanKai is left as it is.
            LuaUtil.PlaySoundEvent(zhanKaiAudio, uiCameraObj);
            return;
        }

        // 需要特别指定识别按钮打开对应界面
        if (speAudioUIName != string.Empty)
        {
           // Exact match against the recorded ancestor name, so a "(Clone)" suffix counts. A match
           // plays zhanKaiAudio and anything else plays shouQiAudio.
           if (speAudioUIName == parentName)
            {
                LuaUtil.PlaySoundEvent(zhanKaiAudio, uiCameraObj);
            }
            else
            {
                LuaUtil.PlaySoundEvent(shouQiAudio, uiCameraObj);
            }

            return;
        }

        // Alternates sounds. With the default false, the first click plays zhanKaiAudio and sets
        // the flag, and the next plays shouQiAudio.
        if (isZhanKai == true)
        {
            isZhanKai = false;
            LuaUtil.PlaySoundEvent(shouQiAudio, uiCameraObj);
        }
        else
        {
            isZhanKai = true;
            LuaUtil.PlaySoundEvent(zhanKaiAudio, uiCameraObj);
        }
    }
}
