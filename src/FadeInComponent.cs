/*
 * Fades a renderer by swapping its materials for copies of a shared invisible material and
 * animating _InvisibleAlpha and _RimLightInten through a property block. Init runs on Awake and
 * builds one replacement per original material, copying the texture and properties. EnableMaterial
 * subscribes OnUpdate to FadeInController, swaps the replacements in and sets the start values.
 * OnUpdate advances along speedCurve after the delay. When both values are within 0.05 of their
 * targets, DisableMaterial restores the originals and unsubscribes. Disabling the object also ends
 * the fade, and with ImmediateRun set, enabling the object starts one.
 */
using UnityEngine;

public class FadeInComponent : FadeInComAbstract
{
    public bool ImmediateRun = false;

    // 材质是否已经被更改过（开始渐变）
    private bool mMatEnabled = false;

    // 本次渐变剩余的延迟时间
    private float mDelayLeft;

    /// <summary>
    /// Asset path of the invisible material, which is loaded once for each original material slot.
    /// </summary>
    protected const string MAT_INVISIBLE_PATH = "Material/efx/mat_invisible.mat";

    // 渐变的渲染对象
    protected Renderer _render;

    // 渐变中的原始材质
    protected Material[] _originMats;

    // 渐变中替换的材质
    protected Material[] _tempMats;

    protected MaterialPropertyBlock _curMatBlock;

    /// <summary>
    /// Seconds of fade remaining, reset to mDurationTime on each start.
    /// </summary>
    protected float lastTime;

    // 上次修改的alpha的差
    protected float deltaAlpha;

    // 上次修改的rimlight的差值
    protected float deltaRim;

    // 是否正在渐变中
    protected bool running;

    public bool IsRunning()
    {
        return running;
    }

    // Use this for initialization
    void Awake()
    {
        Init();
    }

    public void Init()
    {
        _curMatBlock = new MaterialPropertyBlock();
        _render = GetComponent<Renderer>();
        if (_render == null)
        {
            _render = GetComponentInChildren<Renderer>();
        }
        if (_render == null)
        {
            DestroyImmediate(this);
            return;
        }

        _originMats = _render.materials;
        _render.GetPropertyBlock(_curMatBlock);
        // One replacement per original slot keeps the indices aligned when the arrays are swapped.
        _tempMats = new Material[_originMats.Length];
        for (int i = 0; i < _tempMats.Length; i++)
        {
            _tempMats[i] = BGObjectPoolManager.Instance.LoadAsset<Material>(MAT_INVISIBLE_PATH, true);
            _tempMats[i].mainTexture = _originMats[i].mainTexture;
            try
            {
                _tempMats[i].CopyPropertiesFromMaterial(_originMats[i]);
            }
            catch (System.Exception e)
            {
                Debug.LogError(e.ToString());

                // If a property copy fails, the loop stops and the later slots stay null.
                break;
            }
        }
    }

    void OnEnable()
    {
        // 当设置为直接启用时（与Awake的区别在于其他对象启用该对象）。
        if (ImmediateRun)
        {
            EnableMaterial();
        }
    }

    void OnDisable()
    {
        // Disabling the object ends any running fade and puts the original materials back.
        DisableMaterial();
    }

    public void RefreshMat()
    {
        try
        {
            if (!running)
            {
                return;
            }

            // The current materials are re-read before the swap, so DisableMaterial restores
            // whatever the renderer had when this fade started.
            _originMats = _render.materials;
            _render.materials = _tempMats;

            deltaAlpha = mTargetAlpha - mStartAlpha;
            deltaRim = mTargetRimLightInten - mStartRimLightInten;
        }
        catch (System.Exception)
        {
        }
    }

    /// <summary>
    /// Retargets a running fade without restarting it. Start values and elapsed time are kept, so
    /// progress continues from the current t toward the new targets. When nothing is running, the
    /// call is ignored.
    /// </summary>
    public void RefreshProperty(float targetAlpha, float targetRimLightInten)
    {
        if (!running)
        {
            return;
        }

        mTargetAlpha = targetAlpha;
        mTargetRimLightInten = targetRimLightInten;

        deltaAlpha = mTargetAlpha - mStartAlpha;
        deltaRim = mTargetRimLightInten - mStartRimLightInten;
    }

