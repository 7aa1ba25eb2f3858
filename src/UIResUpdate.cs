/*
 * Runs the resource-update screen. InitUI either starts the update manager with no UI or
 * instantiates the updater prefab under the UI root. Start loads the localized words, binds the
 * panels and buttons, and registers OnResUpdatorEvent as the manager's callback. Update then
 * counts down resUpdateMgrInitDelay and calls StartInit, so on the normal path the manager starts
 * only after the UI and callback exist. Manager events rewrite the status text, progress bar and
 * download line, or open retry, accept, network-confirm, repair or app-store boxes. The buttons in
 * those boxes call back into the manager or quit. RUE_UPDATE_SUCCESS destroys the object, and
 * OnDestroy unhooks the callback and releases the bundle and music.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System;

public class UIResUpdate : MonoBehaviour
{

    /// <summary>
    /// Main status line. Most manager events overwrite it with a word looked up by id.
    /// </summary>
    private Text mUpdateMsg;
    /// <summary>
    /// Shows downloaded size, total size and speed while bytes remain; it is cleared once the
    /// download completes or fails.
    /// </summary>
    private Text mDownloadMsg;
    /// <summary>
    /// Visible only in debug builds. It first shows the saved test-patch info, then the URL of the
    /// file currently downloading.
    /// </summary>
    private Text mDebugMsg;
    /// <summary>
    /// Share of the bar, from 0 to 1, already covered when a download failed. Each
    /// RUE_DOWNLOAD_FAIL adds to it, and later progress is scaled into the remaining share.
    /// </summary>
    private float lastErrProgress = 0;

    /// <summary>
    /// Static, so the path is built once when the class is first used. The file holds the
    /// test-patch user name on its first line and "True" or "False" for lua-only on its second. The
    /// confirm button writes it, Update reads it, and the repair box deletes it.
    /// </summary>
    private static string debugInfoFile = GSEFileUtil.CombinePath(GSEFileUtil.GetWritablePath(), WELLANO.ResUpdateMgr.DEBUG_PATCH_INFO_PATH);
    
	/// <summary>
	/// Starts at DateTime.MinValue, so the first progress event always refreshes the download line.
	/// After that the refreshes are spaced more than 800 ms apart.
	/// </summary>
	private DateTime lastUpdateDownloadInfoTime;



    /// <summary>
    /// Active only when the app is not the Windows player and the system language is Chinese or
    /// ChineseSimplified.
    /// </summary>
    private Text mTrueWord;            

    private Transform mOkCancelBox;                 //  update box with select
    private Text mOkCancelBoxTitle;
    private Text mOkCancelBoxMsg;
    private Button mOkBtn;
    private Button mCancelBtn;
    /// <summary>
    /// Saved in Start so the retry box can shift the OK button left and the network-confirm box can
    /// put it back.
    /// </summary>
    private Vector2 mOkBtnOrigPos;
    private RectTransform mOkBtnTran;

    private Transform mPanelTopButtons;
    private Transform mNetworkBox;              // network test box
    private Text mNetworkBoxTitle;
    private Text mNetworkBoxMsg;
    private Text mTxtVer;
    private Button mNetworkBoxBtnClose;
    private Button mBtnShowTestPatchInput = null;       // test patch input button
    private Transform mTestPatchInput = null;
    private InputField mTestPatchUserName = null;
    private Button mBtnTestPatchUserNameConfirm = null;
    private Toggle mTogGetLuaOnly = null;             // only get new lua file
    private Button mBtnClearPatch = null;
    private Button mBtnTestNetwork = null;
    /// <summary>
    /// Smoothed speed in the units that GSEFileDownloader.s_DownloadSpeed reports. Each refresh
    /// moves it halfway toward the latest sample.
    /// </summary>
    private float mDownloadSpeed = 0;

    private RectTransform mProcessTran;
    /// <summary>
    /// Seconds left before Update calls StartInit. It is 1 by default and 5 in debug builds. Any
    /// negative value stops the countdown, which the test-patch button uses to take over the start.
    /// </summary>
    private float resUpdateMgrInitDelay = 1f;
    /// <summary>
    /// Bar width at 0%, so the bar never collapses to nothing.
    /// </summary>
    private float processMinLen = 50f;
    /// <summary>
    /// Bar width at 100%. Start replaces it with the width of the bar's background so a full bar
    /// fills it exactly.
    /// </summary>
    private float processMaxLen = 1600f;

    private Transform mPanelJumpToAppStoreConfirm;
    private Text mJumpAppStoreConfirmTitle;
    private Text mJumpAppStoreConfirmContent;
    private Button mJumpAppStoreConfirmBtn;
    private Button mExitConfirmBtn;


    private string[] mUpdateWords;
    /// <summary>
    /// Separate confirm box used only for the repair (clear patch) action; Start binds it to its
    /// own prefab node.
    /// </summary>
    private ResUpdateOKCancelBox mClearPatchBox = new ResUpdateOKCancelBox();

    /// <summary>
    /// Mirrors one entry of the word file's "data" array, an id and its text.
    /// </summary>
    private class UIWordOne
    {
        public int id;
        public string word;
    }

    private class UIWordDesc
    {
        public System.Collections.Generic.List<UIWordOne> data;
    }

    /// <summary>
    /// Word id to text, filled by LoadWords at the top of Start. Until then it is null, so
    /// GetUIWord must not run before Start.
    /// </summary>
    private System.Collections.Generic.Dictionary<int, string> mUIWord = null;

    delegate void MsgBoxCallback();
    private MsgBoxCallback mCB = null;               // box callback for server msg
    /// <summary>
    /// Number of files in the manager's result list, captured on RUE_CHECK_UPDATE_SUCCESS.
    /// </summary>
    private int totalFileCount = 0;
    /// <summary>
    /// Byte total of that list. It is the denominator for download progress and the text "xM/yM".
    /// </summary>
    private long totalFileSize = 0;         // total file size 

    /// <summary>
    /// Static entry point. When the manager says the update logic can be skipped, it calls
    /// StartInit directly and no UI is created. Otherwise it loads the prefab from Resources and
    /// parents the instance under the UI root.
    /// </summary>
    public static void InitUI()
    {

        if (WELLANO.ResUpdateMgr.CanIgnoreResUpdateLogic())
        {
            GSEG.ResUpdateMgr.StartInit();
            return;
        }

        GameObject uiPrefab = Resources.Load("Prefab/ResUpdator/ui_updator") as GameObject;
        GameObject objUI = UnityEngine.Object.Instantiate(uiPrefab);
        objUI.transform.SetParent(U1SceneObjs.UIRoot.transform);
        
        return;
    }

    /// <summary>
    /// Chooses the word file from the system language and falls back to the English file when that
    /// asset is missing. The file must be a JSON object with a "data" array of {id, word} objects.
    /// Anything else leaves the dictionary empty, so every lookup then returns the "unknown word"
    /// text.
    /// </summary>
    void LoadWords()
    {
        string wordFile = string.Empty;
        TextAsset ta = null;
		// Both Chinese enum values use the base file. Other languages append the enum name:
		// Japanese, for example, loads "Prefab/ResUpdator/uiword_Japanese".
		if (UnityEngine.Application.systemLanguage == SystemLanguage.ChineseSimplified || UnityEngine.Application.systemLanguage == SystemLanguage.Chinese)
			wordFile = "Prefab/ResUpdator/uiword";
        else
            wordFile = "Prefab/ResUpdator/uiword_" + UnityEngine.Application.systemLanguage;

        ta = Resources.Load<TextAsset>(wordFile);
        if (ta == null)
        {
            ta = Resources.Load<TextAsset>("Prefab/ResUpdator/uiword_English");
        }

        // The dictionary is created even when the file is empty, so GetUIWord never meets a null
        // map after this point.
        mUIWord = new System.Collections.Generic.Dictionary<int, string>();
        string wordstring = ta.text;
        if (wordstring.Length > 0)
        {
            LitJson.JsonData jd = LitJson.JsonMapper.ToObject(wordstring);
            if (jd.IsObject)
            {
                LitJson.JsonData datas = jd["data"];
                if (datas.IsArray)
                {
                    for (int i = 0; i < datas.Count; i++)
                    {
                        // Dictionary.Add throws on a repeated id, so every id in the word file
                        // must be unique.
                        mUIWord.Add((int)datas[i]["id"], (string)datas[i]["word"]);
                    }
                }

            }
        }

        // The strings have already been copied into the dictionary, so the text asset can be
        // released.
        Resources.UnloadAsset(ta);
    }

    /// <summary>
    /// Builds the text shown for an update error. A disk write error maps to word 16 with no code.
    /// Any other code maps to word id code − 21000 + 28 and is followed by the raw code. For
    /// example, 21003 becomes GetUIWord(31) + "(21003)".
    /// </summary>
    string GetErrorWord(WELLANO.ResUpdatorError error)
    {
        int errid = (int)error;
        if (error == WELLANO.ResUpdatorError.RUERR_DISK_WRITE_ERROR)
        {
            return GetUIWord(16); // write disk error
        }
        return GetUIWord((int)error - 21000 + 28) + "(" + errid +")";
    }

    /// <summary>
    /// A missing id yields "unknown word N" instead of throwing, so a gap in a language file shows
    /// up on screen.
    /// </summary>
    string GetUIWord(int wordid)
    {
        if (mUIWord.ContainsKey(wordid))
            return mUIWord[wordid];

        return "unknown word " + wordid;
    }

    /// <summary>
    /// The Unity object check skips the update while the text has not been bound yet. Several
    /// events call this because the package and resource versions can change as the update
    /// proceeds.
    /// </summary>
    void RefreshTxtVer()
    {
        if (mTxtVer)
        {
            mTxtVer.text = "app:" + GSEG.ResUpdateMgr.GetPkgVersionString() + "(" + GSEPlatform.GetBuildVersion() + ")" + "\nres:" + GSEG.ResUpdateMgr.GetFinalVersionString();
        }
    }

    // Use this for initialization
    void Start()
    {
        // read ui text
        LoadWords();

        // Requires an object at "/u1_uiroot/uiCamera" that has a Camera. Find returns null
        // otherwise and the chained call throws, which stops the rest of Start.
        this.GetComponent<Canvas>().worldCamera = GameObject.Find("/u1_uiroot/uiCamera").GetComponent<Camera>();

        // get ui
        Transform trMainPanel = transform.Find("panel_main");
        Transform trUpdatorMsg = trMainPanel.Find("txt_updatormsg");
        Transform trDownloadMsg = trMainPanel.Find("txt_download_info");
        Transform trDebugMsg = trMainPanel.Find("txt_debug_info");
        Transform trVer = trMainPanel.Find("txt_ver");
        Transform trTrueWord = trMainPanel.Find("txt_true_word");

        mPanelTopButtons = transform.Find("ui_top_buttons");
        // The top buttons (repair and network test) start visible in debug builds. OnWaitRetry
        // also shows them after any error in release builds.
        if (Debug.isDebugBuild)
        {
            mPanelTopButtons.gameObject.SetActive(true);
        }
            

        // The repair box gets word 21 on OK and word 22 on cancel, the same labels used by the
        // shared OK/cancel box below.
        mClearPatchBox.InitWithRoot(transform.Find("ui_updator_clearpatch_box"), GetUIWord(21), GetUIWord(22));

        mUpdateMsg = trUpdatorMsg.GetComponent<Text>();
        mDownloadMsg = trDownloadMsg.GetComponent<Text>();
        mDebugMsg = trDebugMsg.GetComponent<Text>();
        mTxtVer = trVer.GetComponent<Text>();
        mTrueWord = trTrueWord.GetComponent<Text>();
        mDownloadMsg.text = String.Empty;
        mDebugMsg.text = String.Empty;


        RefreshTxtVer();

        if (Application.platform != RuntimePlatform.WindowsPlayer && (Application.systemLanguage == UnityEngine.SystemLanguage.Chinese || Application.systemLanguage == UnityEngine.SystemLanguage.ChineseSimplified))
        {
            mTrueWord.gameObject.SetActive(true);
        }
        else
        {
            mTrueWord.gameObject.SetActive(false);
        }


        Transform trProcess = trMainPanel.Find("process_bg");
        mProcessTran = trProcess.Find("process").GetComponent<RectTransform>(); ;
        // The bar's maximum is taken from its background at runtime, so the processMaxLen field
        // default only matters if this line is not reached.
        this.processMaxLen = trProcess.GetComponent<RectTransform>().rect.width;

        // show debug ui?
        if (!Debug.isDebugBuild)
        {
            mDebugMsg.gameObject.SetActive(false);
        }
        else
        {
            mDebugMsg.gameObject.SetActive(true);
            if(System.IO.File.Exists(debugInfoFile))
            { 
                // Newlines become tabs so the saved name and lua-only flag fit on the one-line
                // debug text.
                mDebugMsg.text = GSEFileUtil.GetFileStringData(debugInfoFile).Replace("\n", "\t\t");
            }
        }

        mUpdateMsg.text = GetUIWord(2);
        mOkCancelBox = transform.Find("ui_updator_okcancelbox");
        mOkCancelBox.gameObject.SetActive(false);
        mOkCancelBoxMsg = mOkCancelBox.Find("msg_bg/txt_msg").GetComponent<Text>();
        mOkCancelBoxTitle = mOkCancelBox.Find("msg_bg/title/txt_title").GetComponent<Text>();
        mOkBtn = mOkCancelBox.Find("msg_bg/btn_ok").GetComponent<Button>();
        mCancelBtn = mOkCancelBox.Find("msg_bg/btn_cancel").GetComponent<Button>();
        mOkBtn.transform.Find("lable").GetComponent<Text>().text = GetUIWord(21);
        mCancelBtn.transform.Find("lable").GetComponent<Text>().text = GetUIWord(22);
        // This hide listener stays on the cancel button for good. ShowBoxWithNetworkConfirm later
        // adds a quit listener next to it without removing this one.
        mCancelBtn.onClick.AddListener(() => {
            mOkCancelBox.gameObject.SetActive(false);
        });
        mOkBtnTran = mOkBtn.GetComponent<RectTransform>();
        // Record the OK button's layout position before any box moves it.
        mOkBtnOrigPos = mOkBtnTran.anchoredPosition;

        mNetworkBox = transform.Find("ui_updator_network");
        mNetworkBox.gameObject.SetActive(false);
        mNetworkBoxTitle = mNetworkBox.Find("msg_bg/title/txt_title").GetComponent<Text>();
        mNetworkBoxMsg = mNetworkBox.Find("msg_bg/txt_msg").GetComponent<Text>();
        mNetworkBoxBtnClose = mNetworkBox.Find("msg_bg/btn_close").GetComponent<Button>();
        mNetworkBoxBtnClose.onClick.AddListener(() =>
        {
            mNetworkBox.gameObject.SetActive(false);
        });

        mBtnShowTestPatchInput = trMainPanel.Find("btn_show_test_patch_input").GetComponent<Button>();
        mTestPatchInput = transform.Find("ui_test_patch_input");
        mTestPatchUserName = mTestPatchInput.Find("input_path_info").GetComponent<InputField>();
        mTogGetLuaOnly = mTestPatchInput.Find("toggle_luaonly").GetComponent<Toggle>();
        mBtnTestPatchUserNameConfirm = mTestPatchInput.Find("btn_ok").GetComponent<Button>();
        if (Debug.isDebugBuild)
        {
            // The input panel opens only while the start countdown is still positive. Setting the
            // delay to −1 stops Update from calling StartInit, so the user's confirm becomes the
            // one that starts the manager.
            mBtnShowTestPatchInput.onClick.AddListener(() => {
                if (resUpdateMgrInitDelay <= 0)
                    return;
            
                mTestPatchInput.gameObject.SetActive(true);

                resUpdateMgrInitDelay = -1;
            });

            // Applies the test patch settings before StartInit. It then saves the name and
            // lua-only flag to debugInfoFile so the next debug launch can apply them from Update
            // without the panel.
            mBtnTestPatchUserNameConfirm.onClick.AddListener(() => {
                GSEG.ResUpdateMgr.SetTestUPdatePatchInfo(mTestPatchUserName.text, mTogGetLuaOnly.isOn);
                GSEG.ResUpdateMgr.StartInit();

                GSEFileUtil.EnsureFileWritable(debugInfoFile);
                System.IO.FileStream fs = System.IO.File.OpenWrite(debugInfoFile);
                System.IO.StreamWriter wr = new System.IO.StreamWriter(fs);
                wr.Write(mTestPatchUserName.text + "\n");
                wr.Write(mTogGetLuaOnly.isOn.ToString());
                wr.Close();
                fs.Close();

                mTestPatchInput.gameObject.SetActive(false);
            });
            // Debug builds wait 5 seconds before starting, leaving time to open the test-patch
            // input.
            resUpdateMgrInitDelay = 5;
        }
        else
        {
            mBtnShowTestPatchInput.gameObject.SetActive(false);
        }

        // The label is set through the child "Text" node. The button component sits on the parent
        // "btn_clear_patch" node.
        mPanelTopButtons.Find("btn_clear_patch").Find("Text").GetComponent<Text>().text = GetUIWord(24);
        mBtnClearPatch = mPanelTopButtons.Find("btn_clear_patch").GetComponent<Button>();
        mBtnClearPatch.onClick.AddListener(() =>
        {
            // Repair uses title word 26 and message 25. On OK it wipes the local patch state and
            // quits (see ShowBoxWithRepair).
            ShowBoxWithRepair(GetUIWord(26), GetUIWord(25));
        });


        mPanelTopButtons.Find("btn_show_network").Find("Text").GetComponent<Text>().text = GetUIWord(41);
        mBtnTestNetwork = mPanelTopButtons.Find("btn_show_network").GetComponent<Button>();
        mBtnTestNetwork.onClick.AddListener(() =>
        {
            StartTestNetwork();
        });

        mPanelJumpToAppStoreConfirm = transform.Find("ui_updator_jump_appstore_confirm");
        Transform trMsgBg = mPanelJumpToAppStoreConfirm.Find("msg_bg");
        Transform trBtnPanel = trMsgBg.Find("panel_btn");
        mJumpAppStoreConfirmTitle = trMsgBg.Find("title/txt_title").GetComponent<Text>();
        mJumpAppStoreConfirmContent = trMsgBg.Find("scroll_content/Viewport/Content/txt_msg").GetComponent<Text>();
        mJumpAppStoreConfirmBtn = trBtnPanel.Find("btn_ok").GetComponent<Button>();
        mExitConfirmBtn = trBtnPanel.Find("btn_close").GetComponent<Button>();

        mJumpAppStoreConfirmBtn.transform.Find("lable").GetComponent<Text>().text = GetUIWord(44);
        mExitConfirmBtn.transform.Find("lable").GetComponent<Text>().text = GetUIWord(45);
        // The app-store box offers two ways out: open the store and quit, or quit at once. Neither
        // returns to the update flow.
        mJumpAppStoreConfirmBtn.onClick.AddListener(JumpToAppStoreAndExit);
        mExitConfirmBtn.onClick.AddListener(() => { Application.Quit(); });

        // init resupdate mgr
        GSEG.ResUpdateMgr.SetCallback(
            (WELLANO.ResUpdatorEvent evt, int param0, int param1, object param2) => OnResUpdatorEvent(evt, param0, param1, param2)
            );

		// load ui background image from bundle
		string bundlePath = GSEFileUtil.CombinePath(GSEFileUtil.GetPatchPath(), "CommonAssets/ui_updator");
		// Hashes the cached updater bundle so it can be matched against the remote patch list.
		string assetMD5 = GSEFileUtil.GetFileMD5(bundlePath);
		bool ignoreLoadBgImg = false;
		// Parses the remote patch list saved on disk by an earlier run. The loop sets the flag
		// when the entry "CommonAssets/ui_updator" has the same MD5 as the local file.
		WELLANO.FileMD5PatchList tmpPatchList = new WELLANO.FileMD5PatchList();
		tmpPatchList.parseFile(GSEFileUtil.CombinePath(GSEFileUtil.GetWritablePath(), WELLANO.ResUpdateMgr.DEFAULT_REMOTE_PATCHLIST), string.Empty);
		System.Collections.Generic.List<WELLANO.FileMD5PatchList.Item> files = tmpPatchList.getFiles();
		for (int i = 0; i < files.Count; i++)
		{
			WELLANO.FileMD5PatchList.Item it = files[i];
			if (it.localpath == "CommonAssets/ui_updator" && it.md5 == assetMD5)
			{
				ignoreLoadBgImg = true;
			}
		}

		// Despite the flag's name, true here means the bundle matched the list and the custom
		// background is loaded. A missing, changed or unlisted bundle keeps the prefab's own
		// image.
		if (ignoreLoadBgImg)
		{
			// Kept in updatorBundle so OnDestroy can unload it, along with the sprite taken from
			// it.
			updatorBundle = AssetBundle.LoadFromFile(bundlePath);
			if (updatorBundle)
			{
				string imgBgPath = "ui_updator_bg";
				Sprite imgBg = null;
				if (updatorBundle.Contains(imgBgPath))
				{
					imgBg = updatorBundle.LoadAsset<Sprite>(imgBgPath);
				}

				if (imgBg != null)
				{
					Image imgBgCom = trMainPanel.Find("img_bg").GetComponent<Image>();
					imgBgCom.sprite = imgBg;
				}

			}
		}

        // Music starts only when the global audio object is present in the scene. OnDestroy makes
        // the same check before stopping it.
        GameObject objAkGlo = GameObject.Find("/WwiseGlobal");
        if(objAkGlo)
        {
            AkInitializer ak = objAkGlo.GetComponent<AkInitializer>();
            AudioManager.PlayFisrtMusic();
        }


        // 19.5:9屏幕适配
        float sRatio = (float)Screen.width / Screen.height;
        // The window 2.16–2.17 catches 2340×1080 (2.1667) but not 2400×1080 (2.222). Five elements
        // (debug text, download text, status text, progress bar and true-word text) are lifted 44
        // units.
        if (sRatio > 2.16f && sRatio < 2.17f)
        {
            Vector3 offset = new Vector3(0, 44, 0);
            Vector3 vTmp = new Vector3();

            vTmp = trDebugMsg.GetComponent<RectTransform>().anchoredPosition3D;
            trDebugMsg.GetComponent<RectTransform>().anchoredPosition3D = vTmp + offset;

            vTmp = trDownloadMsg.GetComponent<RectTransform>().anchoredPosition3D;
            trDownloadMsg.GetComponent<RectTransform>().anchoredPosition3D = vTmp + offset;

            vTmp = trUpdatorMsg.GetComponent<RectTransform>().anchoredPosition3D;
            trUpdatorMsg.GetComponent<RectTransform>().anchoredPosition3D = vTmp + offset;

            vTmp = trProcess.GetComponent<RectTransform>().anchoredPosition3D;
            trProcess.GetComponent<RectTransform>().anchoredPosition3D = vTmp + offset;
            
            vTmp = trTrueWord.GetComponent<RectTransform>().anchoredPosition3D;
            trTrueWord.GetComponent<RectTransform>().anchoredPosition3D = vTmp + offset;
        }
	}

    /// <summary>
    /// Counts the start delay down once per frame. On the frame it first goes below zero it starts
    /// the manager once, because later frames fail the &gt;= 0 check.
    /// </summary>
    void Update()
    {
        if (resUpdateMgrInitDelay >= 0f)
        {
            resUpdateMgrInitDelay -= Time.deltaTime;
            if(resUpdateMgrInitDelay < 0f)
            {
                if(Debug.isDebugBuild)
                {
                    // In debug builds a saved test-patch file replaces the normal start: a
                    // non-empty first line is used as the user name, and the second line counts as
                    // lua-only when it contains "True", as bool.ToString writes it.
                    if (GSEFileUtil.IsFileExist(debugInfoFile))
                    {
                        System.IO.FileStream fs = System.IO.File.OpenRead(debugInfoFile);
                        if(null != fs)
                        {
                            System.IO.StreamReader rd = new System.IO.StreamReader(fs);
                            string userName = rd.ReadLine();
                            string strIsLuaOnly = rd.ReadLine();
                            if (userName != null && userName.Length > 0)
                            {
                                GSEG.ResUpdateMgr.SetTestUPdatePatchInfo(userName, strIsLuaOnly.Contains("True"));
                                GSEG.ResUpdateMgr.StartInit();
                                // Returning here skips the plain StartInit below, so the manager
                                // is started once, with the test settings.
                                return;
                            }
                            rd.Close();
                            fs.Close();
                        }
                    }

                }


                // Normal start, reached in release builds, when no debug file exists, or when the
                // saved name is empty.
                GSEG.ResUpdateMgr.StartInit();
            }
        }
    }

	/// <summary>
	/// Assigned in Start only when the cached bundle matched the remote MD5; it stays null
	/// otherwise.
	/// </summary>
	AssetBundle updatorBundle = null;
	void OnDestroy()
	{

        // Clearing the callback first means later manager events no longer reach this component's
        // destroyed text objects.
        GSEG.ResUpdateMgr.SetCallback(null);

        Resources.UnloadUnusedAssets();

		if (updatorBundle != null)
		{
			// Unload(true) also unloads assets loaded from the bundle, including the background
			// sprite.
			updatorBundle.Unload(true);
			updatorBundle = null;
		}

        GameObject objAkGlo = GameObject.Find("/WwiseGlobal");
        if (objAkGlo)
        {          
            AudioManager.StopFirstMusic(U1SceneObjs.UICamera);
        }
    }

    /// <summary>
    /// Maps a fraction to a bar width after clamping it to the range 0 to 1. With min 50 and max
    /// 1600, 0.5 gives (1600 − 50) × 0.5 + 50 = 825, and values below 0 give 50.
    /// </summary>
    void UpdateProcess(float percent)
    {
        if(percent < 0f)
        {
            percent = 0f;
        }

        if (percent > 1.0f)
        {
            percent = 1.0f;
        }

        float tmpLen = (processMaxLen - processMinLen) * percent +  processMinLen;

        mProcessTran.sizeDelta = new Vector2(tmpLen, mProcessTran.sizeDelta.y);

    }

    /// <summary>
    /// Shows the repair confirm box. OK deletes the version manifest, gse_conf, the saved remote
    /// patch list and the debug file, then clears all PlayerPrefs. Next it recreates the tmp
    /// directory empty and creates an empty file at FIX_CLIENT_TXT.
    /// </summary>
    void ShowBoxWithRepair(string title, string msg)
    {
        mClearPatchBox.Show(title, msg, () =>
        {
            mOkCancelBox.gameObject.SetActive(false);

            // clean res.man
            string manFile = GSEFileUtil.CombinePath(GSEFileUtil.GetPatchPath(), WELLANO.ResUpdateMgr.VerManifestFileName);
            string gseConfFile = GSEFileUtil.CombinePath(GSEFileUtil.GetPatchPath(), "gse_conf");
            string patchListRFile = GSEFileUtil.CombinePath(GSEFileUtil.GetWritablePath(), WELLANO.ResUpdateMgr.DEFAULT_REMOTE_PATCHLIST);
            string forceClientFile = GSEFileUtil.CombinePath(GSEFileUtil.GetWritablePath(), WELLANO.ResUpdateMgr.FIX_CLIENT_TXT);


            if (System.IO.File.Exists(manFile))
            {
                System.IO.File.Delete(manFile);
            }

            if (System.IO.File.Exists(gseConfFile))
            {
                System.IO.File.Delete(gseConfFile);
            }

            if (System.IO.File.Exists(patchListRFile))
            {
                System.IO.File.Delete(patchListRFile);
            }

            if (System.IO.File.Exists(debugInfoFile))
            {
                System.IO.File.Delete(debugInfoFile);
            }

            PlayerPrefs.DeleteAll();

            // The tmp-directory and marker-file steps are wrapped so an IO failure is only logged.
            // The finally block quits the app either way, so the next launch starts from the wiped
            // state.
            try
            {
                string tmpPath = GSEFileUtil.GetTmpPath();
                if (System.IO.Directory.Exists(tmpPath))
                {
                    System.IO.Directory.Delete(tmpPath, true);
                }

                if (!System.IO.Directory.Exists(tmpPath))
                {
                    System.IO.Directory.CreateDirectory(tmpPath);
                }

                System.IO.FileStream fs = System.IO.File.OpenWrite(forceClientFile);
                if (null != fs)
                {
                    fs.Close();
                }
            }
            catch
            {
                GSELogBase.LogErr("fail to create or remove tmp dir");
            }

            finally
            {
                Application.Quit();
            }

        });
    }
    /// <summary>
    /// Single-button box used both for errors and for accept prompts. The cancel button is hidden
    /// and OK moves 254 units left of its saved position, presumably to centre it.
    /// </summary>
    void ShowBoxWithRetry(string title, string msg)
    {
        mOkCancelBox.gameObject.SetActive(true);
        mOkCancelBoxTitle.text = title;
        mOkCancelBoxMsg.text = msg;

        mCancelBtn.gameObject.SetActive(false);
        mOkBtn.gameObject.SetActive(true);
        mOkBtnTran.anchoredPosition = new Vector2(mOkBtnOrigPos.x - 254, mOkBtnOrigPos.y);

        // Listeners from an earlier box are dropped first, so one click triggers only RetryOP and
        // hides the box.
        mOkBtn.onClick.RemoveAllListeners();
        mOkBtn.onClick.AddListener(() =>
        {
            GSEG.ResUpdateMgr.RetryOP();
            mOkCancelBox.gameObject.SetActive(false);
        });

    }

    /// <summary>
    /// Opens the store URL from the loaded configuration, then quits. The URL is requested before
    /// the app exits.
    /// </summary>
    void JumpToAppStoreAndExit()
    {
        Application.OpenURL(GSEG.GameInitConfig.gseConf.appstoreurl);
        Application.Quit();
    }

    /// <summary>
    /// Restores the OK button to its saved position. OK sets networkConfirm on the manager's
    /// context so the update can go on. Cancel quits the app, along with the hide listener that
    /// Start attached to it.
    /// </summary>
    void ShowBoxWithNetworkConfirm(string title, string msg)
    {
        mOkCancelBox.gameObject.SetActive(true);
        mOkCancelBoxTitle.text = title;
        mOkCancelBoxMsg.text = msg;

        mCancelBtn.gameObject.SetActive(true);
        mOkBtnTran.anchoredPosition = mOkBtnOrigPos;

        mOkBtn.onClick.RemoveAllListeners();
        mOkBtn.onClick.AddListener(() =>
        {

            GSEG.ResUpdateMgr.GetContext().networkConfirm = true;
            mOkCancelBox.gameObject.SetActive(false);
        });

        mCancelBtn.onClick.AddListener(() =>
        {

            mOkCancelBox.gameObject.SetActive(false);
            Application.Quit();
        });
    }

    /// <summary>
    /// Resets the network box, then stops early with a notice when the device reports no
    /// connection. Otherwise it pings each SDK address and starts the CDN and server lookups as
    /// coroutines on the shared CoroutineUtil object. Every result is appended to the box as
    /// "address time".
    /// </summary>
    void StartTestNetwork()
    {
        mNetworkBoxTitle.text = GetUIWord(41);
        mNetworkBoxMsg.text = GetUIWord(42) + "\n\n";
        mNetworkBox.gameObject.SetActive(true);
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            mNetworkBoxMsg.text += "Can't connect to Internet\n";
            return;
        }

        UnityEngine.Events.UnityAction<string, int> printInfo = delegate(string address, int time)
        {
            // The Unity null check keeps late ping results from writing into text that was
            // destroyed with the screen.
            if (null != mNetworkBoxMsg)
            {
                mNetworkBoxMsg.text += address + " " + time + "\n";
            }
        };

        for(int i = 0; i < GSEG.GameInitConfig.gseConf.sdkaddrs.Length; i++)
        {
            U1MonoSingleton<PingUtil>.Instance.AddTask(GSEG.GameInitConfig.gseConf.sdkaddrs[i], printInfo);
        }

        U1MonoSingleton<CoroutineUtil>.Instance.StartCoroutine(TestCDNNetwork(printInfo));
        U1MonoSingleton<CoroutineUtil>.Instance.StartCoroutine(TestSvrNetwork(printInfo));



    }

    /// <summary>
    /// Requests the patch-list endpoint with the configured tag and polls the downloader once per
    /// frame until it is done. A download error is appended to the box. Otherwise the response is
    /// parsed as JSON; a status of "0" passes the "info" node to PatchlistPrefixStandard, and each
    /// CDN address it returns is pinged.
    /// </summary>
    System.Collections.IEnumerator TestCDNNetwork(UnityEngine.Events.UnityAction<string, int> printInfo)
    {
        string patchRequestPath = GSEG.GameInitConfig.PatchListRequestPath + "&tag=" + GSEG.GameInitConfig.PatchListRequestTag + "&";
        GSELog.LogImpt("TestCDNNetwork begin patchRequestPath: " + patchRequestPath);
        GSEFileDownloader cdnFD = new GSEFileDownloader();
        cdnFD.StartGetString(patchRequestPath);
        while (!cdnFD.IsDone())
        { yield return null; }

        if (cdnFD.HasError())
        { mNetworkBoxMsg.text += "Test cdn Network wiht error: " + cdnFD.errorMsg + "\n"; }
        else
        {

            string ret = String.Empty;
            string arr = cdnFD.GetStringResponse();
            // Copies characters only up to the first NUL, so any bytes padded after it are kept
            // out of the JSON parser.
            for (int i = 0; i < arr.Length; i++)
            {
                if (arr[i] == 0)
                    break;

                ret += arr[i];
            }

            if (ret.Length > 0)
            {
                try
                {
                    LitJson.JsonData jd = LitJson.JsonMapper.ToObject(ret);
                    if (jd["status"].ToString() != "0")
                    {
                        mNetworkBoxMsg.text +=  "Get cdn url failed with code: " + jd["status"].ToString() + "\n";
                    }
                    else
                    {
                        // parase list file
                        WELLANO.PatchlistPrefixStandard preStd = new WELLANO.PatchlistPrefixStandard();
                        preStd.cdnPrifix = jd["info"];
                        System.Collections.Generic.List<string> cdns = preStd.GetAllCDNs();
                        for (int i = 0; i < cdns.Count; i++)
                        {
                            U1MonoSingleton<PingUtil>.Instance.AddTask(cdns[i], printInfo);
                        }
                    }
                }
                catch (LitJson.JsonException e)
                {
                    GSELog.LogImpt(ret.ToString());
                    GSELog.LogImpt(e.StackTrace.ToString());
                    // After the raw text and stack trace are logged, the JSON error is rethrown,
                    // which ends this coroutine. The server test below reports the same error in
                    // the box instead.
                    throw;
                }
            }

        }
    }

    /// <summary>
    /// Same flow as the CDN test, but it queries the directory service for this auth environment
    /// and pings each entry of the "names" array. Any other status, or a JSON error, is reported in
    /// the box.
    /// </summary>
    System.Collections.IEnumerator TestSvrNetwork(UnityEngine.Events.UnityAction<string, int> printInfo)
    {
        string svrRequestPath = GSEG.GameInitConfig.gseConf.sdkaddr + "/dir/cnamelist?env=" + GSEG.GameInitConfig.AuthEnv;
        GSELog.LogImpt("TestSvrNetwork begin svrRequestPath: " + svrRequestPath);
        GSEFileDownloader svrFD = new GSEFileDownloader();
        svrFD.StartGetString(svrRequestPath);
        while (!svrFD.IsDone())
        { yield return null; }

        if (svrFD.HasError())
        { mNetworkBoxMsg.text += "Test svr Network wiht error: " + svrFD.errorMsg + "\n"; }
        else
        {

            string ret = String.Empty;
            string arr = svrFD.GetStringResponse();
            for (int i = 0; i < arr.Length; i++)
            {
                if (arr[i] == 0)
                    break;

                ret += arr[i];
            }

            if (ret.Length > 0)
            {
                try
                {
                    LitJson.JsonData jd = LitJson.JsonMapper.ToObject(ret);
                    if (jd["status"].ToString() != "0")
                    {
                        mNetworkBoxMsg.text += "Get svr url failed with code: " + jd["status"].ToString() + "\n";
                    }
                    else
                    {
                        LitJson.JsonData jdnames = jd["names"];


                        for (int i = 0; i < jdnames.Count; i++)
                        {
                            U1MonoSingleton<PingUtil>.Instance.AddTask(jdnames[i].ToString(), printInfo);
                        }


                    }
                    
                }
                catch (LitJson.JsonException e)
                {
                    GSELog.LogImpt(ret.ToString());
                    GSELog.LogImpt(e.StackTrace.ToString());

                    mNetworkBoxMsg.text += "Get svr url failed json parse error\n";
                }
            }
        }
    }

    /// <summary>
    /// Builds the accept prompt and shows it with ShowBoxWithRetry, so accepting calls RetryOP. A
    /// download prompt formats the total size with integer division. For example, 5,500,000 bytes
    /// shows "5MB", 2048 shows "2KB", and exactly 1,048,576 is not above the MB limit and shows
    /// "1024KB".
    /// </summary>
    void OnWaitAccept(WELLANO.ResUpdatorEvent evt)
    {
        string updateMsg = string.Empty;
        switch(evt)
        {
            case WELLANO.ResUpdatorEvent.RUE_DOWNLOAD_BEGIN:               //开始下载前 提示更新资源
                // get total download size
                {
                    long downSize = GSEG.ResUpdateMgr.GetTotalDownloadSize();
                    string downSizeStr = string.Empty;

                    if (downSize > 1024*1024)
                    {
                        downSize = downSize / (1024 * 1024);
                        downSizeStr = downSize.ToString() + "MB";
                    }
                    else if(downSize > 1024)
                    {
                        downSize = downSize / (1024);
                        downSizeStr = downSize.ToString() + "KB";
                    }
                    else
                    {
                        downSizeStr = downSize.ToString() + "B";
                    }

                    // Word 23 must hold a {0} placeholder for the size string.
                    updateMsg = string.Format(GetUIWord(23) , downSizeStr);

                }
                break;

            case WELLANO.ResUpdatorEvent.RUE_NEED_APP_DOWNLOAD:
                updateMsg = GetUIWord(13);
                break;

            default:
                updateMsg = "unknown event " + evt;
                break;

        }

        ShowBoxWithRetry(GetUIWord(2), updateMsg);
    }

    /// <summary>
    /// Maps a raw error code to an enum value. Codes outside 21000 to 21014 become RUERR_UNKNOWN,
    /// which keeps the word-id arithmetic in GetErrorWord inside the expected range. A non-empty
    /// HTTP message is appended directly after the error text.
    /// </summary>
    void OnWaitRetry(int errorCode, string httpErrMsg)
    {
        WELLANO.ResUpdatorError err = (WELLANO.ResUpdatorError)errorCode;
        if(errorCode < 21000 || errorCode >= 21015)
        {
            err = WELLANO.ResUpdatorError.RUERR_UNKNOWN;
        }


        if (httpErrMsg.Length > 0)
        {
            ShowBoxWithRetry(GetUIWord(0), GetErrorWord(err) + httpErrMsg);
        }
        else
        {
            ShowBoxWithRetry(GetUIWord(0), GetErrorWord(err));
        }
        // Shows the repair and network-test buttons after any error, even in release builds where
        // Start leaves them hidden.
        mPanelTopButtons.gameObject.SetActive(true);
    }


    void OnNetworkConfirm()
    {
        ShowBoxWithNetworkConfirm(GetUIWord(26), GetUIWord(27));
    }

    /// <summary>
    /// Receives all manager events. What param0, param1 and param2 mean depends on the event: a
    /// percentage, byte counts, file counts, an error code, a downloader or a JSON node.
    /// </summary>
    void OnResUpdatorEvent(WELLANO.ResUpdatorEvent evt, int param0, int param1, object param2)
    {
        switch (evt)
        {
            case WELLANO.ResUpdatorEvent.RUE_CHECK_UPDATE_BEGIN:

                mUpdateMsg.text = GetUIWord(2);
                RefreshTxtVer();
                break;
            case WELLANO.ResUpdatorEvent.RUE_CHECK_UPDATE_SUCCESS:
               
                mUpdateMsg.text = GetUIWord(3);
                // Cached here because download progress reports only the bytes done. A progress
                // event before this one would divide by a zero total.
                totalFileCount = GSEG.ResUpdateMgr.GetContext().resultlist.getFiles().Count;
                totalFileSize = GSEG.ResUpdateMgr.GetContext().resultlist.getFileSizeTotal();
                RefreshTxtVer();
                break;
            case WELLANO.ResUpdatorEvent.RUE_CHECK_UPDATE_PROGRESS:

                mUpdateMsg.text = GetUIWord(2) + "(" + param0 + "%)";
                break;
            case WELLANO.ResUpdatorEvent.RUE_CHECK_UPDATE_FAIL:

                mUpdateMsg.text = GetUIWord(4);
                break;
            case WELLANO.ResUpdatorEvent.RUE_DOWNLOAD_BEGIN:

                mUpdateMsg.text = GetUIWord(1);
                break;
            case WELLANO.ResUpdatorEvent.RUE_SHOW_JUMP_TO_APPSTORE_CONFIRM:
                {

                    // The payload is expected to be JsonData with "title" and "main_body". If it
                    // is missing or of another type, the catch shows words 26 and 40 instead.
                    LitJson.JsonData jd = (param2 as LitJson.JsonData);
                    mPanelJumpToAppStoreConfirm.gameObject.SetActive(true);
                    try
                    {
                        mJumpAppStoreConfirmTitle.text = jd["title"].ToString();
                        mJumpAppStoreConfirmContent.text = jd["main_body"].ToString();

                    }
                    catch (System.Exception)
                    {
                        mJumpAppStoreConfirmTitle.text = GetUIWord(26);
                        mJumpAppStoreConfirmContent.text = GetUIWord(40);
                    }
                }
                    
                break;
            case WELLANO.ResUpdatorEvent.RUE_DOWNLOAD_PROGRESS:
                
                // param0 is the bytes downloaded so far. While it is below the total, the status
                // shows word 1; once it reaches the total, the branch below takes over.
                if (param0 < totalFileSize)
                {
                    mUpdateMsg.text = GetUIWord(1);
                }

                if(Debug.isDebugBuild)
                {
                    GSEFileDownloader fd = (GSEFileDownloader)param2;
                    mDebugMsg.text = fd.mUrl;
                }
                if ((System.DateTime.UtcNow - lastUpdateDownloadInfoTime).TotalMilliseconds > 800.0)
                {
					// Halfway smoothing: a previous 200 and a new sample of 400 give 300.
					// Refreshing only every 800 ms keeps the speed text steady.
					mDownloadSpeed = Mathf.Lerp(mDownloadSpeed, GSEFileDownloader.s_DownloadSpeed, 0.5f);
					lastUpdateDownloadInfoTime = DateTime.UtcNow;
                    if (param0 < totalFileSize)
                    {
                        // Uses decimal megabytes (division by 1,000,000). For example, 2,500,000
                        // of 10,000,000 bytes shows "2.50M/10.00M".
                        mDownloadMsg.text = string.Format("{0:F}M/{1:F}M   {2:F}K/s", param0 / 1000000f, totalFileSize / 1000000f, mDownloadSpeed);
                    }
                    else
                    {
                        mDownloadMsg.text = String.Empty;
                        // With all bytes received, the download line is cleared and the status
                        // shows word 20 with param1 as the percentage.
                        mUpdateMsg.text = GetUIWord(20) + "  " + param1 + "%";
                    }
                }
                

                // Scales this run into the part of the bar left after earlier failures. With
                // lastErrProgress 0.4 and half the total reported, the bar goes to 0.5 × 0.6 + 0.4
                // = 0.7.
                UpdateProcess((((float)param0 / totalFileSize) * (1 - this.lastErrProgress)) + lastErrProgress);

                break;
            case WELLANO.ResUpdatorEvent.RUE_DOWNLOAD_SUCCESS:
               
                mDownloadMsg.text = String.Empty;
                mUpdateMsg.text = GetUIWord(6);

                
                break;
            case WELLANO.ResUpdatorEvent.RUE_DOWNLOAD_FAIL:

                mUpdateMsg.text = GetUIWord(5);
                mDownloadMsg.text = String.Empty;

                if(param0 < totalFileSize && totalFileSize > 0)
                {
                    // Adds the failed run's share of the total to the offset used for later
                    // progress. No share is added when the failure came with every byte reported,
                    // or before the total is known.
                    this.lastErrProgress = ((float)param0 / totalFileSize) + this.lastErrProgress;
                }

                break;

            case WELLANO.ResUpdatorEvent.RUE_UNZIP_BEGIN:

                
                break;
            case WELLANO.ResUpdatorEvent.RUE_UNZIP_SUCCESS:
                break;
                
            case WELLANO.ResUpdatorEvent.RUE_UNZIP_FAIL:
               
                break;

            case WELLANO.ResUpdatorEvent.RUE_VALIDATE_ALL_BEGIN:
            
                RefreshTxtVer();
                mUpdateMsg.text = GetUIWord(7);
                break;
            case WELLANO.ResUpdatorEvent.RUE_VALIDATE_ALL_PROGRESS:
               
                mUpdateMsg.text = GetUIWord(8) + "(" + param0 + "%)";
                break;
            case WELLANO.ResUpdatorEvent.RUE_VALIDATE_ALL_END:
                
                RefreshTxtVer();
                mUpdateMsg.text = GetUIWord(9);
                break;

            case WELLANO.ResUpdatorEvent.RUE_WAIT_RETRY:
               
                {
                    int errorCode = param0;
                    string httpErrMsg = (string)param2;
                    OnWaitRetry(errorCode, httpErrMsg);
                }
                
                break;
            case WELLANO.ResUpdatorEvent.RUE_WAIT_ACCEPT:

                {
                    int accpetEvent = param0;
                    OnWaitAccept((WELLANO.ResUpdatorEvent)accpetEvent);
                }
                break;

            case WELLANO.ResUpdatorEvent.RUE_NEED_APP_DOWNLOAD:
                OnWaitAccept(WELLANO.ResUpdatorEvent.RUE_NEED_APP_DOWNLOAD);
                break;
            case WELLANO.ResUpdatorEvent.RUE_NEED_RESTART:

                RefreshTxtVer();
                mUpdateMsg.text = GetUIWord(14);
                break;

            case WELLANO.ResUpdatorEvent.RUE_EXTRACT_BEGIN:

                break;
            case WELLANO.ResUpdatorEvent.RUE_EXTRACT_PROGRESS:


                {
                    // param0 and param1 are the items extracted so far and the total. The bar
                    // follows their ratio directly, with no failure offset.
                    mUpdateMsg.text = GetUIWord(20) + " (" + param0.ToString() + "/" + param1.ToString() + ")";
                    this.UpdateProcess((float)param0/ param1);
                }

                break;
            case WELLANO.ResUpdatorEvent.RUE_EXTRACT_SUCCESS:
                RefreshTxtVer();
                break;

            case WELLANO.ResUpdatorEvent.RUE_UPDATE_SUCCESS:
                // Deactivating the object before Destroy hides the screen in this frame; the
                // object is removed at the end of the frame, and that runs OnDestroy.
                this.gameObject.SetActive(false);
                UnityEngine.Object.Destroy(this.gameObject);
                break;
            case WELLANO.ResUpdatorEvent.RUE_WAIT_NETWORK_CONFIRM:
                OnNetworkConfirm();
                break;
            case WELLANO.ResUpdatorEvent.RUE_SHADER_WARMUP:
                {
                    RefreshTxtVer();
                    mUpdateMsg.text = GetUIWord(43);
                }
                break;

        }

    }
}
