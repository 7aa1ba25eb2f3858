/*
 * Shows a critical-hit number above a unit as a TextMesh that shrinks in, holds, then rises and
 * fades out. Hero and enemy hits use different materials, fonts, sizes and timings. Create first
 * asks the base class for a finished entry to reuse, and only builds a new pooled prefab instance
 * when none is free. A reused entry is restyled for the side being hit, because it may last have
 * shown the other side. Each animation's completion callback hides the node, restores its start
 * state and flags it finished, and that flag is what lets a later Create reuse it.
 */
using DG.Tweening;
using UnityEngine;

class UIAttackCritFlyFont : UIBattleFlyFontBase
{
    public static string AttackCritFlyFont = "Prefab/UIPrefab/UIBattle/OverHead_FD/attack_crit_fly_font_fd";

    /// <summary>
    /// Single-slot array shared by every style change: slot 0 is overwritten and the whole array is
    /// assigned to the renderer's materials.
    /// </summary>
    Material[] mFontMeshs = new Material[1];

    /// <summary>
    /// Local start position of the text child, restored after each animation because the rise tween
    /// moves it upward.
    /// </summary>
    protected static Vector3 mTxtInitPos = new Vector3(0.7f, 1.4f, 0);

    #region public方法
    public override void Create(Camera renderCamera, bool isHero, string hitVal)
    {
        FlyFontTransInfo fontInfo = null;
        fontInfo = GetReleaseFlyFontTransInfo();
        if (fontInfo == null)
        {
            mUICamera = renderCamera;
            InitRootCanvas();
            // InitBarTrans already applies the style, so only the reuse branch calls
            // ApplyFlyFontStyle itself.
            fontInfo = InitBarTrans(isHero);
        }
        else
        {
            ApplyFlyFontStyle(fontInfo, isHero);
        }

        if (isHero)
        {
            PlayPlayerAnim(fontInfo, hitVal);
        }
        else
        {
            PlayEnemyAnim(fontInfo, hitVal);
        }
    }
    #endregion

    #region private方法
    private void ApplyFlyFontStyle(FlyFontTransInfo newTrans, bool isHeroHit)
    {
        if (isHeroHit)
        {
            mFontMeshs[0] = LuaUtil.CreateResource("FlyFonts/dmgCri_player.mat") as Material;
            newTrans.mFlyFontTxt.font = LuaUtil.CreateResource("FlyFonts/dmgCri_player.fontsettings") as Font;
        }
        else
        {
            mFontMeshs[0] = LuaUtil.CreateResource("FlyFonts/dmgCri_enemy.mat") as Material;
            newTrans.mFlyFontTxt.font = LuaUtil.CreateResource("FlyFonts/dmgCri_enemy.fontsettings") as Font;
        }
        newTrans.mFlyFontMesh.materials = mFontMeshs;
    }

    private FlyFontTransInfo InitBarTrans(bool isHeroHit)
    {
        FlyFontTransInfo newTrans = new FlyFontTransInfo();
        GameObject go = BGObjectPoolManager.Instance.InstantiateObejctFromBundle(AttackCritFlyFont, "ui_health_bar");
        newTrans.mFlyFontTran = go.transform;
        // The text and its renderer live on the child named txt_state; the rise tween moves this
        // child, not the root.
        newTrans.mMeshTxtTran = go.transform.Find("txt_state");
        newTrans.mFlyFontTxt = newTrans.mMeshTxtTran.GetComponent<TextMesh>();
        newTrans.mFlyFontMesh = newTrans.mMeshTxtTran.GetComponent<MeshRenderer>();
        ApplyFlyFontStyle(newTrans, isHeroHit);
        newTrans.mFlyFontTran.SetParent(arrHpNode[(int)HpBarType.eFlyFontRt]);

        newTrans.mFlyFontTran.localScale = Vector3.one;
        newTrans.mFlyFontTran.position = mCurUnitPos;

        // Starts hidden so the IsFlyFontActive guard in the play methods lets the first animation
        // run.
        newTrans.mFlyFontTran.gameObject.SetActive(false);
        AddFlyFontTransInfo(newTrans);

        return newTrans;
    }

