/*
 * Moves every Text and TextBake under this object onto a separate shared canvas so they can be
 * batched, and leaves an empty agent object in each original spot. Start first makes sure the
 * manager exists. InitSeperateCanvas then wraps the registered root for combineIndex in that
 * index's canvas. RebuildSeperate detaches the texts and registers one agent map for each. From
 * then on the manager copies each agent's position, scale and active state onto its moved text,
 * using the timing fields below.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

using System;
using Object = UnityEngine.Object;

public class SeperateCanvasText : MonoBehaviour
{
    public int combineIndex = 0;
    public float pos_StartDelayTime = 0;
    public bool updatePos = true;
    public float pos_UpdateInterval = 0.07f;
    /// <summary>
    /// A value of -999 means position syncing never stops; any other value is counted down by the
    /// manager, and syncing ends once it drops below zero.
    /// </summary>
    public float pos_UpdateDuration = -999;
    [Space]
    public float active_UpdateInterval = 0.3f;
    [Space]
    public bool Oversort = false;
    public string sortLayerName;
    public int sortLayerOrder;
    bool bInit = false;
    List<MonoBehaviour> texts = new List<MonoBehaviour>();
    List<MonoBehaviour> tempTexts = new List<MonoBehaviour>();
    void Start()
    {
        SeperateCanvasTextMgr.Init();
        InitSeperateCanvas();
        RebuildSeperate();
    }

    //改txt或画横线的父结点，独立一个Canvas
    void InitSeperateCanvas()
    {
        // Requires combineIndex to have been created already, either by SeperateCanvasRoot.Awake
        // or by Init for index 0. The canvas is stretched to fill the root's parent and then
        // becomes the root's new parent.
        SeperateCanvasTextMgr.TransKeyValue value = SeperateCanvasTextMgr.Instance.GetTextRootByID(combineIndex);
        RectTransform canvas = value.canvas as RectTransform;
        Transform root = value.root;
        Canvas originCanvas = canvas.GetComponent<Canvas>();

        if (root != null)
        {
            Canvas rootCanvas = root.GetComponentInParent<Canvas>();
            if (rootCanvas != null)
            {
                GameObject.Destroy(canvas.GetComponent<CanvasScaler>());    //必须要删除

                originCanvas.overrideSorting = true;
                if (Oversort)
                {
                    originCanvas.sortingOrder = sortLayerOrder;         //用于做过场时，天空盒加雾气等
                }
                canvas.name = root.name;
                canvas.localPosition = Vector2.zero;
                canvas.offsetMin = Vector2.zero;
                canvas.offsetMax = Vector2.zero;
                canvas.localScale = Vector3.one;

                canvas.anchorMin = Vector2.zero;
                canvas.anchorMax = Vector2.one;
                canvas.pivot = new Vector2(0.5f, 0.5f);

                // The check keeps a second call from reparenting again once the root already sits
                // inside the canvas. worldPositionStays on the root keeps it where it was.
                if (root.parent != canvas)
                {
                    canvas.SetParent(root.parent, false);
                    root.SetParent(canvas, true);
                }

                originCanvas.worldCamera = rootCanvas.worldCamera;
            }
        }
    }

    public void RebuildSeperate()
    {
        SeperateCanvasTextMgr.Init();
        tempTexts.Clear();
        tempTexts.AddRange(gameObject.GetComponentsInChildren<Text>());
        tempTexts.AddRange(gameObject.GetComponentsInChildren<TextBake>());

        SeperateCanvasTextMgr.TransKeyValue value = SeperateCanvasTextMgr.Instance.GetTextRootByID(combineIndex);
        RectTransform canvas = value.canvas as RectTransform;
        Transform root = value.root;
        if (root == null)
            root = canvas;//做过场的时候，没有找到Root
        for (int i = 0; i < tempTexts.Count; ++i)
        {
            Transform hlineTran = tempTexts[i].transform;

            Transform hlineParent = hlineTran.parent;
            GameObject go = new GameObject(hlineTran.name);//体积很小，可以不使用内存池
            go.SetActive(hlineTran.gameObject.activeSelf);

            go.transform.SetParent(hlineParent);
            RectTransform hlineRectTran = go.AddComponent<RectTransform>();
            RectTransform rect = hlineTran as RectTransform;
            hlineRectTran.anchorMin = rect.anchorMin;
            hlineRectTran.anchorMax = rect.anchorMax;
            hlineRectTran.offsetMin = rect.offsetMin;
            hlineRectTran.offsetMax = rect.offsetMax;

            go.transform.position = hlineTran.position;
            go.transform.localScale = hlineTran.lossyScale;

            // worldPositionStays keeps the text in the same world place after it leaves its old
            // parent; from here the agent stands in for it in the original hierarchy.
            hlineTran.SetParent(root, true);


            SeperateCanvasTextMgr.AgentMap map = new SeperateCanvasTextMgr.AgentMap();
            map.agentTran = go.transform;
            map.targetTran = hlineTran;
            map.agentObj = go;
            map.agentParentObj = hlineParent.gameObject;
            map.targetObj = hlineTran.gameObject;
            map.updatePos = updatePos;
            map.pos_StartDelayTime = pos_StartDelayTime;
            map.pos_UpdateInterval = pos_UpdateInterval;
            map.pos_UpdateDuration = pos_UpdateDuration;
            map.active_UpdateInterval = active_UpdateInterval;
            // These starting states let the manager detect later changes. If the original branch
            // is already hidden, the moved text is hidden too, because it no longer inherits that
            // parent's visibility.
            map.lastAgentParentState = go.activeInHierarchy;
            map.lastTargetState = hlineTran.gameObject.activeSelf;
            if (!go.activeInHierarchy)
            {
                map.targetObj.SetActive(false);
            }
            SeperateCanvasTextMgr.Instance.RegisterAgent(map);
        }
        texts.AddRange(tempTexts);
        if (combineIndex == 0)
        {
            // Each time default-index texts are added, index 0's canvas is moved to the last child
            // slot under its parent.
            SeperateCanvasTextMgr.Instance.UpdateDefaultIndex();
        }
    }

    private void OnDestroy()
    {

    }
}
