/*
 * Registers this object's transform as the root for combineIndex during Awake, creating the
 * manager first.
 */
using UnityEngine;

//需求：UI合批


public class SeperateCanvasRoot : MonoBehaviour
{
    public int combineIndex;
    Transform combineRoot;
    void Awake()
    {
        SeperateCanvasTextMgr.Init();
        SeperateCanvasTextMgr.Instance.CreateTextRootByID(combineIndex, transform);
    }
}
