/*
 * Places a marker on a minimap for each battle unit and keeps it in step with that unit. Callers
 * first fill the per-team prefab tables and call InitBaseSpaceInfo to fix the camera-space borders
 * and the scale. They then add, delete or re-team markers by net id, and Update moves the markers
 * every 0.2 seconds. A unit's position comes from the battle unit manager, is rotated into the
 * main camera's yaw frame and is measured from its team's base-point marker; AR mode uses a fixed
 * linear mapping instead. Markers are hidden by scaling them to zero, and released markers wait in
 * a pool, matched by team and type, until they are reused.
 */
using System;
using System.Collections.Generic;
using WELRODEX;
using UnityEngine;
using UnityEngine.UI;

public class UISmallMapLogic : GSEMonoBehaviour
{
    /// <summary>
    /// Pooled marker record holding the team, the type, the tracked soldier, the marker transform
    /// and cached components.
    /// </summary>
    private class mapItem
    {
        public bool mIsRed;
        public int nType;
        public GameObject mSoldierObj;
        public Transform mSoldierMapPoint;
        public FOWRenderers mFow;
        public RectTransform mRectTransform;
        /// <summary>
        /// Starts true and turns false once the soldier proves to have no FOWRenderers, so Update
        /// stops calling GetComponent on every tick.
        /// </summary>
        public bool mHasFow = true;
    };

    /// <summary>
    /// Active markers keyed by unit net id.
    /// </summary>
    private Dictionary<int, mapItem> mMapItems = new Dictionary<int, mapItem>();
    /// <summary>
    /// Released markers kept for reuse by GetNoUseItem.
    /// </summary>
    private List<mapItem> mNoUseItems = new List<mapItem>();
    /// <summary>
    /// Keys collected during Update's loop and removed after it, because a Dictionary cannot be
    /// changed while it is being enumerated.
    /// </summary>
    private List<int> mRemoveTemp = new List<int>();

    /// <summary>
    /// Index 0 holds red prefab paths and index 1 blue, each keyed by unit type; Awake creates both
    /// tables.
    /// </summary>
    private List<Dictionary<int, string>> mItemPrefab = new List<Dictionary<int, string>>();

    /// <summary>
    /// Set by InitBaseSpaceInfo in rotated camera space; only x differs between the two, and z is
    /// the rotated map centre.
    /// </summary>
    private Vector3 mLeftBorderCameraPos;
    private Vector3 mRightBorderCameraPos;

    private float mSinMainCamera;
    private float mCosMainCamera;
    /// <summary>
    /// Minimap pixels per camera-space unit.
    /// </summary>
    private float mCameraSpaceToSmallMapScale;
    private RectTransform mLeftBorderRtTrans;
    private RectTransform mRightBorderRtTrans;
    private Transform mBgTrans;       
    /// <summary>
    /// Half the minimap size, used by Update as the bounds for showing a marker.
    /// </summary>
    private float mSmallMapHalfWidth;
    private float mSmallMapHalfHight;

    private float mUpdateTimer;
    private readonly float UPDATE_TIMELAG = 0.2f;
    #region MonoBehaviour life

    private void Awake()
    {
        mBgTrans = transform.Find("img_top_bg");
        mLeftBorderRtTrans = transform.Find("img_top_bg/img_red_base_point").GetComponent<RectTransform>();
        mRightBorderRtTrans = transform.Find("img_top_bg/img_blue_base_point").GetComponent<RectTransform>();
        mItemPrefab.Clear();
        var redPrefab = new Dictionary<int, string>();
        var bluePrefab = new Dictionary<int, string>();
        mItemPrefab.Add(redPrefab);
        mItemPrefab.Add(bluePrefab);
    }

    private void OnDisable()
    {
    }

    private void OnDestroy()
    {
        Release(true);
    }

