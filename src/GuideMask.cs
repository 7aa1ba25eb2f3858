using DG.Tweening;
using DG.Tweening.Core;
#if UNITY_5_5_OR_NEWER
using UnityEngine.Profiling;
#endif
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class GuideMask : MonoBehaviour, ICanvasRaycastFilter
{
    public RectTransform target;
    public Vector4 center = new Vector4();
    public Vector2 finalRectSize = Vector2.zero;
    public Vector2 curRectSize = Vector2.zero;
    public Vector2 maskSizeAdd = Vector2.zero;
    private Vector3[] corners = new Vector3[4];
    public Vector3 targetScaleLast = new Vector3();
    public Vector3 targetPositionLast = new Vector3();
    public bool blockRayCast;
    public bool TargetChange;

    private RectTransform targetLast;

    private Material material;
    private Canvas myCanvas;

    public bool IsRaycastLocationValid(Vector2 screenPoint, Camera eventCamera)
    {
        if (!blockRayCast)
        {
            return false;
        }

        if (myCanvas == null)
        {
            return true;
        }

        Vector2 pointInTarget = Vector2.zero;
        RectTransformUtility.ScreenPointToLocalPointInRectangle(myCanvas.transform as RectTransform, screenPoint, eventCamera, out pointInTarget);

        bool ret = Mathf.Abs(pointInTarget.x - center.x) > finalRectSize.x / 2 || Mathf.Abs(pointInTarget.y - center.y) > finalRectSize.y / 2;
        return ret;
    }

    private void ResetRectInfo(bool rePlayAnime = false)
    {
        TargetChange = true;
        targetScaleLast = target.lossyScale;
        targetPositionLast = target.position;
        var uiCamera = U1SceneObjs.UICamera.GetComponent<Camera>();
        myCanvas = GetComponentInParent<Canvas>();
        var canvasScaler = GetComponentInParent<CanvasScaler>();
        target.GetWorldCorners(corners);
        foreach (var item in corners)
        {
            Vector2 bottomleft = Vector2.zero;
            Vector2 topleft = Vector2.zero;
            Vector2 bottomright = Vector2.zero;
            RectTransformUtility.ScreenPointToLocalPointInRectangle(myCanvas.transform as RectTransform, (Vector2)uiCamera.WorldToScreenPoint(corners[0]), uiCamera, out bottomleft);
            RectTransformUtility.ScreenPointToLocalPointInRectangle(myCanvas.transform as RectTransform, (Vector2)uiCamera.WorldToScreenPoint(corners[1]), uiCamera, out topleft);
            RectTransformUtility.ScreenPointToLocalPointInRectangle(myCanvas.transform as RectTransform, (Vector2)uiCamera.WorldToScreenPoint(corners[3]), uiCamera, out bottomright);
            finalRectSize.x = Mathf.Abs(bottomright.x - bottomleft.x) + maskSizeAdd.x;
            finalRectSize.y = Mathf.Abs(topleft.y - bottomleft.y) + maskSizeAdd.y;
        }

        curRectSize.x = canvasScaler.referenceResolution.x;
        curRectSize.y = canvasScaler.referenceResolution.y;

        Vector3 centerWorld = myCanvas.transform.InverseTransformPoint(target.position);
        center = new Vector4(centerWorld.x - (target.pivot.x - 0.5f) * finalRectSize.x, centerWorld.y - (target.pivot.y - 0.5f) * finalRectSize.y);
        material = GetComponent<Image>().material;
        material.SetVector("_Center", center);
        material.SetFloat("_Width", finalRectSize.x);
        material.SetFloat("_Height", finalRectSize.y);
    }

    void OnEnable()
    {
        if (target == null)
        {
            GSELogBase.LogErr("GuideMask OnEnable target == null");
            return;
        }

        targetScaleLast = new Vector3();
        targetPositionLast = new Vector3();
        targetLast = null;
    }

    private void Update()
    {
        if (target == null || target.lossyScale.x < 0.0001f || target.lossyScale.y < 0.0001f)
        {
            return;
        }

        if (target != null && (((target.lossyScale - targetScaleLast).sqrMagnitude > 0.00001f) || ((target.position - targetPositionLast).sqrMagnitude > 0.00001f)))
        {
            ResetRectInfo(targetLast == null);
            targetLast = target;
            return;
        }

        TargetChange = false;
    }

    public GuideMask()
    {

    }
}
