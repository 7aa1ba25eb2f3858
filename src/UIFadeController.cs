/*
 * Fades the CanvasGroup alpha between two values over a set time after FadeTrigger. Enabling sets
 * alpha to 1 and disabling sets it to 0, and both cancel a running fade.
 */
using UnityEngine;

public class UIFadeController : MonoBehaviour
{
    private float mDuration = 0;
    private CanvasGroup mCGCom;

    private float mRemainTime;
    private bool mStartFade = false;
    private float mStartValue;
    private float mEndValue;
    private float mCurValue;

    void Start()
    {
        // Start runs after the first OnEnable, so that first OnEnable finds mCGCom null and leaves
        // alpha unchanged.
        mCGCom = this.transform.GetComponent<CanvasGroup>();
    }

    void OnEnable()
    {
        if (mCGCom != null)
        {
            mCGCom.alpha = 1.0f;
        }
        mStartFade = false;
    }

    void OnDisable()
    {
        if (mCGCom != null)
        {
            mCGCom.alpha = 0.0f;
        }
        mStartFade = false;
    }

    public void FadeTrigger(float startValue, float endValue, float time)
    {
        mStartFade   = true;
        mDuration    = time;
        mRemainTime  = time;
        mStartValue  = startValue;
        mEndValue    = endValue;
    }

    void Update()
    {
        if (!mStartFade || mCGCom == null)
        {
            return;
        }
        mRemainTime -= Time.deltaTime;
        // Progress is elapsed time over duration, clamped to 0..1. Example: fading from 1 to 0
        // over 2 s gives alpha 0.75 after 0.5 s.
        mCurValue = Mathf.Lerp(mStartValue, mEndValue, Mathf.Clamp01((mDuration - mRemainTime) / mDuration));
        mCGCom.alpha = mCurValue;
        // The fade stops once the set time has run out. The object deactivates itself when the target
        // was 0 or below.
        if (mRemainTime <= 0)
        {
            if (mEndValue <= 0)
            {
                this.gameObject.SetActive(false);
            }
            mStartFade = false;
        }
    }
}