    /// <summary>
    /// The timer adds the frame time and runs the body only once it passes 0.2 s, then restarts
    /// from zero, so markers move about five times a second.
    /// </summary>
    private void Update()
    {
        mUpdateTimer += Time.deltaTime;
        if(mUpdateTimer > UPDATE_TIMELAG)
        {
            mUpdateTimer = 0;
        }
        else
        {
            return;
        }

        foreach (var v in mMapItems)
        {
            // A destroyed or inactive soldier gets its marker hidden and pooled.
            if (v.Value.mSoldierObj == null || (!v.Value.mSoldierObj.activeSelf))
            {
                mNoUseItems.Add(v.Value);
                AppearItem(v.Value, false);
                mRemoveTemp.Add(v.Key);
                continue;
            }
            //如果小地图上的点对应的兵放在FOW里那么render被禁用则小地图上的点也看不见
            FOWRenderers render = v.Value.mFow;
            if (render == null && v.Value.mHasFow)
            {
                render = v.Value.mSoldierObj.GetComponent <FOWRenderers>();
                if(render == null)
                {
                    v.Value.mHasFow = false;
                }
                v.Value.mFow = render;
            }
            // A soldier with no FOWRenderers never counts as fogged.
            var fow = render != null && (!render.isVisible);
            // Invisibility hides only units of other teams; the local team's invisible units stay
            // shown.
            var beInvisible = BattleLogicUtil.GetUnitBool(v.Key, BattleLogicUtil.EntityType.TYPE_ENTITY_INVISIBLE) && !(BattleLogicUtil.GetUnitTeamIdx(v.Key) == BattleLogicUtil.myTeamIdx);
            var pos = GetMapItemPosFromSoldierPos(v.Key, v.Value.mSoldierObj, v.Value.mIsRed);
            // Example: a 400-wide map gives a half width of 200, so a marker at x 250 is hidden
            // but keeps its last position.
            if (pos.x < -mSmallMapHalfWidth || pos.x > mSmallMapHalfWidth || pos.y < -mSmallMapHalfHight || pos.y > mSmallMapHalfHight || fow || beInvisible)
            {
                AppearItem(v.Value, false);
            }
            else
            {
                RectTransform item_trans = v.Value.mRectTransform;
                if (item_trans == null)
                {
                    // The RectTransform is fetched once and cached on the record.
                    item_trans = v.Value.mSoldierMapPoint.GetComponent<RectTransform>();
                    v.Value.mRectTransform = item_trans;
                }
                item_trans.anchoredPosition = pos;
                AppearItem(v.Value, true);
            }
        }

        for (int i = 0; i < mRemoveTemp.Count; i++)
        {
            mMapItems.Remove(mRemoveTemp[i]);
        }
        mRemoveTemp.Clear();
    }

    #endregion

    /// <summary>
    /// isRed picks table 0, otherwise table 1. Dictionary.Add throws if a team gets the same idx
    /// twice. After Release the table list is empty, so the range check makes this do nothing.
    /// </summary>
    public void SetPrefabPath(bool isRed, int idx,string strPrefab)
    {
        int teamIdx = 0;
        if (!isRed)
            teamIdx = 1;

        if (teamIdx < 0 || teamIdx >= mItemPrefab.Count)
            return;

        var item = mItemPrefab[teamIdx];
        item.Add(idx, strPrefab);
    }

    /// <summary>
    /// Turns a point given in CamPosCtrl's frame into world space: rotate by its rotation, then add
    /// its local position.
    /// </summary>
    private Vector3 GetCameraToWorldPos(Vector3 vecCameraNodePos)
    {
        Transform camPosCtrl = GameObject.Find("CamPosCtrl").transform;
        if (camPosCtrl == null)
        {
            GSELogBase.LogErr("UISmallMapLogic error, CamPosCtrl GameObject is not exist.");
        }

        var world_pos = camPosCtrl.rotation * vecCameraNodePos;
        world_pos = world_pos + camPosCtrl.localPosition;
        return world_pos;
    }

