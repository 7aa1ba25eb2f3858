/*
 * Sets the step between stored prop animation samples, in source frames.
 */
using UnityEngine;

public class GPUSkinning_Config
{
    public static int GS_PropFrameZip = 10;
    /// <summary>
    /// Both fields must hold the same number: UpdateProp takes the sample index from the int and
    /// the blend fraction from the float.
    /// </summary>
    public static float GS_PropFrameZip_f = 10f;

}
