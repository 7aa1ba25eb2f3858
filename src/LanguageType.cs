/*
 * Language ids as StringMapUtil.CurLanguageType holds them: the values of UnityEngine.SystemLanguage.
 */
public enum LanguageType
{
    Japanese = (int)UnityEngine.SystemLanguage.Japanese,
    Traditional = (int)UnityEngine.SystemLanguage.ChineseTraditional,
}
