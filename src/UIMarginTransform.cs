/*
 * Holds the per-child margin that UIMarginLayout reads when stacking siblings.
 */
using UnityEngine;

public class UIMarginTransform : GSEMonoBehaviour {

    [SerializeField]
    public RectOffset margin;

    void Start()
    {

    }
}
