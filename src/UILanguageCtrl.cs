/*
 * Applies localized text, font and sizing to the Text component on the same object, keyed by
 * LanguageUniqueId. It refreshes once in Awake, registers itself with StringMapUtil in Start, and
 * can be asked to refresh again on the next LateUpdate.
 */
using UnityEngine;
using UnityEngine.UI;

public class UILanguageCtrl:MonoBehaviour
{
    public int   index = 1;   //记录是静态UI还是动态UI，默认为动态UI StaticUI为0 DynamicUI为1
    public bool  autoFit;
    public int   EnglishSize = 0;
    public int   LanguageUniqueId;
	
    /// <summary>
    /// Set by RefleshTextNextFrame, so several requests in one frame collapse into a single
    /// refresh.
    /// </summary>
    private bool refleshNextFrame = false;
    void Start()
    {
        StringMapUtil.AddUILanguageCtrl(this);
    }

    void Awake()
    {
        RefleshText();
    }
    
    void LateUpdate()
    {
        if(refleshNextFrame)
        {
            RefleshText();
            refleshNextFrame = false;
        }
    }
	
    public void RefleshTextNextFrame()
    {
        refleshNextFrame = true;
    }

    public void RefleshText()
    {
        // Does nothing until the language tables are loaded, so a later refresh must be requested.
        if(!CSCGameDB.GetInstance().IsLanguageDataInitFinish())
        {
            return;
        }
        UnityEngine.UI.Text txt = transform.GetComponent<UnityEngine.UI.Text>();
        if (txt)
        {
            CSCUIPrefabWordDesc prefabWordDesc = CSCGameDB.GetInstance().GetUIPrefabWordDesc (LanguageUniqueId);
            if (prefabWordDesc != null) {
                txt.text = prefabWordDesc.content;
            }
            // 设置文本字体
            if (StringMapUtil.GetFont ()) {
                    txt.font = StringMapUtil.GetFont ();
                    txt.FontTextureChanged();
            }

            if (EnglishSize > 0 && StringMapUtil.CurLanguageType == 10) {     //10代表 Language.English 英语
                txt.fontSize = EnglishSize;
            }

            if (StringMapUtil.CurLanguageType != 6) {
                txt.resizeTextForBestFit = autoFit;            
                if (autoFit) {
                    txt.horizontalOverflow = HorizontalWrapMode.Wrap;
                }
                // Caps best fit at the configured font size, so auto-fit can only shrink the text.
                txt.resizeTextMaxSize = txt.fontSize;
            }
        }
    }
}
