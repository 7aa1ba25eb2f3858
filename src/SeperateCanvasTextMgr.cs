/*
 * Owns the separate text canvases and keeps each moved text in step with the agent left in its old
 * place. Init lazily builds the singleton under the UI root, loads the canvas prefab once and
 * creates canvas 0; other indices come from CreateTextRootByID and are stored in rootDic.
 * RegisterAgent appends to two index-aligned lists, agents and agentMaps. CheckPos, registered
 * with WillRenderCanvasMgr in Awake, runs the active check and then the position check over them,
 * and drops entries whose agent or target is gone. OnGameRestart destroys the singleton, and its
 * OnDestroy empties every table.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using UnityEngine.U2D;
using System;

public class SeperateCanvasTextMgr : MonoBehaviour
{
    public static SeperateCanvasTextMgr Instance = null;
    public static GameObject TextRootCanvas;
    public static Transform uiRoot;

    public bool bInit = false;

    /// <summary>
    /// Static, so the map list is shared by every instance; OnDestroy clears it.
    /// </summary>
    static List<AgentMap> agentMaps = new List<AgentMap>();

    /// <summary>
    /// Scratch vectors reused by CheckAgentPos.
    /// </summary>
    Vector3 agentVec3, targetVec3;
    public Dictionary<int, TransKeyValue> rootDic = new Dictionary<int, TransKeyValue>();
    public List<Transform> agents = new List<Transform>();
    /// <summary>
    /// Short timer value set right after a change is applied, so the next check comes almost at
    /// once instead of after the normal interval.
    /// </summary>
    public float pos_UpdateFast = 0.01f;
    public static void Init()
    {
        // Only the first call does any work and later calls return at once, which lets every
        // component call Init before using Instance.
        if (Instance == null)
        {
            if (TextRootCanvas == null)
            {
                TextRootCanvas = BGObjectPoolManager.Instance.LoadAsset<GameObject>("Prefab/UIPrefab/System/TextRootCanvas", false);
            }
            GameObject go = new GameObject("TextRootMgr");
            Instance = go.AddComponent<SeperateCanvasTextMgr>();
            uiRoot = U1SceneObjs.UIRoot.transform;
            Instance.transform.SetParent(U1SceneObjs.UIRoot.transform, false);
            // Canvas 0 has no root transform, so SeperateCanvasText places texts for that index
            // straight under the canvas.
            Instance.CreateTextRootByID(0, null);
            Instance.bInit = true;
        }
    }

    /// <summary>
    /// 创建TextRoot，父结对象与相应的Canvas
    /// 真正的合批实在这些Canvas上进行的
    /// </summary>
    public TransKeyValue CreateTextRootByID(int index, Transform parent)
    {
        // A repeated ID returns the existing pair, so a second SeperateCanvasRoot with the same
        // index keeps the first one's root.
        if (rootDic.ContainsKey(index))
        {
            return rootDic[index];
        }
        else
        {
            Transform canvas = GameObject.Instantiate<GameObject>(TextRootCanvas).transform;
            Canvas c =canvas.GetComponent<Canvas>();
            // Only canvas 0 is given a parent and a camera here; other canvases get theirs later
            // in SeperateCanvasText.InitSeperateCanvas.
            if (index == 0)
            {
                canvas.SetParent(uiRoot, false);
                c.worldCamera = U1SceneObjs.UICamera.GetComponent<Camera>();
            }

            TransKeyValue value = new TransKeyValue(parent, canvas);
            rootDic.Add(index, value);
            return value;
        }
    }


    /// <summary>
    /// Returns null and logs an error when the index was never created, so callers must create it
    /// first.
    /// </summary>
    public TransKeyValue GetTextRootByID(int index)
    {
        if (rootDic.ContainsKey(index))
        {
            return rootDic[index];
        }
        GSELogBase.LogErr("rootdic didnot have this key:" + index + " ,check resource (TextRootCanvas) is exist or not");
        return null;
    }

    public void RemoveTextRootByID(int index)
    {
        if (rootDic.ContainsKey(index))
        {
            Destroy(rootDic[index].canvas.gameObject);
            rootDic.Remove(index);
        }
    }

    public void UpdateDefaultIndex()
    {
        // Moves canvas 0 to the last child slot of its parent. The entry must exist and have a
        // parent, which Init sets up.
        rootDic[0].canvas.SetSiblingIndex(rootDic[0].canvas.parent.childCount - 1);
    }

    public void RegisterAgent(AgentMap agMap)
    {
        // Both lists grow together, so an agent's position in agents matches its map's position in
        // agentMaps.
        agents.Add(agMap.agentTran);
        agentMaps.Add(agMap);
    }

    public void UnRegisterAgent(Transform agentTrans)
    {
        // Removes entries by the agent's position in agents, relying on the two lists staying
        // aligned.
        int i = agents.IndexOf(agentTrans);
        agents.RemoveAt(i);
        agentMaps.RemoveAt(i);
    }

    void CheckAgentActive()
    {
        // Walks backwards so DestroyAgent can remove the current entry without skipping the next
        // one.
        for (int i = agentMaps.Count - 1; i > -1; --i)
        {
            AgentMap map = agentMaps[i];

            // Each map has its own countdown. The check runs only when the countdown drops below
            // zero, and then it restarts at active_UpdateInterval, which SeperateCanvasText sets
            // to 0.3 s by default.
            map.active_UpdateTimer -= Time.deltaTime;
            if (map.active_UpdateTimer < 0)
            {
                map.active_UpdateTimer = map.active_UpdateInterval;

                Transform agentTran = map.agentTran;
                Transform tran = agentMaps[i].targetTran;
                if (agentTran == null || tran == null)
                {
                    DestroyAgent(i);
                    continue;
                }

                //隐藏自身不会改变子级的状态
                if (map.agentParentObj.activeInHierarchy != map.lastAgentParentState)
                {
                    // The moved text no longer inherits the original parent's visibility, so the
                    // parent's hierarchy state is copied by hand: a hidden parent forces the text
                    // off, and a shown parent restores the text's last recorded state.
                    map.lastAgentParentState = map.agentParentObj.activeInHierarchy;
                    if (map.lastAgentParentState)
                    {
                        map.targetObj.SetActive(map.lastTargetState);//恢复前一个状态
                    }
                    else
                    {
                        map.targetObj.SetActive(false);
                    }
                }

                // While the original branch is visible, a change to the text's own active flag
                // made elsewhere is recorded and mirrored onto the agent.
                if (map.lastAgentParentState && map.targetObj.activeSelf != map.lastTargetState)
                {
                    map.lastTargetState = map.targetObj.activeSelf;
                    map.agentObj.SetActive(map.lastTargetState);
                    map.targetObj.SetActive(map.lastTargetState);
                }
            }
        }
    }

    void CheckAgentPos()
    {
        for (int i = agentMaps.Count - 1; i > -1; --i)
        {
            AgentMap map = agentMaps[i];
            // Maps whose duration has run out have updatePos set to false and are skipped from
            // then on.
            if (!map.updatePos)
                continue;

            // The start delay is spent first; no duration or interval time passes until it reaches
            // zero.
            if (map.pos_StartDelayTime > 0)
            {
                map.pos_StartDelayTime -= Time.deltaTime;
                continue;
            }

            if (map.pos_UpdateDuration != -999)
            {
                map.pos_UpdateDuration -= Time.deltaTime;
                if (map.pos_UpdateDuration < 0)
                {
                    map.updatePos = false;
                    continue;
                }
            }

            map.pos_UpdateTimer -= Time.deltaTime;
            if (map.pos_UpdateTimer < 0)
            {
                map.pos_UpdateTimer = map.pos_UpdateInterval;

                Transform agentTran = map.agentTran;
                Transform tran = map.targetTran;
                if (agentTran == null || tran == null)
                {
                    DestroyAgent(i);
                    continue;
                }

                agentVec3 = agentTran.position;
                targetVec3 = tran.position;

                float dx, dy, dz;

                dx = agentVec3.x - targetVec3.x;
                dy = agentVec3.y - targetVec3.y;
                dz = agentVec3.z - targetVec3.z;

                // Compares the squared distance with 0.001, which is about 0.0316 units. An agent
                // at (1,0,0) and a text at (1.05,0,0) give 0.0025, so the text snaps to the agent.
                float f = dx * dx + dy * dy + dz * dz;
                if (f > 0.001f)
                {
                    tran.position = agentTran.position;
                    //如果上一状态条件没满足，再更新
                    map.pos_UpdateTimer = pos_UpdateFast;
                    map.active_UpdateTimer = pos_UpdateFast;
                }

                agentVec3 = agentTran.lossyScale;
                targetVec3 = tran.lossyScale;
                dx = agentVec3.x - targetVec3.x;
                dy = agentVec3.y - targetVec3.y;
                dz = agentVec3.z - targetVec3.z;
                f = dx * dx + dy * dy + dz * dz;
                if (f > 0.001f)
                {
                    Vector3 v3Child = agentTran.lossyScale;
                    Vector3 v3Parent = tran.parent.lossyScale;
                    // Dividing the agent's world scale by the text parent's world scale gives the
                    // text the same world scale as the agent; for example, an agent scale of 2
                    // under a parent scale of 4 gives localScale 0.5.
                    tran.localScale = new Vector3(v3Child.x / v3Parent.x, v3Child.y / v3Parent.y, v3Child.z / v3Parent.z);
                    map.pos_UpdateTimer = pos_UpdateFast;
                    map.active_UpdateTimer = pos_UpdateFast;
                }
            }
        }

    }

    void DestroyAgent(int index)
    {
        // Separate bounds checks let the same index be cleared from each list on its own; both the
        // agent and the moved text are destroyed.
        if (index < agentMaps.Count)
        {
            if (agentMaps[index].agentTran != null)
                Destroy(agentMaps[index].agentTran.gameObject);
            if (agentMaps[index].targetTran != null)
                Destroy(agentMaps[index].targetTran.gameObject);

            agentMaps.RemoveAt(index);
        }

        if (index < agents.Count)
        {
            agents.RemoveAt(index);
        }
    }

    void Awake()
    {
        // CheckPos is registered here with the value 50 and unregistered with the same pair in
        // OnDestroy.
        U1MonoSingleton<WillRenderCanvasMgr>.Instance.Regist(CheckPos, 50);
    }

    void OnDestroy()
    {
        foreach (var trans in rootDic)
        {
            if (trans.Value.canvas != null)
            {
                Destroy(trans.Value.canvas.gameObject);
            }
            if (trans.Value.root != null)
            {
                Destroy(trans.Value.canvas.gameObject);
            }
        }
        // Clearing the static agentMaps as well means a new singleton created by Init starts with
        // no agents.
        rootDic.Clear();
        agentMaps.Clear();
        agents.Clear();

        U1MonoSingleton<WillRenderCanvasMgr>.Instance.UnRegist(CheckPos, 50);

    }

    private void CheckPos()
    {
        CheckAgentActive();
        CheckAgentPos();
    }

    public static void OnGameRestart() {
        if (Instance != null)
        {
            // Destroying the singleton runs its OnDestroy, which removes every canvas and agent.
            Destroy(Instance.gameObject);
        }
    }

    /// <summary>
    /// Links one moved text (the target) with the agent left in its old place, along with the
    /// timers and last seen states that the manager's checks compare against.
    /// </summary>
    public class AgentMap
    {
        public Transform agentTran;
        public Transform targetTran;
        public GameObject agentObj;
        public GameObject targetObj;
        public GameObject agentParentObj;
        public float pos_StartDelayTime = 0;
        public float pos_UpdateTimer;
        public float active_UpdateTimer;

        public bool updatePos = true;
        public float pos_UpdateInterval = 1;
        public float pos_UpdateDuration = -999;
        public float active_UpdateInterval = 1;

        /// <summary>
        /// The last seen activeInHierarchy of the original parent and activeSelf of the text; a
        /// mismatch with the current state is what triggers syncing.
        /// </summary>
        public bool lastAgentParentState = true;
        public bool lastTargetState = true;

        public AgentMap()
        {
        }

        public AgentMap(Transform agent, Transform targetTran)
        {
            this.agentTran = agent;
            this.targetTran = targetTran;
        }
    }

    /// <summary>
    /// Pairs the root transform registered for an index with the canvas created for it; root is
    /// null for index 0.
    /// </summary>
    public class TransKeyValue
    {

        public Transform root;
        public Transform canvas;
        public TransKeyValue(Transform root, Transform canvas)
        {
            this.root = root;
            this.canvas = canvas;
        }
    }
}


public class TextBakeMgr
{
    public static int defaultSize = 20;

    static Dictionary<string, Font> fonts = new Dictionary<string, Font>();
    /// <summary>
    /// Caches one dynamic OS font per name at defaultSize. An entry is recreated when it is missing
    /// or when the cached font has been destroyed, which Unity's null check reports as null.
    /// </summary>
    public static Font GetFontFromOS(string font)
    {
        if (!fonts.ContainsKey(font) || fonts[font] == null)
        {
            fonts[font] = Font.CreateDynamicFontFromOSFont(font, defaultSize);
        }
        return fonts[font];
    }
}
