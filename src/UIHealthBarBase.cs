/*
 * Shared logic for a unit's overhead health bar. Subclasses build an HpBarTransInfo and hand it to
 * InitHpBarCanvas, and the per-frame calls then drive it. UpdateHpState polls the unit's
 * attributes by mNetID and stores the fraction in mCurrHpAmount; for hit-shown bars it also shows
 * the canvas and starts an UpdateHpAmount tween. UpdateLastHitTime hides the bar again once
 * mHpBarKeepTime has passed since mLastHitTime. UnitDead and Release reset this shared state, and
 * Release also kills the tweens targeting this object and returns the canvas to the pool.
 */
using UnityEngine;
using System;
using DG.Tweening;

public abstract class UIHealthBarBase : UIHealthBarRoot
{
    // 血量显示类型
    public enum HpShowType
    {
        eAttackShow = 1,   // 受击显示
        eNoneShow = 2,     // 不显示
        eAlwaysShow = 3,   // 总是显示
    }

    // 血条上特殊样式
    public enum HpBarStyle
    {
        eNormal = 0,           // 普通
        eSuper = 1,            // 大招
        eImmune = 2,         // 无敌
    }

    // 血条CanvasUI信息
    public class HpBarTransInfo
    {
        /// <summary>
        /// Set false when the fill tween starts and true when it completes.
        /// </summary>
        public bool isAnimOver = false;
        public BGCUFastDecalSprite mHpImg = null;                 // 血条
        public BGCUFastDecalSprite mHpFrame = null;              // 血条框
        public BGCUFastDecalSprite mTimerImg = null;             // 计时框
        public BGCUFastDecalSprite mHpShadowImg = null;      // 伤害血条
        public BGCUFastDecalSprite mTxtBgImg = null;              // 文本背景图
        public BGCUFastDecalSprite mIconImg = null;               // 技能图标
        public BGCUFastDecalCanvas mHpBarCanvas = null;        // 总画布

        public void Reset()
        {
            isAnimOver = false;
            mHpImg = null;
            mHpFrame = null;
            mTimerImg = null;
            mTxtBgImg = null;
            mIconImg = null;
            mHpShadowImg = null;
            mHpBarCanvas = null;
        }
    }

    /// <summary>
    /// Null until a subclass builds its canvas; most methods here return early while it is null,
    /// and Release sets it back to null.
    /// </summary>
    public HpBarTransInfo mTransInfo = null;
    protected HpShowType mShowType = HpShowType.eAttackShow;
    protected HpBarType mHpBarType;
    protected int mNetID = 0;
    /// <summary>
    /// Zero means no hide is pending; UpdateLastHitTime only counts from a nonzero value.
    /// </summary>
    protected float mLastHitTime = 0f;
    protected float mHpBarKeepTime = 2.0f;
    /// <summary>
    /// -1 marks a fresh or dead unit, so the first reading after it sets the fill without counting
    /// as a hit.
    /// </summary>
    protected float mCurrHpAmount = -1f;

    public abstract void Create(Camera renderCamera, int unitNetId, float apearDelay);
    public abstract void Update();
    public abstract void ChangeHealthBarState(int hpBarState, float bfTime);
    protected UIHealthBarBase() { }

    /// <summary>
    /// 检测血量更新
    /// </summary>
    public void UpdateHpState()
    {
        double maxhp = BattleLogicUtil.GetUnitAttr(mNetID, 4);
        double currenthp = BattleLogicUtil.GetUnitAttr(mNetID, 1);
        // A zero maximum leaves the bar unchanged instead of dividing by zero.
        if (maxhp == 0)
        {
            return;
        }
        // 当前血量
        float hpAmount = Mathf.Clamp01((float)(currenthp / maxhp));
        if (hpAmount != mCurrHpAmount)
        {
            // 受击显示
            if (mShowType == HpShowType.eAttackShow && mCurrHpAmount > 0f)
            {
                mLastHitTime = Time.time;
                ActiveHealthBar(true);
                mCurrHpAmount = hpAmount;

                // 血条信息
                UpdateHpAmount();
            }
            else
            {
                mCurrHpAmount = hpAmount;
                mTransInfo.mHpImg.fillAmount = mCurrHpAmount;
            }
        }
    }