    protected void PlayPlayerAnim(FlyFontTransInfo transInfo, string hitVal)
    {
        // An active node is still mid-animation, so this hit is not shown rather than restarting
        // its tweens.
        if (transInfo == null || IsFlyFontActive(transInfo.mFlyFontTran))
        {
            return;
        }
        transInfo.mFlyFontTxt.text = "c\n" + hitVal;
        transInfo.mFlyFontTxt.characterSize = 0.35f;
        transInfo.mFlyFontTran.position = mCurUnitPos;
        ActiveFlyFont(transInfo.mFlyFontTran, true);
        Sequence play = DOTween.Sequence();
        // Timeline: the size drops from 0.35 to 0.1 in 0.06 s. The 0.7 s hold then starts, and the
        // joined fade to 80% alpha runs for 0.35 s alongside it. At 0.76 s the text rises to local
        // Y 2.4 while fading out, ending at 1.03 s.
        play.Append(DOTween.To(() => transInfo.mFlyFontTxt.characterSize, x => transInfo.mFlyFontTxt.characterSize = x, 0.1f, 0.06f).SetEase(Ease.InOutQuint));
        play.AppendInterval(0.7f);
        play.Join(DOTween.To(() => transInfo.mFlyFontTxt.color, x => transInfo.mFlyFontTxt.color = x, mColorMiddle, 0.35f).SetEase(Ease.OutQuint));
        play.Append(transInfo.mMeshTxtTran.DOLocalMoveY(2.4f, 0.27f).SetEase(Ease.OutQuint));
        play.Join(DOTween.To(() => transInfo.mFlyFontTxt.color, x => transInfo.mFlyFontTxt.color = x, mColorHide, 0.27f).SetEase(Ease.OutQuint));
        play.OnComplete(() =>
        {
            ActiveFlyFont(transInfo.mFlyFontTran, false);
            transInfo.mFlyFontTxt.color = Color.white;
            transInfo.mMeshTxtTran.localPosition = mTxtInitPos;
            transInfo.isAnimOver = true;
        });
    }

    protected void PlayEnemyAnim(FlyFontTransInfo transInfo, string hitVal)
    {
        if (transInfo == null || IsFlyFontActive(transInfo.mFlyFontTran))
        {
            return;
        }
        transInfo.mFlyFontTxt.text = "c\n" + hitVal;
        transInfo.mFlyFontTxt.characterSize = 0.4f;
        transInfo.mFlyFontTran.position = mCurUnitPos;
        ActiveFlyFont(transInfo.mFlyFontTran, true);
        Sequence play = DOTween.Sequence();
        // Same shape with enemy timings: 0.4 to 0.1 in 0.07 s, then a 0.5 s hold with a 0.28 s
        // fade to 80% alpha, then a 0.27 s rise and fade from 0.57 s to 0.84 s.
        play.Append(DOTween.To(() => transInfo.mFlyFontTxt.characterSize, x => transInfo.mFlyFontTxt.characterSize = x, 0.1f, 0.07f).SetEase(Ease.InOutQuint));
        play.AppendInterval(0.5f);
        play.Join(DOTween.To(() => transInfo.mFlyFontTxt.color, x => transInfo.mFlyFontTxt.color = x, mColorMiddle, 0.28f).SetEase(Ease.OutQuint));
        play.Append(transInfo.mMeshTxtTran.DOLocalMoveY(2.4f, 0.27f).SetEase(Ease.OutQuint));
        play.Join(DOTween.To(() => transInfo.mFlyFontTxt.color, x => transInfo.mFlyFontTxt.color = x, mColorHide, 0.27f).SetEase(Ease.OutQuint));
        play.OnComplete(() =>
        {
            ActiveFlyFont(transInfo.mFlyFontTran, false);
            transInfo.mFlyFontTxt.color = Color.white;
            transInfo.mMeshTxtTran.localPosition = mTxtInitPos;
            transInfo.isAnimOver = true;
        });
    }
    #endregion
}
