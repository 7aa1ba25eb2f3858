/*
 * Applies one local scale to each assigned child transform, skipping null entries.
 */
using UnityEngine;

public class BGCUSetNodeScale : GSEMonoBehaviour
{
    public Transform[] childs;


    public void UpdateNodeScale(Vector3 scale)
    {
        for (int i = 0; i < childs.Length; i++)
        {
            if (childs[i] == null)
                continue;
            childs[i].localScale = scale;
        }
    }
}
