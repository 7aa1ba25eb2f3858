/*
 * A MonoBehaviour that loads GPU skinning animator data by path, shares it through
 * GPUSkinning_GlobalMgr.gsTorKeyValue, builds a GPUSkinning_Animator for its transform and
 * forwards awake, enable, disable, reset and destroy to it.
 */
using UnityEngine;
/// <summary>
/// GPUSKining组件
/// </summary>
[ExecuteInEditMode]
public class GPUSkinning_Com : MonoBehaviour
{

    [System.NonSerialized]
    private GPUSkinning.GPUSkinning_Animator animator;

    public string animatorPath;
    public string animatorControllerPath;

    public void SetAnimator(GPUSkinning.GPUSkinning_Animator value)
    {
        this.animator = value;
    }
    public GPUSkinning.GPUSkinning_Animator GetAnimator()
    {
        return animator;
    }

    void Awake()
    {
        // When animatorPath is null, nothing is loaded, and the animator must already have been
        // supplied through SetAnimator.
        if (animatorPath != null)
        {
            GPUSkinning.GPUSkinning_AnimatorData _animatorData = null;
            // Data already cached under this path is reused. Otherwise it is loaded from the
            // bundle and cached only if the load returned data, so a failed load is tried again by
            // the next component.
            if (GPUSkinning_GlobalMgr.gsTorKeyValue.ContainsKey(animatorPath) && GPUSkinning_GlobalMgr.gsTorKeyValue[animatorPath] != null)
            {
                _animatorData = GPUSkinning_GlobalMgr.gsTorKeyValue[animatorPath];
            }
            else
            {
                _animatorData = BGObjectPoolManager.Instance.LoadClassFromBundle<GPUSkinning.GPUSkinning_AnimatorData>(animatorPath, false);
                if (_animatorData != null)
                {
                    GPUSkinning_GlobalMgr.gsTorKeyValue[animatorPath] = _animatorData;
                }
            }

            if (animator == null)
            {
                animator = new GPUSkinning.GPUSkinning_Animator();
            }

            // A failed load keeps whatever data an animator passed to SetAnimator already holds.
            if (_animatorData != null)
            {
                animator.animatorData = _animatorData;
            }
        }
        animator.Awake(transform);
    }

    //-----------------------------------------------

    public void OnEnable()
    {

        if (animator != null)
            animator.Enable();
    }

    public void OnDisable()
    {

        if (animator != null)
            animator.Disable();
    }

    //-----------------------------------------------

    public void OnReset()
    {

        if (animator != null)
            animator.Reset();
    }

    //-----------------------------------------------

    public void OnUpdate()
    {

    }

    public void OnLateUpdate()
    {

    }

    //-----------------------------------------------

    public void OnDestroy()
    {
        // Disable turns the keyword off on this renderer's material instances.
        if (animator != null)
            animator.Disable();
    }
}
