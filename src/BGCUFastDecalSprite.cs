/*
 * Describes one flat sprite of a decal-based UI canvas and draws it each frame through an atlas
 * renderer. As a plain serializable class, its Awake, Start, OnEnable, OnDisable, OnDestroy and
 * OnUpdate run only when something calls them. Awake must come first, because it resolves the
 * camera transform, renderer and root transform that the rest read. OnEnable registers with
 * BGCUFastDecalCtrl, whose Update calls OnUpdate to work out position, size and facing and draw.
 * Positions and sizes scale about canvasRoot, and color fades run as coroutines on canvasRoot.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using pmjo.FastDecals;

[ExecuteInEditMode]
[AddComponentMenu("GS Fast Decals/Fast Decal Sprite")]
[Serializable]
public class BGCUFastDecalSprite
{
    private Quaternion _cameraRotation;
    private Quaternion _rotateTmp;
    private Vector3 _finalPos;
    public BGCUFastDecalCanvas canvasRoot;
    public bool active = true;
    public BGCUFastDecalTransform fdTransform = new BGCUFastDecalTransform();

    public string spriteName;
    public BGCUFastDecalCtrl.FastDecalsAtlasRendererList decalAtlasRender = BGCUFastDecalCtrl.FastDecalsAtlasRendererList.new_health_bar;
    /// <summary>
    /// Position of the anchor point rather than the center: the center plus (anchor - 0.5) times
    /// size, turned by the camera's rotation. Anchor (0, 1) with size (4, 2) adds (-2, 1, 0) in
    /// camera axes; the setter subtracts the same offset, so both need _cameraTrans from Awake.
    /// </summary>
    public Vector3 anchoredPosition3D
    {
        get
        {
            return fdTransform.localPosition + _cameraTrans.rotation * new Vector3((anchor.x - 0.5f) * size.x, (anchor.y - 0.5f) * size.y, 0);
        }
        set
        {
            fdTransform.localPosition = value - _cameraTrans.rotation * new Vector3((anchor.x - 0.5f) * size.x, (anchor.y - 0.5f) * size.y, 0);
        }
    }

    public Vector2 anchoredPosition
    {
        get
        {
            return anchoredPosition3D;
        }
        set
        {
            anchoredPosition3D = new Vector3(value.x, value.y, anchoredPosition3D.z);
        }
    }

    public Vector2 anchor = new Vector2(0.5f, 0.5f);
    [Space]
    public Vector2 size = new Vector2(5, 5);
    public Vector2 sizeScale = Vector2.one;
    public Color color = Color.white;
    [Space]
    public FastDecals.RenderType imageType = FastDecals.RenderType.Filled1;
    [Range( 0f, 1f)]
    public float fillAmount = 1;

    public BGCUFastDecalSpawner.BGCUFastDecalRendererType rendererType;
    [Space]
    public float rotate;
    public int layoutIndex; // 显示层级

    [Space]
    private FastDecalsAtlasRenderer _fastDecalsAtlasRenderer;
    public string name
    {
        get { return fdTransform.name; }
        set { fdTransform.name = value; }
    }

    public string SpriteName
    {
        get
        {
            return spriteName;
        }
        set
        {
            spriteName = value;
            // Before a renderer is resolved only the name is stored; Start looks up the index
            // then.
            if (_fastDecalsAtlasRenderer != null)
            {
                _frameIdx = _fastDecalsAtlasRenderer.atlas.GetIndexByName(spriteName);
            }
        }
    }

    public Vector3 position
    {
        get
        {
            return fdTransform.position;
        }
        set
        {
            fdTransform.position = value;
        }
    }

    public Vector3 localScale
    {
        get
        {
            return fdTransform.localScale;
        }
        set
        {
            fdTransform.localScale = value;
        }
    }

    private Vector3 curPos = Vector3.zero;
    private Vector3 curSize = Vector3.zero;
    private int _frameIdx;
    private Transform _cameraTrans;

    private Quaternion mirrorQuaternion;

    private bool _init = false;
    private bool b_fading;
    private Coroutine fadeCoroutine;

    public BGCUFastDecalSprite()
    {
        decalAtlasRender = BGCUFastDecalCtrl.FastDecalsAtlasRendererList.new_health_bar;
    }

    public void SetActive(bool active)
    {
        // Only a real change calls OnEnable or OnDisable, so repeated calls with the same value do
        // not call RegistSprite again.
        if( this.active != active )
        {
            this.active = active;
            if(active)
            {
                OnEnable();
            }
            else
            {
                OnDisable();
            }
        }
    }

    public void Awake()
    {
        _cameraTrans = GetMainCamera();
        _fastDecalsAtlasRenderer = BGCUFastDecalCtrl.Instance.GetRenderer(decalAtlasRender);
        mirrorQuaternion = MirrorCamera.isMirror() ? Quaternion.Euler(new Vector3(0, 180, 0)) : Quaternion.identity;
        // canvasRoot must be set before Awake; the sprite shares the canvas's root transform.
        this.fdTransform.rootTransform = this.canvasRoot.fdTransform.rootTransform;

        if (_fastDecalsAtlasRenderer == null)
        {
            GSELogBase.LogErr("BGCUFastDecalSprite->fastDecalsAtlasRenderer = null");
            // Without a renderer the sprite is marked inactive, so OnEnable will not register it.
            this.active = false;
        }
    }


    public void Start()
    {
        if (_fastDecalsAtlasRenderer == null)
        {
            GSELogBase.LogErr("_fastDecalsAtlasRenderer = null");
            return;
        }
        _frameIdx = _fastDecalsAtlasRenderer.atlas.GetIndexByName(SpriteName);

        if (MirrorCamera.isMirror())
        {
            mirrorQuaternion = Quaternion.Euler(new Vector3(0, 180, 0));

            // Under a mirrored camera the Filled type is swapped for Tiled; other types are kept.
            if (this.imageType == FastDecals.RenderType.Filled)
            {
                this.imageType = FastDecals.RenderType.Tiled;
            }
        }
        else
        {
            mirrorQuaternion = Quaternion.identity;
        }
    }

    public void OnEnable()
    {
        if (this.active)
        {
            BGCUFastDecalCtrl.Instance.RegistSprite(this);
        }
    }

    public void OnDisable()
    {
        BGCUFastDecalCtrl.Instance.UnRegistSprite(this);
    }

    public void OnDestroy()
    {
        BGCUFastDecalCtrl.Instance.UnRegistSprite(this);
    }

    public Transform GetMainCamera()
    {
        return U1SceneObjs.U1MainCamera.transform;
    }

    public void OnUpdate()
    {
        if (_fastDecalsAtlasRenderer == null)
        {
            return;
        }

        if(!this.active)
        {
            return;
        }

        // The mirror turn feeds both billboard facing and the sliced offset below; only BILLBOARD
        // faces the camera, and every other rendererType draws with identity rotation.
        _cameraRotation = _cameraTrans.rotation * mirrorQuaternion;

        _rotateTmp = Quaternion.identity;
        switch (rendererType)
        {
            case BGCUFastDecalSpawner.BGCUFastDecalRendererType.BILLBOARD:
                _rotateTmp = _cameraRotation;
                break;
            case BGCUFastDecalSpawner.BGCUFastDecalRendererType.NORMAL:
                break;
            default:
                break;
        }

        curPos = fdTransform.position;
        curSize = size;
        if (canvasRoot != null)
        {
            Vector3 d = fdTransform.position - canvasRoot.fdTransform.position;

            // Each axis of the offset from the canvas root is scaled: root (10, 0, 0), sprite (12,
            // 1, 0) and scale (0.5, 0.5, 1) give (11, 0.5, 0).
            curPos = new Vector3(d.x * canvasRoot.scale.x, d.y * canvasRoot.scale.y, d.z * canvasRoot.scale.z) + canvasRoot.fdTransform.position;

            curSize = new Vector3(curSize.x  * canvasRoot.scale.x, curSize.y  * canvasRoot.scale.y, curSize.z * canvasRoot.scale.z);
        }

        switch (imageType)
        {
            case FastDecals.RenderType.Sliced:
                // Sliced images are shifted back by half their scaled size along the camera's
                // right and up axes.
                _finalPos = curPos - _cameraRotation  * (new Vector3(curSize.x, curSize.y, 0) / 2f);
                break;
            default:
                _finalPos = curPos;
                break;
        }

        // Draw the decal.
        _fastDecalsAtlasRenderer.DrawDecal(_finalPos, new Vector2(curSize.x * fdTransform.localScale.x * sizeScale.x, curSize.y * fdTransform.localScale.y * sizeScale.y), _frameIdx, color, _rotateTmp, imageType, fillAmount);
    }

    public virtual void CrossFadeColor(Color targetColor, float duration, bool ignoreTimeScale, bool useAlpha)
    {
        CrossFadeColor(targetColor, duration, ignoreTimeScale, useAlpha, true);
    }

    /// <summary>
    /// useAlpha and useRGB only decide whether a fade starts at all; the coroutine below always
    /// lerps all four channels.
    /// </summary>
    public virtual void CrossFadeColor(Color targetColor, float duration, bool ignoreTimeScale, bool useAlpha, bool useRGB)
    {
        // StartCoroutine needs the canvas object active, so nothing happens while it is hidden.
        if (!canvasRoot.gameObject.activeSelf)
        {
            return;
        }

        if (!this.active)
        {
            return;
        }

        if (!useRGB && !useAlpha)
        {
            return;
        }
        // A running fade is stopped first so two coroutines never write color at once; the new
        // fade starts from whatever color the old one reached.
        if (b_fading && fadeCoroutine != null)
        {
            canvasRoot.StopCoroutine(fadeCoroutine);
        }
        b_fading = true;
        fadeCoroutine = canvasRoot.StartCoroutine(ColorFadeCoroutine(targetColor, duration));
    }


    IEnumerator ColorFadeCoroutine(Color targetColor, float duration)
    {
        float curDur = duration;
        Color startColor = this.color;
        while ((curDur -= Time.deltaTime) > 0)
        {
            // curDur / duration falls from 1 toward 0, moving color from start to target: with
            // duration 1, after 0.25 s the ratio is 0.75, a quarter of the way to target. A
            // duration of 0 or less skips the loop and sets target at once.
            this.color = Color.Lerp(targetColor, startColor, curDur / duration);
            yield return null;
        }
        this.color = targetColor;
        b_fading = false;
    }



    public BGCUFastDecalSprite Clone()
    {
        // MemberwiseClone is shallow, so canvasRoot, renderer, camera and any fade coroutine are
        // shared; only fdTransform is replaced by its own Clone, so the copy can move on its own.
        BGCUFastDecalSprite bgcuFastDecalSprite = (BGCUFastDecalSprite)this.MemberwiseClone();
        bgcuFastDecalSprite.fdTransform = this.fdTransform.Clone();

        return bgcuFastDecalSprite;
    }
}
