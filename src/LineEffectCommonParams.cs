/*
 * Default node names for anchoring the two ends of a line effect.
 */
using UnityEngine;

public class LineEffectCommonParams
{
    public static string AttackerNodeName = "weapon_01";
    public static string TargetNodeName = "Bip01 Spine1";
}
