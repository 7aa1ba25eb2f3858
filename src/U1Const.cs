/*
 * Holds the key under which the graphics quality setting is stored.
 */
using UnityEngine;

public class U1Const
{
    public const string PlayerPrefGraphicsQuality = "Game_GraphicsQuality";
}
