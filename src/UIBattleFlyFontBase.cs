/*
 * Base for battle fly-font effects, keeping a per-instance list of pooled nodes that subclasses
 * fill and reuse. An entry is reclaimed through GetReleaseFlyFontTransInfo only after its
 * animation has set isAnimOver. Each newly added or reclaimed text entry takes the next sorting
 * order, so the latest hit draws on top. UnitDead hides the nodes but keeps them, while Release
 * destroys them through the pool manager and empties the list.
 */
using System.Collections.Generic;
using UnityEngine;

public abstract class UIBattleFlyFontBase : UIHealthBarRoot
{
    protected static Color mColorHide = new Color(1f, 1f, 1f, 0f);
    protected static Color mColorMiddle = new Color(1f, 1f, 1f, 0.8f);

    #region 公共函数定义
    //创建飞字节点
    abstract public void Create(Camera renderCamera, bool isHero, string hitVal);
    #endregion

    #region 受保护函数定义
    /// <summary>
    /// Returns the first finished entry and clears its flag at once, so a second call cannot hand
    /// out the same node. Returns null when every entry is still animating or the list is empty,
    /// which tells the caller to build a new one.
    /// </summary>
    protected FlyFontTransInfo GetReleaseFlyFontTransInfo()
    {
        FlyFontTransInfo releaseFontInfo = null;
        for (int i = 0; i < mFlyFontTransInfoList.Count; i++)
        {
            FlyFontTransInfo fontInfo =  mFlyFontTransInfoList[i];
            if (fontInfo.isAnimOver)
            {
                releaseFontInfo = fontInfo;
                releaseFontInfo.isAnimOver = false;
                UpdateFlyFontMeshSortingOrder(releaseFontInfo);
                break;
            }
        }
        return releaseFontInfo;
    }

    protected void AddFlyFontTransInfo(FlyFontTransInfo transInfo)
    {
        if (transInfo == null)
        {
            GSELogBase.LogErr("[InsertFlyFontTransInfo] transInfo == null");
            return;
        }
        UpdateFlyFontMeshSortingOrder(transInfo);
        mFlyFontTransInfoList.Add(transInfo);
    }

    /// <summary>
    /// The counter rises only for entries with a MeshRenderer: adding three text nodes gives orders
    /// 1, 2 and 3, and reclaiming the first then gives it 4.
    /// </summary>
    protected void UpdateFlyFontMeshSortingOrder(FlyFontTransInfo transInfo)
    {
        if (transInfo.mFlyFontMesh != null)
        {
            mCurMaxSortingOrder += 1;
            transInfo.mFlyFontMesh.sortingOrder = mCurMaxSortingOrder;
        }
    }
    #endregion

    #region 公共函数定义
    public void InitFlyFontTrans(Transform flyFontTran)
    {
    }

    public void UpdateFlyFontPos(Vector3 worldPos)
    {
        this.SetCurrentUnitPos(worldPos);
    }

    public bool IsFlyFontActive(Transform flyFontTran)
    {
        if (flyFontTran == null)
        {
            return false;
        }

        // Uses activeSelf, so a node counts as active even while a hidden parent keeps it off
        // screen.
        return flyFontTran.gameObject.activeSelf;
    }
    public void ActiveFlyFont(Transform flyFontTran, bool isActive)
    {
        // Calls SetActive only when the state actually changes.
        if (flyFontTran != null && IsFlyFontActive(flyFontTran) != isActive)
        {
            flyFontTran.gameObject.SetActive(isActive);
        }
    }
    public void ActiveAllFlyFont(bool isActive)
    {
        for (int i = 0; i < mFlyFontTransInfoList.Count; i++)
        {
            FlyFontTransInfo fontTransInfo = mFlyFontTransInfoList[i];
            ActiveFlyFont(fontTransInfo.mFlyFontTran, isActive);
        }
    }

    //单位死亡，血条解除
    public virtual void UnitDead()   
    {
        mCurMaxSortingOrder = 0;
        this.ActiveAllFlyFont(false);
    }

    //血条释放，等待PoolSystem释放
    public virtual void Release()
    {
        mCurMaxSortingOrder = 0;
        for (int i = mFlyFontTransInfoList.Count - 1; i >= 0; i--)
        {
            FlyFontTransInfo fontTransInfo = mFlyFontTransInfoList[i];
            BGObjectPoolManager.Instance.Destroy(fontTransInfo.mFlyFontTran.gameObject);
            fontTransInfo.Reset();
        }
        mFlyFontTransInfoList.Clear();
    }


    #endregion

    #region 变量定义
    /// <summary>
    /// The text-mesh fields are filled by the critical-hit font and the decal fields by the miss
    /// font; the other set stays null.
    /// </summary>
    protected class FlyFontTransInfo
    {
        //跳字飞字动画节点
        public bool isAnimOver;
        public Transform mMeshTxtTran;
        public TextMesh mFlyFontTxt;
        public Transform mFlyFontTran;
        public MeshRenderer mFlyFontMesh;
        public BGCUFastDecalCanvas mFlyFontCanvas;
        public BGCUFastDecalSprite mFlyFontSprite;

        public void Reset()
        {
            isAnimOver = false;
            mFlyFontTxt = null;
            mMeshTxtTran = null;
            mFlyFontMesh = null;
            mFlyFontTran = null;
            mFlyFontCanvas = null;
            mFlyFontSprite = null;
        }
    }

    List<FlyFontTransInfo> mFlyFontTransInfoList = new List<FlyFontTransInfo>();
    private int mCurMaxSortingOrder = 0;
    #endregion
}
