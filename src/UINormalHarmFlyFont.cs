/*
 * Shows a rising damage number over a unit as a TextMesh. Create reuses an idle entry from the
 * base class and restyles it when one is returned; otherwise it builds a new one from the pool and
 * registers it. It then plays the player or enemy animation depending on isHero. Each animation
 * shrinks the text, fades its color to mColorMiddle, then moves it up while fading to mColorHide.
 * On completion it hides the object and restores its color and local position.
 */
using UnityEngine;
using DG.Tweening;

class UINormalHarmFlyFont : UIBattleFlyFontBase
{
    public static string NormalHarmFlyFont = "Prefab/UIPrefab/UIBattle/OverHead_FD/normal_harm_fly_font_fd";
    /// <summary>
    /// Local start position of the text child; every animation ends by moving it back here.
    /// </summary>
    protected static Vector3 mTxtInitPos = new Vector3(0, 0.5f, 0);
    /// <summary>
    /// One-slot array shared by all ApplyFlyFontStyle calls of this instance; its material is
    /// overwritten on each styling.
    /// </summary>
    private Material[] mFontMeshs = new Material[1];
    public UINormalHarmFlyFont()
    {
    }

    public override void Create(Camera renderCamera, bool isHero, string hitVal)
    {
        FlyFontTransInfo transInfo = GetReleaseFlyFontTransInfo();
        if (transInfo == null)
        {
            mUICamera = renderCamera;
            UIHealthBarRoot.InitRootCanvas();
            transInfo = InitBarTrans(isHero);
        }
        else
        {
            // A reused entry may still carry the other side's font, so the style is applied again.
            ApplyFlyFontStyle(transInfo, isHero);
        }
        
        if (isHero)
        {
            PlayPlayerAnim(transInfo, hitVal);
        }
        else
        {
            PlayEnemyAnim(transInfo, hitVal);
        }
    }

    private void ApplyFlyFontStyle(FlyFontTransInfo transInfo, bool isHeroHit)
    {
        if (isHeroHit)
        {
            // Player hits load the player material and font pair, and all other hits load the
            // enemy pair.
            mFontMeshs[0] = LuaUtil.CreateResource("FlyFonts/dmgNor_player.mat") as Material;
            transInfo.mFlyFontTxt.font = LuaUtil.CreateResource("FlyFonts/dmgNor_player.fontsettings") as Font;
        }
        else
        {
            mFontMeshs[0] = LuaUtil.CreateResource("FlyFonts/dmgNor_enemy.mat") as Material;
            transInfo.mFlyFontTxt.font = LuaUtil.CreateResource("FlyFonts/dmgNor_enemy.fontsettings") as Font;
        }
        transInfo.mFlyFontMesh.materials = mFontMeshs;
    }

    /// <summary>
    /// 初始化TransInfo信息
    /// </summary>
    private FlyFontTransInfo InitBarTrans(bool isHeroHit)
    {
        FlyFontTransInfo transInfo = new FlyFontTransInfo();
        GameObject trHarmObj = BGObjectPoolManager.Instance.InstantiateObejctFromBundle(NormalHarmFlyFont, "ui_health_bar");
        transInfo.mFlyFontTran = trHarmObj.transform;
        transInfo.mMeshTxtTran = trHarmObj.transform.Find("txt_state");
        transInfo.mFlyFontTxt = transInfo.mMeshTxtTran.GetComponent<TextMesh>();
        transInfo.mFlyFontMesh = transInfo.mMeshTxtTran.GetComponent<MeshRenderer>();
        ApplyFlyFontStyle(transInfo, isHeroHit);

        transInfo.mFlyFontTran.SetParent(UIHealthBarRoot.arrHpNode[(int)UIHealthBarRoot.HpBarType.eFlyFontRt]);
        transInfo.mFlyFontTran.localScale = Vector3.one;
        transInfo.mFlyFontTran.position = mCurUnitPos;
        // Starts hidden; the animation methods switch it on.
        transInfo.mFlyFontTran.gameObject.SetActive(false);
        AddFlyFontTransInfo(transInfo);
        return transInfo;
    }

