/*
 * Holds the store's app ID as a compile-time constant.
 */
using UnityEngine;

[PCPlatformOnlyClass]
public class SteamExport
{
    #region 常量定义
    public const int SteamAppID = 558100;
    #endregion
}
