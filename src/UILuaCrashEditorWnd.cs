/*
 * Shows a crash window built from a resource prefab, or asks Lua to show its own report when
 * disabled. Errors arrive in three ways: SetCrashInfo merges messages by key, ShowCrashUI is
 * called directly, and RequestShowCrashUIInThread stores text that Update later shows on the main
 * thread. The window gets a localized title and exit label, the text set by SetCrashMsg, and a
 * line with an error code and device details. Closing quits the game, except on the Win32 internal
 * version, where only the window is destroyed. mIsOpen and mErrorCount keep their values until
 * OnGameRestart.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
///  InitCfg.lua脚本发生异常时用于显示lua脚本错误信息
/// </summary>
public class UILuaCrashEditorWnd : MonoBehaviour
{
    // Create a static variable for the instance.  It will be initialized by the Awake function.
    private static UILuaCrashEditorWnd instance = null;

    /// <summary>
    /// Localized window titles and exit-button labels, chosen by SetUIText.
    /// </summary>
    private const string TXT_CHINESE_TITLE = "实在抱歉~游戏出现了错误！";
    private const string TXT_ENGLISTH_TITLE = "An\u00A0error\u00A0has\u00A0occurred.";
    private const string TXT_THAI_TITLE = "เกิดข้อผิดพลาด";
    private const string TXT_TRADITIONAL_CHINESE_TITLE = "實在抱歉~遊戲出現了錯誤！";
    private const string TXT_RUSSIAN_TITLE = "Произошла\u00A0ошибка.";
    private const string TXT_GERMAN_TITLE = "Es ist ein Fehler aufgetreten.";
    private const string TXT_FRENCH_TITLE = "Une erreur est survenue.";
    private const string TXT_PORTUGUESE_TITLE = "Aconteceu um erro.";
    private const string TXT_SPANISH_TITLE = "Ha ocurrido un error.";
    private const string TXT_ITALIAN_TITLE = "Si è verificato un errore.";
    private const string TXT_JAPANESE_TITLE = "ゲームにエラーが発生しました！";

    private const string TXT_CHINESE_MSG = "如果您多次看到这个窗口，请联系我们的客服邮箱 support@helpdesk.example";
    private const string TXT_ENGLISTH_MSG = "If you continue encountering this error you may contact us via support@helpdesk.example";
    private const string TXT_THAI_MSG = "หากคุณยังคงพบกับข้อผิดพลาดนี้  โปรดติดต่อฝ่ายบริการลูกค้าของเรา support@helpdesk.example";
    private const string TXT_TRADITIONAL_CHINESE_MSG = "如果您多次看到這個視窗，請聯繫我們的客服信箱 support@helpdesk.example";
    private const string TXT_RUSSIAN_MSG = "Если эта ошибка будет повторяться, пожалуйста свяжитесь с нами по адресу support@helpdesk.example";
    private const string TXT_GERMAN_MSG = "Wenn dieser Fehler weiterhin auftritt, sende uns bitte eine E-Mail an support@helpdesk.example";
    private const string TXT_FRENCH_MSG = "Si elle persiste, contactez-nous à support@helpdesk.example";
    private const string TXT_PORTUGUESE_MSG = "Se este erro persistir, entre em contato conosco: support@helpdesk.example";
    private const string TXT_SPANISH_MSG = "Si continúas encontrando este error, ponte en contacto con nosotros mediante support@helpdesk.example";
    private const string TXT_ITALIAN_MSG = "Se l'errore continua a ripetersi contattaci all'indirizzo support@helpdesk.example";
    private const string TXT_JAPANESE_MSG = "この画面が何度も出る場合、運営にメールで問い合わせてください support@helpdesk.example";

    private const string TXT_CHINESE_EXIT = "退出游戏";
    private const string TXT_ENGLISTH_EXIT = "Quit Game";
    private const string TXT_THAI_EXIT = "ออกจากเกม";
    private const string TXT_TRADITIONAL_CHINESE_EXIT = "退出遊戲";
    private const string TXT_RUSSIAN_EXIT = "Выйти из игры";
    private const string TXT_GERMAN_EXIT = "Spiel beenden";
    private const string TXT_FRENCH_EXIT = "Quitter jeu";
    private const string TXT_PORTUGUESE_EXIT = "Sair do jogo";
    private const string TXT_SPANISH_EXIT = "Salir del juego";
    private const string TXT_ITALIAN_EXIT = "Esci dal Gioco";
    private const string TXT_JAPANESE_EXIT = "ゲームを終了";

	GameObject mLuaCrashObj;
	Transform mBGImg;
	RectTransform mBGRect;
	Transform mCloseTrans;
	RectTransform mCloseRect;
    /// <summary>
    /// Messages keyed by the caller's pointer value. The first message for a key is kept and later
    /// ones for that key are ignored.
    /// </summary>
    Dictionary<int, string> mCrashInfo = new Dictionary<int, string>();
    /// <summary>
    /// When false, ShowCrashUI hands off to the Lua report instead of the prefab window.
    /// </summary>
    bool mEnable = true;
    String crashMsg = string.Empty;
    /// <summary>
    /// Set by the first ShowCrashUI and not cleared when the window closes. Only OnGameRestart
    /// resets it, so later errors are counted but not shown.
    /// </summary>
    bool mIsOpen = false;
    //重复出现错误次数
    int mErrorCount = 0;

    /// <summary>
    /// Text waiting for Update; empty means nothing is pending.
    /// </summary>
    private string mRequest = string.Empty;

    /// <summary>
    /// Null until an instance's Awake runs; the latest Awake sets the value.
    /// </summary>
    public static UILuaCrashEditorWnd Instance()
    {
        return instance;
    }

    /// <summary>
    /// 因为本函数可能在工作线程调用，因此只记录信息，不直接显示。  Update 会检查并直接显示，不会丢掉
    /// </summary>
    /// <param name="strInfo"></param>
    public void RequestShowCrashUIInThread(string strInfo)
    {
        // Only the first request is kept; later ones are dropped until Update consumes it.
        if (mRequest.Length == 0)
            mRequest = strInfo;
    }

    /// <summary>
    /// 是否已经出现重大错误
    /// </summary>
    /// <returns></returns>
    public bool HasCriticalError()
    {
        // True from the third ShowCrashUI call on, including calls that were skipped because the
        // window was already open.
        return mErrorCount > 2;
    }

    public void OnGameRestart()
    {
        //出场景或者出错清空错误次数  不然后续崩溃永远不再显示
        this.mErrorCount = 0;
        mRequest = string.Empty;
        mIsOpen = false;
        // Also restores the prefab window path after SetEnable(false).
        mEnable = true;
    }

    public void ShowCrashUI(string strInfo)
    {
        //避免一次嵌套显示
        mErrorCount++;
        // The count rises before this check, so repeats while the window is open still count
        // toward HasCriticalError.
        if (mIsOpen)
            return;
        mIsOpen = true;

        if (mEnable)
        {
            // The prefab is instantiated once and placed under the object named u1_uiroot. It is
            // reused until OnCloseWnd destroys it.
            if (mLuaCrashObj == null)
            {
                UnityEngine.Object res = Resources.Load("Prefab/UIPrefab/Comm/ui_luacrash");
                mLuaCrashObj = UnityEngine.Object.Instantiate(res, Vector3.zero, Quaternion.identity) as GameObject;
                Transform childTrans = mLuaCrashObj.transform;
                Canvas childCanva = childTrans.GetComponent<Canvas>();
                GameObject parentNode = GameObject.Find("u1_uiroot");
                mLuaCrashObj.transform.SetParent(parentNode.transform);
            }
            mLuaCrashObj.SetActive(true);

            bool isWin32InternalVer = InitWin32.IsWin32InternalVersion();
            mBGImg = mLuaCrashObj.transform.Find("crash");
            // SetUIText needs the mBGImg found just above.
            SetUIText(StringMapUtil.CurLanguageType);

            Transform infoTrans = mBGImg.Find("crash_info");
            string crashInfoSum = strInfo;

            Transform crashInfoTrans = infoTrans.Find("crash_info_txt");
            Text crashInfoText = crashInfoTrans.GetComponent<Text>();
            // The Win32 internal version, debug builds and mobile packages whose server version
            // code is 0 show the raw error text before the generated details; other builds show
            // only the details.
            if (isWin32InternalVer || UnityEngine.Debug.isDebugBuild || (Application.isMobilePlatform && GSEG.ResUpdateMgr.GetContext().PkgVerManifest.GetVersionCodeForServer() == 0))
            {
                crashInfoText.text = crashInfoSum.ToString() + GenTextToShow(strInfo);
            }
            else
            {
                crashInfoText.text = GenTextToShow(strInfo);
            }

            mCloseTrans = mBGImg.Find("clost_btn");
            Button closeBtn = mCloseTrans.GetComponent<Button>();
            mCloseRect = mCloseTrans.GetComponent<RectTransform>();
            closeBtn.onClick.RemoveListener(OnCloseWnd);
            closeBtn.onClick.AddListener(OnCloseWnd);
        }
        else
        {
            //if enabled is set to false, show lua ui
            lock (LuaScriptMgr.Instance)
            {
                // Holds a lock on the Lua manager instance while the Lua-side report is started.
                LuaScriptMgr.Instance.DoString("U1GameInit.ShowCrashReport()");
            }
        }
    }

    /// <summary>
    /// Read by SetUIText into msg_txt, so it has to be set before ShowCrashUI to appear.
    /// </summary>
    public void SetCrashMsg(String s)
    {
        this.crashMsg = s;
    }

    /// <summary>
    /// Returns without changes when the title or message text is missing. Each known language value
    /// picks its title and exit label, and any other value falls back to English. The message is
    /// set to crashMsg whatever the language.
    /// </summary>
    private void SetUIText(int curLanguageType)
    {
        Transform titleTrans = mBGImg.Find("title_txt");
        Transform msgTrans = mBGImg.Find("msg_txt");
        Transform closeTrans = mBGImg.Find("clost_btn");
        if (titleTrans == null || msgTrans == null)
            return;
        Text titleText = titleTrans.GetComponent<Text>();
        Text msgText = msgTrans.GetComponent<Text>();

        msgText.text = this.crashMsg;
        switch (curLanguageType)
        {
            case 6:
                titleText.text = TXT_CHINESE_TITLE;
                closeTrans.Find("Text").GetComponent<Text>().text = TXT_CHINESE_EXIT;
                break;
            case 10:
                titleText.text = TXT_ENGLISTH_TITLE;
                closeTrans.Find("Text").GetComponent<Text>().text = TXT_ENGLISTH_EXIT;
                break;
            case 36:
                titleText.text = TXT_THAI_TITLE;
                closeTrans.Find("Text").GetComponent<Text>().text = TXT_THAI_EXIT;
                break;
            case 41:
                titleText.text = TXT_TRADITIONAL_CHINESE_TITLE;
                closeTrans.Find("Text").GetComponent<Text>().text = TXT_TRADITIONAL_CHINESE_EXIT;
                break;
            case 30:
                titleText.text = TXT_RUSSIAN_TITLE;
                closeTrans.Find("Text").GetComponent<Text>().text = TXT_RUSSIAN_EXIT;
                break;
            case 15:
                titleText.text = TXT_GERMAN_TITLE;
                closeTrans.Find("Text").GetComponent<Text>().text = TXT_GERMAN_EXIT;
                break;
            case 14:
                titleText.text = TXT_FRENCH_TITLE;
                closeTrans.Find("Text").GetComponent<Text>().text = TXT_FRENCH_EXIT;
                break;
            case 28:
                titleText.text = TXT_PORTUGUESE_TITLE;
                closeTrans.Find("Text").GetComponent<Text>().text = TXT_PORTUGUESE_EXIT;
                break;
            case 34:
                titleText.text = TXT_SPANISH_TITLE;
                closeTrans.Find("Text").GetComponent<Text>().text = TXT_SPANISH_EXIT;
                break;
            case 21:
                titleText.text = TXT_ITALIAN_TITLE;
                closeTrans.Find("Text").GetComponent<Text>().text = TXT_ITALIAN_EXIT;
                break;
            case 22:
                titleText.text = TXT_JAPANESE_TITLE;
                closeTrans.Find("Text").GetComponent<Text>().text = TXT_JAPANESE_EXIT;
                break;
                //other language display en
            default:
                titleText.text = TXT_ENGLISTH_TITLE;
                closeTrans.Find("Text").GetComponent<Text>().text = TXT_ENGLISTH_EXIT;
                break;
        }
    }

    // 收集野蛮崩溃日志
    private string GenTextToShow(string crashInfo)
    {
        string content;

        StringBuilder sb = new StringBuilder();

        // The first matching substring decides the code: LuaScriptEx gives 31008, otherwise
        // NullReference gives 31009, otherwise 31010.
        if (crashInfo.IndexOf("LuaScriptEx") >= 0)
        {
            sb.Append("Error Code : 31008 ");
        }
        else if(crashInfo.IndexOf("NullReference") >= 0)
        {
            sb.Append("Error Code : 31009 ");
        }
        else
        {
            sb.Append("Error Code : 31010 ");
        }

        sb.Append('|');
        sb.Append(UnityEngine.Application.version + "-" + GSEPlatform.GetBuildVersion());
        sb.Append('|');
        sb.Append(PlayerPrefs.GetString("LAST_ROLE_ID", string.Empty));
        sb.Append('|');
        // The "s" format gives a sortable local date and time without a time zone.
        sb.Append(DateTime.Now.ToString("s"));
        sb.Append('|');
        sb.Append(UnityEngine.Application.systemLanguage.ToString());
        sb.Append('|');
        sb.Append(SystemInfo.graphicsDeviceName);
        sb.Append('|');
        sb.Append(SystemInfo.operatingSystem);
        sb.Append('|');
        sb.Append(SystemInfo.processorType);
        sb.Append('|');
        sb.Append(SystemInfo.deviceModel);
        sb.Append('|');
        // AppendLine puts a line break after the vendor, so the last field starts a new line after
        // its pipe.
        sb.AppendLine(SystemInfo.graphicsDeviceVendor);
        sb.Append('|');
        sb.AppendLine(tordetra.Helper.getMacAddr());

        content = sb.ToString();

        GSELogBase.LogErr(content);

        return content;
    }

    /// <summary>
    /// Ignored while the window is open. Otherwise it stores the message under its key if the key
    /// is new, then shows all stored messages joined with newlines in dictionary order. Example:
    /// keys 1 and 2 holding "a" and "b" show "a\nb\n".
    /// </summary>
    public void SetCrashInfo(int nCrashPointer, string strInfo)
    {
        //不重复显示和记录UI
        if (mIsOpen)
            return;
        string tempInfo = string.Empty;
        if (!mCrashInfo.TryGetValue(nCrashPointer,out tempInfo))
        {
            mCrashInfo.Add(nCrashPointer, strInfo);
        }

        // The dictionary always holds at least one entry at this point, so the window is always
        // requested.
        if (mCrashInfo.Count > 0)
        {
            string tempStr = string.Empty;
            foreach (KeyValuePair<int, string> pair in mCrashInfo)
            {
                tempStr += pair.Value;
                tempStr += "\n";
            }

            ShowCrashUI(tempStr);
        }
    }

    public void SetEnable(bool enable)
    {
        mEnable = enable;
    }

    /// <summary>
    /// Quits through Application.Quit unless this is the Win32 internal version. In that version it
    /// hides and destroys the window, so the next ShowCrashUI creates a new one; mIsOpen still
    /// stays set until OnGameRestart.
    /// </summary>
    public void OnCloseWnd()
    {
        if (!InitWin32.IsWin32InternalVersion())
        {
            Application.Quit();
        }
        else
        {      
            mLuaCrashObj.SetActive(false);
            UnityEngine.Object.Destroy(mLuaCrashObj);
            mLuaCrashObj = null;
        }
    }

    void Awake()
    {
        mCrashInfo.Clear();
        // Makes this object the one Instance() returns.
        instance = this;
    }

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // Shows pending requests from RequestShowCrashUIInThread on the main thread, then clears
        // the slot for the next request.
        if (mRequest.Length>0)
        {
            ShowCrashUI(mRequest);
            mRequest = string.Empty;
        }

        if (mLuaCrashObj != null)
        {
            if (Input.GetMouseButton(0))
            {
                if (mBGImg != null)
                {
                }
                
            }

            // Holding Escape while the window exists calls OnCloseWnd again on every frame it is
            // held.
            if (Input.GetKey(KeyCode.Escape))
            {
                OnCloseWnd();
            }
        }
    }
}