    /// <summary>
    /// 玩家攻击动画
    /// </summary>
    protected void PlayPlayerAnim(FlyFontTransInfo transInfo, string hitVal)
    {
        // An entry whose object is still visible is mid-animation and is left alone, so this hit's
        // number is not shown.
        if (transInfo == null || IsFlyFontActive(transInfo.mFlyFontTran))
        {
            return;
        }
        transInfo.mFlyFontTxt.text = hitVal;
        transInfo.mFlyFontTxt.characterSize = 0.35f;
        transInfo.mFlyFontTran.position = mCurUnitPos;
        ActiveFlyFont(transInfo.mFlyFontTran, true);

        // Timeline: size goes from 0.35 to 0.13 in 0.12s, then a 0.6s hold during which the color
        // fades to mColorMiddle, then a 0.7s rise to local y 0.7 while fading to mColorHide, 1.42s
        // in all.
        Sequence sqFontAnim = DOTween.Sequence();
        // 第一阶段(大小)
        sqFontAnim.Append(DOTween.To(() =>
        {
            return transInfo.mFlyFontTxt.characterSize;
        }, x => transInfo.mFlyFontTxt.characterSize = x, 0.13f, 0.12f).SetEase(Ease.OutSine));
        // 第二阶段(颜色)
        sqFontAnim.AppendInterval(0.6f);
        // Join places this tween at the start of the interval just appended, so the fade spans the
        // hold.
        sqFontAnim.Join(DOTween.To(() =>
        {
            return transInfo.mFlyFontTxt.color;
        }, x => transInfo.mFlyFontTxt.color = x, mColorMiddle, 0.6f).SetEase(Ease.InQuad));
        // 第三阶段(偏移)
        sqFontAnim.Append(transInfo.mMeshTxtTran.DOLocalMoveY(0.7f, 0.7f).SetEase(Ease.InQuad));
        sqFontAnim.Join(DOTween.To(() =>
        {
            return transInfo.mFlyFontTxt.color;
        }, x => transInfo.mFlyFontTxt.color = x, mColorHide, 0.7f).SetEase(Ease.InQuad));
        // 回收资源
        sqFontAnim.OnComplete(() =>
        {
            // Restoring color and position here lets the next play of this entry start from the
            // same look.
            ActiveFlyFont(transInfo.mFlyFontTran, false);
            transInfo.mFlyFontTxt.color = Color.white;
            transInfo.mMeshTxtTran.localPosition = mTxtInitPos;
            // Set true only here, after the reset above.
            transInfo.isAnimOver = true;
        });
    }

    /// <summary>
    /// 敌人攻击动画
    /// </summary>
    protected void PlayEnemyAnim(FlyFontTransInfo transInfo, string hitVal)
    {
        if (transInfo == null || IsFlyFontActive(transInfo.mFlyFontTran))
        {
            return;
        }
        transInfo.mFlyFontTxt.text = hitVal;
        // Enemy timing: size goes from 0.4 to 0.13 in 0.14s, then a 0.5s hold with the middle
        // fade, then the same 0.7s rise and fade, 1.34s in all.
        transInfo.mFlyFontTxt.characterSize = 0.4f;
        transInfo.mFlyFontTran.position = mCurUnitPos;
        ActiveFlyFont(transInfo.mFlyFontTran, true);

        Sequence sqFontAnim = DOTween.Sequence();
        // 第一阶段(大小)
        sqFontAnim.Append(DOTween.To(() =>
        {
            return transInfo.mFlyFontTxt.characterSize;
        }, x => transInfo.mFlyFontTxt.characterSize = x, 0.13f, 0.14f).SetEase(Ease.OutSine));
        // 第二阶段(颜色)
        sqFontAnim.AppendInterval(0.5f);
        // Joined to the 0.5s interval, so the fade to mColorMiddle runs during the hold.
        sqFontAnim.Join(DOTween.To(() =>
        {
            return transInfo.mFlyFontTxt.color;
        }, x => transInfo.mFlyFontTxt.color = x, mColorMiddle, 0.5f).SetEase(Ease.InQuad));
        // 第三阶段(偏移)
        sqFontAnim.Append(transInfo.mMeshTxtTran.DOLocalMoveY(0.7f, 0.7f).SetEase(Ease.InQuad));
        sqFontAnim.Join(DOTween.To(() =>
        {
            return transInfo.mFlyFontTxt.color;
        }, x => transInfo.mFlyFontTxt.color = x, mColorHide, 0.7f).SetEase(Ease.InQuad));
        // 回收资源
        sqFontAnim.OnComplete(() =>
        {
            ActiveFlyFont(transInfo.mFlyFontTran, false);
            transInfo.mFlyFontTxt.color = Color.white;
            transInfo.mMeshTxtTran.localPosition = mTxtInitPos;
            transInfo.isAnimOver = true;
        });
    }
}
