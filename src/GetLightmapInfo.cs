/*
 * Logs the name, lightmap index and lightmap scale-offset of each MeshRenderer on this object and
 * its children.
 */
using UnityEngine;

public class GetLightmapInfo : MonoBehaviour 
{
    public void PrintLightmapInfo()
    {
        MeshRenderer[] lightmap = GetComponentsInChildren<MeshRenderer>();
        foreach (MeshRenderer lm in lightmap)
        {
            GSELog.LogInfo(" " + lm.name + ":" + lm.lightmapIndex + "," + lm.lightmapScaleOffset.ToString()); 
        }
    }
  
}