    /// <summary>
    /// 更新最后受击秒数
    /// </summary>
    public void UpdateLastHitTime()
    {
        if (IsHpBarActive() && mShowType == HpShowType.eAttackShow)
        {
            // Example: a hit at 10.0s with the default 2s keep time hides the bar on the first
            // check at or after 12.0s; each new hit moves that point forward.
            if (mLastHitTime != 0f && ((Time.time - mLastHitTime) >= mHpBarKeepTime))
            {
                mLastHitTime = 0f;
                ActiveHealthBar(false);
            }
        }
    }

    /// <summary>
    /// 更新血条信息(针对血条下降操作)
    /// </summary>
    public void UpdateHpAmount()
    {
        if (mTransInfo == null)
        {
            return;
        }
        // Tweens the fill from its current value to mCurrHpAmount over 0.2s. SetTarget(this) lets
        // DOTween.Kill(this) in Release stop it.
        var hpTween = DOTween.To(() => { return mTransInfo.mHpImg.fillAmount; }, (x) => {
            mTransInfo.mHpImg.fillAmount = x;
        }, mCurrHpAmount, 0.2f).SetEase(Ease.OutSine).SetTarget(this);
        hpTween.OnStart(() => { mTransInfo.isAnimOver = false; });
        hpTween.OnComplete(() => { mTransInfo.isAnimOver = true; });
    }

    /// <summary>
    /// 初始化血条Canvas
    /// </summary>
    public void InitHpBarCanvas(HpBarTransInfo hpBarInfo)
    {
        // Keeps only the first info; later calls are ignored until Release clears mTransInfo.
        if (mTransInfo != null || hpBarInfo == null)
        {
            return;
        }
        mTransInfo = hpBarInfo;
    }

    /// <summary>
    /// 检测血条是否激活状态
    /// </summary>
    /// <returns></returns>
    public bool IsHpBarActive()
    {
        if (mTransInfo == null)
        {
            return false;
        }
        // activeSelf reads the canvas's own flag, so a hidden parent does not make this false.
        return mTransInfo.mHpBarCanvas.gameObject.activeSelf;
    }

    /// <summary>
    /// 设置血条激活状态
    /// </summary>
    public void ActiveHealthBar(bool isActive)
    {
        if (mTransInfo == null)
        {
            return;
        }
        if (IsHpBarActive() != isActive)
        {
            mTransInfo.mHpBarCanvas.gameObject.SetActive(isActive);
        }
    }

    /// <summary>
    /// 更新血条位置
    /// </summary>
    public void UpdateHealthBarPos(Vector3 worldPos)
    {
        if (mTransInfo != null && IsHpBarActive())
        {
            // Rounds the height up to a whole number, e.g. 3.2 becomes 4 and -0.5 becomes 0.
            worldPos.y = (float)Math.Ceiling(worldPos.y);
            mTransInfo.mHpBarCanvas.fdTransform.position = worldPos;
        }
    }

    /// <summary>
    /// 单位死亡后的操作
    /// </summary>
    public virtual void UnitDead()
    {
        mLastHitTime = 0f;
        // Going back to -1 makes the next UpdateHpState set the fill directly rather than showing
        // the bar as hit.
        mCurrHpAmount = -1f;
        ActiveHealthBar(false);
    }

    /// <summary>
    /// 血条释放
    /// </summary>
    public virtual void Release()
    {
        if (mTransInfo == null)
        {
            return;
        }
        mNetID = 0;
        mShowType = HpShowType.eAttackShow;
        // Stops the fill tween before the sprite it writes to is released.
        DOTween.Kill(this);
        BGObjectPoolManager.Instance.Destroy(mTransInfo.mHpBarCanvas.gameObject, -1f);
        // Drops every sprite and canvas reference after the canvas object has been handed back to
        // the pool.
        mTransInfo.Reset();
        mTransInfo = null;
    }
}
