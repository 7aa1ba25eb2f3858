/*
 * Finds a LineEffectController among its children on first access and caches it, and exposes debug
 * start and end positions. Update does nothing beyond that lookup.
 */
using UnityEngine;

public class LineEffectTester : MonoBehaviour
{
    LineEffectController lineController;

    public Vector3 debugStartPos = new Vector3(0, 0, 0);
    public Vector3 debugEndPos = new Vector3(0, 0, 5);


    #region 需要编辑器状态可绘制的东西
    public LineEffectController LineController
    {
        get
        {
            if (lineController == null)
            {
                lineController = GetComponentInChildren<LineEffectController>();
            }
            return lineController;
        }
    }
    #endregion

    // Use this for initialization
    public void Start()
    {              
    }

    // Update is called once per frame
    public void Update()
    {
        if (LineController == null)
        {
            return;
        }

       
    }


}
