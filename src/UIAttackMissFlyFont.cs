/*
 * Shows a miss marker above a unit as a decal sprite rather than text. The sprite scales down and
 * fades in, holds, then its canvas drifts up and fades out. Like the critical-hit font, it reuses
 * a finished entry from the base class before building a new pooled instance. The completion
 * callback resets the entry and flags it reusable. Hero and enemy hits look the same.
 */
using DG.Tweening;
using UnityEngine;

class UIAttackMissFlyFont : UIBattleFlyFontBase
{
    public static string AttackMissFlyFont = "Prefab/UIPrefab/UIBattle/OverHead_FD/attack_miss_fly_font_fd";

    #region public方法
    public override void Create(Camera renderCamera, bool isHero, string hitVal)
    {
        FlyFontTransInfo fontInfo = null;
        fontInfo = GetReleaseFlyFontTransInfo();
        if (fontInfo == null)
        {
            mUICamera = renderCamera;
            InitRootCanvas();
            fontInfo = InitBarTrans(isHero);
        }

        PlayFlyFontAnim(fontInfo);
    }
    #endregion

    #region private方法
    private FlyFontTransInfo InitBarTrans(bool isHeroHit)
    {
        FlyFontTransInfo newTrans = new FlyFontTransInfo();
        GameObject go = BGObjectPoolManager.Instance.InstantiateObejctFromBundle(AttackMissFlyFont, "ui_health_bar");
        newTrans.mFlyFontTran = go.transform;
        newTrans.mFlyFontCanvas = go.GetComponent<BGCUFastDecalCanvas>();
        // These entries have no MeshRenderer, so the base class gives them no sorting order.
        newTrans.mFlyFontSprite = newTrans.mFlyFontCanvas.GetSpriteByName("img_state");
        newTrans.mFlyFontTran.SetParent(arrHpNode[(int)HpBarType.eFlyFontRt]);

        newTrans.mFlyFontTran.localScale = Vector3.one;
        newTrans.mFlyFontTran.position = mCurUnitPos;

        newTrans.mFlyFontTran.gameObject.SetActive(false);
        AddFlyFontTransInfo(newTrans);

        return newTrans;
    }

    protected void PlayFlyFontAnim(FlyFontTransInfo transInfo)
    {
        if (transInfo == null || IsFlyFontActive(transInfo.mFlyFontTran))
        {
            return;
        }
        transInfo.mFlyFontTran.position = mCurUnitPos;
        ActiveFlyFont(transInfo.mFlyFontTran, true);
        Sequence play = DOTween.Sequence();
        // Starts from the 1.3 scale and transparent colour left by the previous completion. In the
        // first 0.1 s it scales to 1 and fades to opaque. After a 0.5 s hold the canvas moves to
        // local Y 0.36 and fades out over 0.3 s, ending at 0.9 s.
        play.Append(DOTween.To(() => transInfo.mFlyFontSprite.localScale, x => transInfo.mFlyFontSprite.localScale = x, Vector3.one, 0.1f).SetEase(Ease.InOutQuint));
        play.Join(DOTween.To(() => transInfo.mFlyFontSprite.color, x => transInfo.mFlyFontSprite.color = x, Color.white, 0.1f).SetEase(Ease.InOutQuint));
        play.AppendInterval(0.5f);
        play.Append(DOTween.To(() => transInfo.mFlyFontCanvas.fdTransform.localPosition, x => transInfo.mFlyFontCanvas.fdTransform.localPosition = x, mMovePos, 0.3f).SetEase(Ease.OutQuint));
        play.Join(DOTween.To(() => transInfo.mFlyFontSprite.color, x => transInfo.mFlyFontSprite.color = x, mColorHide, 0.3f).SetEase(Ease.OutQuint));
        play.OnComplete(() =>
        {
            ActiveFlyFont(transInfo.mFlyFontTran, false);
            // Colour is not reset here; the next run's opening tween brings it back to white.
            transInfo.mFlyFontSprite.localScale = mMaxScale;
            transInfo.mFlyFontCanvas.fdTransform.localPosition = Vector3.zero;
            transInfo.isAnimOver = true;
        });
    }
    #endregion

    Vector3 mMaxScale = new Vector3(1.3f, 1.3f, 1.3f);
    Vector3 mMovePos = new Vector3(0, 0.36f, 0);
}