    public float InitBaseSpaceInfo(Vector3 mapCenter, Vector3 vecCamraLeft, Vector3 vecCameraRight, float smallMapHeight, float smallMapWidth)
    {
        // The sine and cosine of the camera yaw cached here are what GetCameraSpacePosByRotate
        // uses, so this must run before any marker is placed.
        float angle = Camera.main.transform.rotation.eulerAngles.y * Mathf.Deg2Rad;
        mCosMainCamera = (float)Math.Cos(angle);
        mSinMainCamera = (float)Math.Sin(angle);

        var world_vecCamraLeft = GetCameraToWorldPos(vecCamraLeft);
        var world_vecCameraRight = GetCameraToWorldPos(vecCameraRight);
        var newVecCamraLeftPos = GetCameraSpacePosByRotate(world_vecCamraLeft);
        var newVecCamraRightPos = GetCameraSpacePosByRotate(world_vecCameraRight);
        // The top-centre and top-left screen points are unprojected at the map centre's depth;
        // their difference is half the visible screen width in world units.
        var vecScreenCenterPos = Camera.main.WorldToScreenPoint(mapCenter);
        var WorldPosLeftDown = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width * 0.5f, Screen.height, vecScreenCenterPos.z));
        var WorldPosLeft = Camera.main.ScreenToWorldPoint(new Vector3(0.0f, Screen.height, vecScreenCenterPos.z));
        WorldPosLeftDown = WorldPosLeftDown - WorldPosLeft;

        //配置表中的相机边界的按相机旋转之后的位置
        float left = (newVecCamraLeftPos.x - WorldPosLeftDown.x) ;
		float right = (newVecCamraRightPos.x + WorldPosLeftDown.x);
		           
        //计算小地图上的注视点，虽然说把两道门的位置配置到一样能解决两边的小地图上的缩放问题，但是中心点不一样还是会导致小地图显示不对
        //一定要把两道门的反射备查一样，这里只能进行平移运算（即Z相同），XY方向上只能缩放，不能平移
        var newMapCenter = GetCameraSpacePosByRotate(mapCenter);
        float fz = newMapCenter.z;
        mLeftBorderCameraPos = new Vector3(left, 0, fz);
        mRightBorderCameraPos = new Vector3(right, 0, fz);

        // Example: base points 400 px apart and borders 80 units apart give a scale of 5.
        float smallMapPixDis = Math.Abs(mLeftBorderRtTrans.anchoredPosition.x - mRightBorderRtTrans.anchoredPosition.x);
        float cameraPixDis = Math.Abs(mRightBorderCameraPos.x - mLeftBorderCameraPos.x);
        mCameraSpaceToSmallMapScale = Math.Abs(smallMapPixDis / cameraPixDis);


        mSmallMapHalfWidth = smallMapWidth * 0.5f;
        mSmallMapHalfHight = smallMapHeight * 0.5f;

        // Returns the screen's share of the border span in minimap pixels; for example, a half
        // width of 10, a span of 100 and a width of 500 give 500 × 0.2 = 100.
        float ff = (2 * WorldPosLeftDown.x) / Math.Abs(right - left);
        return smallMapWidth * ff;
    }

    public void AddMapItem(int netId, GameObject soldierObj, bool isRed, int nType)
    {
        // A net id that is already present is ignored. A pooled marker of the same team and type
        // is reused; otherwise a new one is spawned from the team's prefab. An unknown type or a
        // failed spawn adds nothing.
        mapItem item = null;
        if (mMapItems.TryGetValue(netId, out item))
            return;

        var mapItem = GetNoUseItem(isRed, nType);
        if (mapItem == null)
        {
            mapItem = new mapItem();
            mapItem.mIsRed = isRed;
            mapItem.nType = nType;
            string strPrefab = GetPrefabPath(isRed, nType);
            if (strPrefab == string.Empty)
                return;
            var pointObj = BGObjectPoolManager.Instance.InstantiateObejctFromBundle(strPrefab, "ui_small_map",true);
            if (pointObj == null)
                return;
            mapItem.mSoldierMapPoint = pointObj.transform;
            if (mapItem.mSoldierMapPoint == null)
                return;          
        }

        mapItem.mSoldierObj = soldierObj;
        // Clears the cached fog renderer so that the next Update looks it up on the new soldier.
        mapItem.mFow = null;
        mapItem.mHasFow = true;
        mapItem.mSoldierMapPoint.localScale = new Vector3(1.0f, 1.0f, 1.0f);
        mapItem.mSoldierMapPoint.SetParent(mBgTrans, false);
        mapItem.mSoldierMapPoint.gameObject.SetActive(true);

        mapItem.mSoldierMapPoint.GetComponent<RectTransform>().anchoredPosition = GetMapItemPosFromSoldierPos(netId, mapItem.mSoldierObj, mapItem.mIsRed);
        AppearItem(mapItem, true);

        mMapItems.Add(netId, mapItem);
    }

    /// <summary>
    /// Passing true for disappear restores full scale, and false shrinks the marker to zero.
    /// </summary>
    private void AppearItem(mapItem item, bool disappear)
    {
        if (item.mSoldierMapPoint != null)
        {
            item.mSoldierMapPoint.transform.localScale = disappear ? Vector3.one : Vector3.zero;//不显示的时候不能SetActive false，因为触发兵种的特殊效果时需要知道这个头顶显示在哪，只能缩放特效
        }
    }

    public void AppearMapItem(int netId, bool disappear)
    {
        mapItem item = null;
        if (mMapItems.TryGetValue(netId, out item))
        {
            AppearItem(item, disappear);
        }
    }

    /// <summary>
    /// Only hides and pools the marker; its object stays under the map background.
    /// </summary>
    public void DeleteMapItem(int netId)
    {
        mapItem item = null;
        if (mMapItems.TryGetValue(netId, out item))
        {
            mNoUseItems.Add(item);
            AppearItem(item, false);
            mMapItems.Remove(netId);
        }
    }    

    /// <summary>
    /// A teamIdx of 1 gives a blue marker and any other value gives red. The record is read before
    /// deletion so its soldier and type survive. The old marker goes to the pool, and AddMapItem
    /// may take a marker of the new team from it.
    /// </summary>
    public void ChangeUnitMapItemByTeamIdx(int netId, int teamIdx)
    {
        mapItem item = null;
        if (!mMapItems.TryGetValue(netId, out item))
            return;

        DeleteMapItem(netId);

        var isRed = teamIdx == 1 ? false : true;
        AddMapItem(netId, item.mSoldierObj, isRed, item.nType);
    }

    public Transform GetTransformByNetID(int netId)
    {
        mapItem item = null;
        if (mMapItems.TryGetValue(netId, out item))
        {
            return item.mSoldierMapPoint;
        }

        return null;
    }

    public void Release(bool isDestroyCall)
    {
        // With isDestroyCall true nothing is done. Otherwise every active and pooled marker object
        // is destroyed through the pool manager and the layout values are reset. The prefab tables
        // are cleared as well, so SetPrefabPath and AddMapItem have no effect until Awake builds
        // them again.
        if (isDestroyCall) return;

        foreach (var v in mMapItems.Values)
        {
            BGObjectPoolManager.Instance.Destroy(v.mSoldierMapPoint.gameObject, -1);
        }
        mMapItems.Clear();

        foreach(var v in mNoUseItems)
        {
            BGObjectPoolManager.Instance.Destroy(v.mSoldierMapPoint.gameObject, -1);
        }
        mNoUseItems.Clear();
        mRemoveTemp.Clear();

        mItemPrefab.Clear();

        mLeftBorderCameraPos = Vector3.zero;
        mRightBorderCameraPos = Vector3.zero;
        mSinMainCamera = 0;
        mCosMainCamera = 0;
        mCameraSpaceToSmallMapScale = 0;
        mLeftBorderRtTrans = null;
        mRightBorderRtTrans = null;
        mBgTrans = null;
        mSmallMapHalfWidth = 0;
        mSmallMapHalfHight = 0;
    }

    /// <summary>
    /// Returns an empty string for an unknown type, and AddMapItem treats that as a reason not to
    /// add the marker.
    /// </summary>
    private string GetPrefabPath(bool isRed, int nType)
    {
        int teamIdx = 0;
        if (!isRed)
            teamIdx = 1;

        if (teamIdx < 0 || teamIdx >= mItemPrefab.Count)
            return string.Empty;

        var item = mItemPrefab[teamIdx];
        string ret;
        if (item.TryGetValue(nType, out ret))
            return ret;

        return string.Empty;
    }

    /// <summary>
    /// Rotates x and z by the camera yaw and keeps y; at 90° (cos 0, sin 1), the point (1, y, 0)
    /// becomes (0, y, 1).
    /// </summary>
    private Vector3 GetCameraSpacePosByRotate(Vector3 worldPos)
    {
        return new Vector3(worldPos.x * mCosMainCamera - worldPos.z * mSinMainCamera, worldPos.y,
                       worldPos.x * mSinMainCamera + worldPos.z * mCosMainCamera);
    }

    private Vector3 MirrorZ(Vector3 pos)
    {
        pos.z = (float)CSDataUtil.s_mapCenter.y + ((float)CSDataUtil.s_mapCenter.y - pos.z);
        return pos;
    }

    private Vector2 GetMapItemPosFromSoldierPos(int netID, GameObject soldierObj, bool isRed)
    {
        if (!LuaARUtil.IsARMode())
        {
            // The world position stays at the origin if the manager or the unit is missing; the
            // unit's second coordinate becomes world z.
            Vector3 itemWorldPos = Vector3.zero;
            CSGameObjMgr manager = CSGameObjMgr.GetInst(LuaUtil.s_raceID);
            if(manager != null)
            {
                CSBattleUnit unit = manager.GetUnitByID(netID);
                if(unit != null)
                {
                    double posX = 0;
                    double posY = 0;
                    unit.GetPosInfo(out posX, out posY);
                    itemWorldPos.x = (float)posX;
                    itemWorldPos.z = (float)posY;
                }
            }

            Vector3 itemCameraPos = mLeftBorderCameraPos;
            Vector3 itemCameraPos2 = mRightBorderCameraPos;

            var itemCameraSpacePos = GetCameraSpacePosByRotate(itemWorldPos);  
            
            // Red is measured from the left border and left base point, blue from the right ones,
            // and camera-space z becomes map y. Example: with scale 5, a unit 10 units right of
            // the left border and 3 units ahead lands at the anchor plus (50, 15).
            var distance = itemCameraSpacePos - itemCameraPos;
            RectTransform item_trans = mLeftBorderRtTrans;
            if (!isRed)
            {
                distance = itemCameraSpacePos - itemCameraPos2;
                item_trans = mRightBorderRtTrans;
            }

            var differScale = mCameraSpaceToSmallMapScale * distance;
            return new Vector2(item_trans.anchoredPosition.x + differScale.x, item_trans.anchoredPosition.y + differScale.z);
        }
        else
        {
            // A fixed world reference point and fixed extents set the scale as sizeDelta divided
            // by extent, and no anchor offset is added. For example, a sizeDelta x of 500 gives 2
            // px per unit, so a unit 10 units right of the reference lands at x 20.
            Vector3 _Pos = new Vector3(184.65f, 0, 82.35f);

            float _mapUIExtendX = 250;              //大本营出生点的白点至小地图边界的距离
            float _mapUIExtendZ = 37.500004f;	//大本营出生点的白点至小地图边界的距离

            RectTransform smallMap_trans = (RectTransform)mBgTrans;
            float _uiMapExtendX = smallMap_trans.sizeDelta.x;
            float _uiMapExtendZ = smallMap_trans.sizeDelta.y;

            var mapScale_X = _uiMapExtendX / _mapUIExtendX; //大本营出生点白点至小地图边界的距离与世界坐标系存在一个长度比。
            var mapScale_Z = _uiMapExtendZ / _mapUIExtendZ;
            
            Vector3 itemWorldPos = Vector3.zero;
            CSGameObjMgr manager = CSGameObjMgr.GetInst(LuaUtil.s_raceID);
            if (manager != null)
            {
                CSBattleUnit unit = manager.GetUnitByID(netID);
                if (unit != null)
                {
                    double posX = 0;
                    double posY = 0;
                    unit.GetPosInfo(out posX, out posY);
                    itemWorldPos.x = (float)posX;
                    itemWorldPos.z = (float)posY;
                }
            }

            var distance = (itemWorldPos - _Pos);//最终要抵达的点减出生点求出当前象素点相当于世界坐标系的实际距离
            var differScale = new Vector2(distance.x * mapScale_X, distance.z * mapScale_Z); //实际距离，按比例转换至小地图上的奇异点。

            return differScale;
        }
        
    }

    /// <summary>
    /// A linear search removes and returns the first pooled marker that matches both team and type,
    /// or null if none does.
    /// </summary>
    private mapItem GetNoUseItem(bool isRed, int nType)
    {
        for (int i = 0; i < mNoUseItems.Count; i++)
        {
            if (mNoUseItems[i].mIsRed == isRed && mNoUseItems[i].nType == nType)
            {
                var item = mNoUseItems[i];
                mNoUseItems.Remove(mNoUseItems[i]);
                return item;
            }
        }
        return null;
    }
}
