/// <summary>
/// Keeps the game's language state in static fields. The list of valid languages is built lazily
/// from the game database. The current language comes from a saved player preference, or from the
/// device language if none is saved, and choosing it also sets the sound engine's voice language.
/// Registered UI language controls are asked to refresh when SwitchLanguage runs or a font texture
/// is rebuilt, and OnGameRestart clears the cached state so the next access rebuilds it.
/// </summary>
public class StringMapUtil
{

    private static UnityEngine.Font font;
    /// <summary>
    /// One valid language: its language code, display name and sort order.
    /// </summary>
    public class VaildLanguageOne
    {
        public int code;
        public string name;
        public int order;
        public VaildLanguageOne(int _code, string _name,int _order)
        {
            code = _code;
            name = _name;
            order = _order;
        }

    }

    public static System.Collections.Generic.List<StringMapUtil.VaildLanguageOne> VaildLanguageList
    {
        get
        {
            // The list is rebuilt when it is null or empty, so an empty database result is queried
            // again on every access.
            if ((vaildLanguageList == null) || (vaildLanguageList.Count == 0))
            {
                vaildLanguageList = new System.Collections.Generic.List<StringMapUtil.VaildLanguageOne>();

                System.Collections.Generic.Dictionary<int, CSCVaildLanguageDesc> languageDesc = CSCGameDB.GetInstance().GetVaildLanguageDesc();
                vaildLanguageList.Clear();
                foreach(var item in languageDesc)
                {
                    vaildLanguageList.Add(new VaildLanguageOne(item.Value.id, item.Value.name,item.Value.order));
                }
                // Sorts by order, highest first: orders 1, 3, 2 become 3, 2, 1.
                vaildLanguageList.Sort((VaildLanguageOne a, VaildLanguageOne b) =>
                {
                    return b.order.CompareTo(a.order);
                });
            }
            return vaildLanguageList;
        }
    }

    private static System.Collections.Generic.List<StringMapUtil.VaildLanguageOne> vaildLanguageList = null;

    /// <summary>
    /// A value of -1 means not yet loaded, which makes the CurLanguageType getter read the saved
    /// preference.
    /// </summary>
    private static int curLanguageType = -1;

    private static System.Collections.Generic.List<UILanguageCtrl> languageCtrlList = new System.Collections.Generic.List<UILanguageCtrl>();

    public static string txt = "";

    public static int CurLanguageType
    {
        get
        {
            if (curLanguageType == -1)
            {
                UnityEngine.SystemLanguage language = UnityEngine.Application.systemLanguage;
                // ChineseSimplified is mapped to Chinese so the fallback matches the Chinese case
                // below.
                if(language == UnityEngine.SystemLanguage.ChineseSimplified)
                {
                    language = UnityEngine.SystemLanguage.Chinese;
                }
                // A saved "USER_LANGUAGE" value takes precedence over the device language.
                curLanguageType = UnityEngine.PlayerPrefs.GetInt("USER_LANGUAGE", (int)language);

                // The audio language is set only on this first load. Chinese and
                // ChineseTraditional select Chinese voice, and anything else selects English.
                switch (curLanguageType)
                {
                    case (int)UnityEngine.SystemLanguage.Chinese:
                    case (int)UnityEngine.SystemLanguage.ChineseTraditional:
                        AkSoundEngine.SetCurrentLanguage("Chinese(PRC)");
                        break;
                    default:
                        AkSoundEngine.SetCurrentLanguage("English(US)");
                        break;
                }
            }
            return curLanguageType;
        }
        // Stores and persists the choice but does not change the audio language; GetAudioString
        // gives the matching name.
        set
        {
            curLanguageType = value;
            UnityEngine.PlayerPrefs.SetInt("USER_LANGUAGE", value);
        }
    }

    /// <summary>
    /// On a font texture rebuild, every registered control is asked to refresh its text.
    /// </summary>
    private static void OnFontRebuild(UnityEngine.Font font)
    {
        GSELog.LogImpt("Font Texture Rebuilt!");
        SwitchLanguage();
    }

    public static UnityEngine.Font GetFont()
    {
        return font;
    }

    public static void AddUILanguageCtrl(UILanguageCtrl ctrl)
    {
        // Adding the same control twice keeps a single entry.
        if (!languageCtrlList.Contains(ctrl))
        {
            languageCtrlList.Add(ctrl);
        }
    }

    public static void SwitchLanguage()
    {
        for (int i = 0; i < languageCtrlList.Count; i++)
        {
            if (languageCtrlList[i] != null)
            {
                languageCtrlList[i].RefleshTextNextFrame();
            }
        }
    }

    public static string GetAudioString()
    {
        string audios = "English(US)";
        // Uses the same Chinese-or-English mapping as the CurLanguageType getter.
        switch (CurLanguageType)
        {
            case (int)UnityEngine.SystemLanguage.Chinese:
            case (int)UnityEngine.SystemLanguage.ChineseTraditional:
                audios = "Chinese(PRC)";
                break;
            default:
                audios = "English(US)";
                break;
        }
        return audios;
    }

    public static bool isLanguageVaild(int languageType)
    {
        // A linear scan that also triggers the lazy build of the list.
        foreach(var item in VaildLanguageList)
        {
            if(item.code == languageType)
            {
                return true;
            }
        }
        return false;
    }

    public static void OnGameRestart()
    {
        // After this reset, the next access rebuilds the language list and rereads the saved
        // preference.
        vaildLanguageList = null;
        curLanguageType = -1;
        languageCtrlList.Clear();
        UnityEngine.Font.textureRebuilt -= new System.Action<UnityEngine.Font>(OnFontRebuild);
    }
}
