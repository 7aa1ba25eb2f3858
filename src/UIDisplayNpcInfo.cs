/*
 * Shows an info panel for one NPC, with one panel per team at a time. The red and blue panel
 * transforms and the netId owning each are static, so opening a panel for a team replaces that
 * team's existing panel. ShowNpcInfo takes the prefab from the pool, tints and places it by team,
 * and caches its text fields and the stats passed in. ClearNpcInfo returns the panel to the pool.
 * Escape always clears it, but Release clears it only while this instance still owns its team's
 * slot.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIDisplayNpcInfo : UIDisplayBase
{      
    static string mStrNpcInfoPrefab = "Prefab/UIPrefab/Comm/gm_npcinfo";

    NpcInfoItem npcInfoTexts = null;

    Transform mNpcInfoMoveNode;
    RectTransform mNpcInfoRectTrans;

    int mUnitResId;
    int mNetId;
    float mMaxHpValue;
    float mMaxHDvalue;

    float mNpcInfoHeight;
	
    float mMPValue;
    float mMaxMP;
    
    bool mIsRedTeam = false;

    static Transform mNpcInfoTransRed = null;
    /// <summary>
    /// Named ResID but holding the netId passed to SetNpcInfoTrans; IsNpcInfoCanOpr compares them
    /// with mNetId to decide which instance owns each team's panel.
    /// </summary>
    static int mHaveInfoRedResID = 0;
    static int mHaveInfoBlueResID = 0;
    static Transform mNpcInfoTransBlue = null;    

    bool mHaveNPCInfo = false;

    public void Create(Camera renderCamera, bool bShow, float height, int resId, int netId, float maxHp, float maxHd,bool isRed,float maxMP)
    {
        mUICamera = renderCamera;       
        ShowNpcInfo(bShow,height, resId, netId, maxHp, maxHd, isRed, maxMP);
        mHaveNPCInfo = true;
    }

    public void Update() 
    {
        // Escape clears without the owner check, so it removes this team's panel even when another
        // instance created it.
        if(mHaveNPCInfo && Input.GetKey(KeyCode.Escape))
        {
            ClearNpcInfo(true);
        }
    }

    // 释放
    public void Release()
    {
        ClearNpcInfo(false);
    }

    void SetGMNpcInfoPos(Vector3 vecScreenPos)
    {
        if (mNpcInfoRectTrans == null)
            return;

        // Raises the screen point by mNpcInfoHeight before converting through the UI camera,
        // keeping the input z as the distance from the camera.
        Vector3 vecPos = new Vector3(vecScreenPos.x, vecScreenPos.y + mNpcInfoHeight, vecScreenPos.z);
        Vector3 vecWorldPos = mUICamera.ScreenToWorldPoint(vecPos);
        mNpcInfoRectTrans.position = vecWorldPos;
    }

    Transform GetNpcInfoTrans(bool isRed)
    {
        if (isRed)
            return mNpcInfoTransRed;
        else
            return mNpcInfoTransBlue;
    }

    void SetNpcInfoTrans(Transform npcInfoTrans, bool isRed, int netId)
    {
        if (isRed)
        {
            mNpcInfoTransRed = npcInfoTrans;
            mHaveInfoRedResID = netId;
        }
        else
        {
            mNpcInfoTransBlue = npcInfoTrans;
            mHaveInfoBlueResID = netId;
        }                        
    }

    /// <summary>
    /// 显示_hero信息
    /// </summary>
    /// <param name="bShow">显示，隐藏</param>
    /// <param name="height">高度</param>
    public void ShowNpcInfo(bool bShow, float height, int resId, int netId, float maxHp, float maxHd, bool isRed, float maxMP)
    {
        mIsRedTeam = isRed;
        if (bShow)
        {
            // Clearing first, without the owner check, frees the team slot before it is
            // overwritten.
            ClearNpcInfo(true);

            Transform npcInfoTrans = BGObjectPoolManager.Instance.Instantiate(mStrNpcInfoPrefab).transform;

            // Records this unit as owner of the team's slot before the panel is filled in.
            SetNpcInfoTrans(npcInfoTrans, mIsRedTeam, netId);
            SetRenderCanvas(npcInfoTrans);
            mNpcInfoHeight = height;

            // npcInfoTexts is recreated here because a clear sets it to null.
            if (npcInfoTexts == null)
                npcInfoTexts = new NpcInfoItem();

            mNpcInfoMoveNode = npcInfoTrans.Find("node");
            Image bgImge = mNpcInfoMoveNode.GetComponent<Image>();
            mNpcInfoRectTrans = mNpcInfoMoveNode.GetComponent<RectTransform>();
            // Team picks the background tint and the anchored x offset, so the two team panels sit
            // at different x offsets.
            if (mIsRedTeam)
            {
                bgImge.color = new Color(0.847f, 0.22f, 0.38f, 1);
                mNpcInfoRectTrans.anchoredPosition = new Vector2(187, -280);
            }
            else
            {
                bgImge.color = new Color(0.553f, 0.7373f, 0.8275f, 1);
                mNpcInfoRectTrans.anchoredPosition = new Vector2(589, -280);
            }

            npcInfoTexts.resIdTxt = mNpcInfoMoveNode.Find("res_id").GetComponent<Text>();
            npcInfoTexts.hpTxt = mNpcInfoMoveNode.Find("hp").GetComponent<Text>();
            npcInfoTexts.hdTxt = mNpcInfoMoveNode.Find("shield").GetComponent<Text>();
            npcInfoTexts.defTxt = mNpcInfoMoveNode.Find("def").GetComponent<Text>();
            npcInfoTexts.hdDefTxt = mNpcInfoMoveNode.Find("sd_phy_def").GetComponent<Text>();
            npcInfoTexts.buffIdTxt = mNpcInfoMoveNode.Find("buff_id").GetComponent<Text>();
            npcInfoTexts.aiIdTxt = mNpcInfoMoveNode.Find("ai_id").GetComponent<Text>();

            mUnitResId = resId;
            mNetId = netId;
            mMaxHpValue = maxHp;           
            mMaxHDvalue = maxHd;
            mMaxMP = maxMP;
            npcInfoTrans.gameObject.SetActive(true);
        }
        else if (!bShow)
        {
            ClearNpcInfo(false);
        }
    }

    void ClearNpcInfo(bool isNewAdd)
    {
        // isNewAdd skips the ownership test; otherwise only the instance whose mNetId matches the
        // stored owner id may clear.
        if (!isNewAdd && !IsNpcInfoCanOpr())
            return;

        Transform npcInfoTrans = GetNpcInfoTrans(mIsRedTeam);
        if (npcInfoTrans != null)
        {
            BGObjectPoolManager.Instance.Destroy(npcInfoTrans.gameObject);
            npcInfoTrans = null;
            npcInfoTexts = null;
            mNpcInfoMoveNode = null;
            mNpcInfoRectTrans = null;
        }
        // The slot is nulled even when no panel existed, while the stored owner id is left
        // unchanged.
        if (mIsRedTeam)
            mNpcInfoTransRed = null;
        else
            mNpcInfoTransBlue = null;

        mHaveNPCInfo = false;
    }

    bool IsNpcInfoCanOpr()
    {
        // Checks only the slot of this instance's current team, as set by its latest ShowNpcInfo.
        if (mIsRedTeam && mNetId != mHaveInfoRedResID)
            return false;

        if (!mIsRedTeam && mNetId != mHaveInfoBlueResID)
            return false;

        return true;
    }    

    class NpcInfoItem
    {
        public Text resIdTxt;
        public Text hpTxt;
        public Text hdTxt;
        public Text defTxt;
        public Text hdDefTxt;
        public Text buffIdTxt;
        public Text aiIdTxt;
    }
}
