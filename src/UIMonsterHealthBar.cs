/*
 * Enemy overhead bar, built the same way as the hero bar. Its canvas goes under the monster node,
 * and only the fill and shadow sprites are looked up, so it has no style or countdown parts and
 * its Update and ChangeHealthBarState do nothing.
 */
using UnityEngine;
using DG.Tweening;
/*************** 有敌方头顶血条 ***************/
public class UIMonsterHealthBar : UIHealthBarBase
{
    public static string TemplateMonsterHealthBar = "Prefab/UIPrefab/UIBattle/OverHead_FD/template_health_bar_monster_fd";
    public UIMonsterHealthBar()
    {
    }

    /// <summary>
    /// 创建血条
    /// </summary>
    public override void Create(Camera renderCamera, int unitNetId, float apearDelay)
    {
        mNetID = unitNetId;
        // The canvas is built once. It starts hidden unless mShowType is eAlwaysShow, so a
        // hit-shown bar appears through UpdateHpState when health changes after the first reading.
        if (mTransInfo == null)
        {
            mUICamera = renderCamera;
            UIHealthBarRoot.InitRootCanvas();
            InitBarTrans();
            if (mShowType == HpShowType.eAlwaysShow)
            {
                ActiveHealthBar(true);
            }
            else
            {
                ActiveHealthBar(false);
            }
        }
    }

    /// <summary>
    /// 初始化血条信息
    /// </summary>
    public void InitBarTrans()
    {
        mTransInfo = new HpBarTransInfo();
        GameObject hpBarGo = BGObjectPoolManager.Instance.InstantiateObejctFromBundle(TemplateMonsterHealthBar, "ui_health_bar");
        mTransInfo.mHpBarCanvas = hpBarGo.GetComponent<BGCUFastDecalCanvas>();
        // eMonsterHp resolves to the unit_node child, which pet bars also use.
        mTransInfo.mHpBarCanvas.mTransform.SetParent(UIHealthBarRoot.arrHpNode[(int)HpBarType.eMonsterHp]);
        mTransInfo.mHpBarCanvas.fdTransform.localScale = Vector3.one;
        mTransInfo.mHpImg = mTransInfo.mHpBarCanvas.GetSpriteByName("img_hp");
        mTransInfo.mHpShadowImg = mTransInfo.mHpBarCanvas.GetSpriteByName("img_hp_shadow");
        mTransInfo.mHpImg.fillAmount = 1f;
        mTransInfo.mHpShadowImg.fillAmount = 0f;

        mTransInfo.mHpBarCanvas.fdTransform.position = mCurUnitPos;
        InitHpBarCanvas(mTransInfo);
    }

    /// <summary>
    /// 更新函数
    /// </summary>
    public override void Update()
    {

    }

    /// <summary>
    /// 血条状态切换(如：大招激活状态，无敌状态等)
    /// 无敌状态 = 6; // 判断当前无敌状态 和大招无敌(无敌 = 14)
    /// 大招符文 = 11;
    /// </summary>
    public override void ChangeHealthBarState(int hpBarState, float bfTime)
    {

    }
}