    public override void EnableMaterial()
    {
        // Restarting a running fade first restores the originals and unsubscribes. This way the
        // delegate is not added twice, and RefreshMat captures the originals rather than the
        // replacements.
        if (running)
        {
            DisableMaterial();
        }

        FadeInController.Instance.updateDelegate += this.OnUpdate;

        lastTime = mDurationTime;
        mDelayLeft = mDelayTime;
        // running must be true before RefreshMat is called, because RefreshMat otherwise returns
        // without swapping the materials or computing the deltas.
        running = true;

        RefreshMat();

        _curMatBlock.SetFloat(ShaderConst._InvisibleAlpha, mStartAlpha);
        _curMatBlock.SetFloat(ShaderConst._RimLightInten, mStartRimLightInten);
        _render.SetPropertyBlock(_curMatBlock);
    }

    public void DisableMaterial()
    {
        running = false;
        if (_render != null)
        {
            _render.materials = _originMats;

            // fix _InvisibleAlpha 0 0 material 
            if (_render.materials[0].shader.name != _tempMats[0].shader.name)
            {
                // When the restored shader differs from the invisible one, GSE_RIM_LIGHT is turned
                // off on every restored material.
                for (int i = 0; i < _render.materials.Length; i++)
                {
                    _render.materials[i].DisableKeyword("GSE_RIM_LIGHT");
                }
            }
        }

        FadeInController.Instance.updateDelegate -= this.OnUpdate;
    }

    public override void OnUpdate()
    {
        if (!running)
        {
            return;
        }

        // The delay counts down on its own copy, so mDelayTime stays unchanged for later restarts.
        if (mDelayLeft > 0.00f)
        {
            mDelayLeft -= Time.deltaTime;
            return;
        }

        if (lastTime > 0.00f)
        {
            lastTime -= Time.deltaTime;
        }

        // Example: with duration 2 and lastTime 0.5, t is 0.75. With the linear curve, alpha going
        // from 0 to 1 and rim going from 1 to 0, alpha is 0.75 and rim is 0.25.
        float t = 1.00f - (lastTime / mDurationTime);

        float _alpha = this.mStartAlpha + this.deltaAlpha * speedCurve.Evaluate(t);
        float _r = this.mStartRimLightInten + this.deltaRim * speedCurve.Evaluate(t);
        if (mTargetAlpha != _alpha)
        {
            _curMatBlock.SetFloat(ShaderConst._InvisibleAlpha, _alpha);
        }
        if (mTargetRimLightInten != _r)
        {
            _curMatBlock.SetFloat(ShaderConst._RimLightInten, _r);
        }
        // The fade ends only when both values are within 0.05 of their targets. DisableMaterial
        // then restores the originals without applying this tick's block.
        if (IsValueCloseTo(mTargetAlpha, _alpha) && IsValueCloseTo(mTargetRimLightInten, _r))
        {
            DisableMaterial();
        }
        else
        {
            _render.SetPropertyBlock(_curMatBlock);
        }
    }

    /// <summary>
    /// Moves v toward targetV by the larger of the gap and minSpeed, times dt, without
    /// overshooting. Example: v 0, target 1, minSpeed 0.5 and dt 0.1 give 0.1.
    /// </summary>
    private static float ValueMoveTo(float v, float targetV, float minSpeed, float dt)
    {
        float move = Mathf.Max(Mathf.Abs(v - targetV), minSpeed) * dt;
        if (v > targetV)
        {
            float newV = v - move;
            newV = newV < targetV ? targetV : newV;
            return newV;
        }
        else
        {
            float newV = v + move;
            newV = newV > targetV ? targetV : newV;
            return newV;
        }
    }

    /// <summary>
    /// The 0.05 tolerance decides when a fade counts as finished.
    /// </summary>
    private bool IsValueCloseTo(float v, float targetV)
    {
        return Mathf.Abs(v - targetV) < 0.05f;
    }
}
