/*
 * Keeps a UI element over a 3D target. Each frame, and on enable, it projects the target's
 * position plus offset through the main camera to screen space, then back into the UI camera's
 * world space. A shared static flag lets cutscene code collapse every such element to zero scale.
 */
using WELRODEX;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// UI世界坐标转换至3D世界
/// </summary>
public class UICameratransfer : MonoBehaviour {
    Camera mainCamera;
    Camera uiCamera;
    public Transform targetTransform;  //UI 跟踪目标
    public Vector3 offset;  //偏移量
    /// <summary>
    /// 播放timeline时，UI是否隐藏
    /// </summary>
    public static bool isPlayTimeline = false;
    void Start() {
        mainCamera = Camera.main;
        // Start throws if the named UI camera object is not in the scene.
        uiCamera = GameObject.Find("u1_uiroot/uiCamera").GetComponent<Camera>();
        // With no target assigned, the element follows its parent.
        if (targetTransform == null) {
            targetTransform = this.transform.parent;
        }
    }
    void UpdatePosition() {
        if (targetTransform == null) {
            return;
        }
        if (mainCamera == null || uiCamera == null) {
            return;
        }
        Vector3 screenPos = mainCamera.WorldToScreenPoint(targetTransform.position + offset);  //获得到屏幕坐标
        transform.position = uiCamera.ScreenToWorldPoint(screenPos); // UICamara 为UI界面坐标
        if (!isPlayTimeline)
        {
            this.transform.localScale = Vector3.one;
        }
        else
        {
            this.transform.localScale = Vector3.zero;
        }
    }
    void OnEnable()
    {
        UpdatePosition();
    }
    void Update() {
        UpdatePosition();
    }
}
