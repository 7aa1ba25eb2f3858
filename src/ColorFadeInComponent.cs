/*
 * Fades a renderer in by driving the alpha of _Color through a MaterialPropertyBlock, and switches
 * opaque materials to alpha blending for the duration of the fade. Init runs on Awake. It finds a
 * renderer on this object or a child, or removes itself if there is none. It then records the
 * first material's colour, makes the materials transparent, sets alpha 0 and subscribes OnUpdate
 * to the shared FadeInController. EnableMaterial starts a fade from mStartAlpha. Each controller
 * tick, OnUpdate advances along speedCurve. When alpha comes within 0.05 of the target, it writes
 * the exact target, unsubscribes and restores the opaque settings.
 */
using UnityEngine;

public class ColorFadeInComponent : FadeInComAbstract
{
    public bool ImmediateRun = false;
    private Color srcColor = Color.white;

    // 渐变的渲染对象
    protected Renderer _render;

    // 渐变中的原始材质
    protected Material[] _originMats;

    /// <summary>
    /// Holds the _Color override that is applied to the renderer on each tick.
    /// </summary>
    protected MaterialPropertyBlock _curMatBlock;

    // 上次渐变的时间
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
            // With no renderer on this object or any child, the component removes itself, so it
            // never subscribes to the controller.
            DestroyImmediate(this);
            return;
        }

        _originMats = _render.materials;
        _render.GetPropertyBlock(_curMatBlock);
        // The RGB values of the first material's _Color stay fixed for the whole fade, and only
        // the alpha changes.
        srcColor = _originMats[0].GetColor(ShaderConst._Color);

        EnableTransparent();
        // Starting at alpha 0 keeps the object hidden until EnableMaterial runs.
        _curMatBlock.SetColor(ShaderConst._Color, new Color(1, 1, 1, 0));
        _render.SetPropertyBlock(_curMatBlock);

        FadeInController.Instance.updateDelegate += this.OnUpdate;
    }

    public override void EnableMaterial()
    {
        // running must be true before RefreshMat is called, because RefreshMat returns early
        // otherwise and deltaAlpha would stay unset.
        lastTime = mDurationTime;
        running = true;

        RefreshMat();
        
        srcColor.a = mStartAlpha;
        lastTime = mDurationTime;
        _curMatBlock.SetColor(ShaderConst._Color, srcColor);
        _render.SetPropertyBlock(_curMatBlock);
    }

    public void DisableMaterial()
    {
        running = false;
        FadeInController.Instance.updateDelegate -= this.OnUpdate;
        DisableTransparent();
    }

    public void RefreshMat()
    {
        try
        {
            if (!running)
            {
                return;
            }

            _originMats = _render.materials;

            deltaAlpha = mTargetAlpha - mStartAlpha;
            deltaRim = mTargetRimLightInten - mStartRimLightInten;
        }
        catch (System.Exception)
        {
        }
    }

    public override void OnUpdate()
    {
        if (!running)
        {
            return;
        }

        // The delay counts down on the shared mDelayTime field itself, and the fade begins once
        // that field reaches zero.
        if (mDelayTime > 0.00f)
        {
            mDelayTime -= Time.deltaTime;
            return;
        }

        if (lastTime > 0.00f)
        {
            lastTime -= Time.deltaTime;
        }

        // t rises from 0 to 1 as lastTime runs down. Example: with duration 1 and lastTime 0.25, t
        // is 0.75. With the linear curve, a start of 0 and a target of 1, alpha is then 0.75.
        float t = 1.00f - (lastTime / mDurationTime);
        float _alpha = mStartAlpha + this.deltaAlpha * speedCurve.Evaluate(t);
        if (mTargetAlpha != _alpha)
        {
            srcColor.a = _alpha;
            _curMatBlock.SetColor(ShaderConst._Color, srcColor);
        }

        // Once alpha is within 0.05 of the target, it snaps to the exact target and the fade ends.
        // For example, a target of 1 is reached as soon as alpha passes 0.95.
        if (IsValueCloseTo(mTargetAlpha, _alpha))
        {
            srcColor.a = mTargetAlpha;
            _curMatBlock.SetColor(ShaderConst._Color, srcColor);
            _render.SetPropertyBlock(_curMatBlock);
            DisableMaterial();
        }
        else
        {
            _render.SetPropertyBlock(_curMatBlock);
        }
    }

    /// <summary>
    /// Moves v toward targetV by the larger of the remaining gap and minSpeed, times dt, and clamps
    /// at the target. Example: v 0, target 1, minSpeed 0.5 and dt 0.1 give a move of 0.1.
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
    
    private bool IsValueCloseTo(float v, float targetV)
    {
        return Mathf.Abs(v - targetV) < 0.05f;
    }

    /// <summary>
    /// Only materials tagged Opaque are switched. They get standard alpha blend factors, no depth
    /// writes, the _ALPHABLEND_ON keyword and a queue one past Transparent.
    /// </summary>
    public void EnableTransparent()
    {
        if (_originMats != null)
        {
            for (int i = 0; i < _originMats.Length; ++i)
            {
                Material m = _originMats[i];
                bool isOpaque = m.GetTag("RenderType", false) == "Opaque";
                if (isOpaque)
                {
                    m.SetOverrideTag("RenderType", "Transparent");
                    m.SetInt("_SrcBlend", (int)UnityEngine.Rendering.BlendMode.SrcAlpha);
                    m.SetInt("_DstBlend", (int)UnityEngine.Rendering.BlendMode.OneMinusSrcAlpha);
                    m.SetInt("_ZWrite", 0);
                    m.EnableKeyword("_ALPHABLEND_ON");
                    m.renderQueue = (int)UnityEngine.Rendering.RenderQueue.Transparent + 1;
                }
            }
        }
    }

    /// <summary>
    /// Reverses the switch for materials tagged Transparent: the override tag is cleared, blending
    /// goes back to one/zero, depth writes are turned on, and queue -1 hands the queue back to the
    /// shader.
    /// </summary>
    public void DisableTransparent()
    {
        if (_originMats != null)
        {
            for (int i = 0; i < _originMats.Length; ++i)
            {
                Material m = _originMats[i];
                bool isTransparent = m.GetTag("RenderType", false) == "Transparent";
                if (isTransparent)
                {
                    m.SetOverrideTag("RenderType", string.Empty);
                    m.SetInt("_SrcBlend", (int)UnityEngine.Rendering.BlendMode.One);
                    m.SetInt("_DstBlend", (int)UnityEngine.Rendering.BlendMode.Zero);
                    m.SetInt("_ZWrite", 1);
                    m.DisableKeyword("_ALPHABLEND_ON");
                    m.renderQueue = -1;
                }
            }
        }
    }
}
