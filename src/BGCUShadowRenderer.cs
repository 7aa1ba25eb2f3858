/*
 * Switches a unit between three shadow modes: a planar shadow, a blob decal, or the mesh
 * renderer's own cast shadow. The Enable and Disable methods set the mode flags and the renderer's
 * casting mode, and take the planar material from the data controller or hand it back. OnUpdate
 * then draws one blob decal per frame while blob mode is on. The decal renderer and global blob
 * settings are static, so all instances share them. Drawing is skipped for units that are off
 * camera, dead, hidden by fog of war, or whose hp_type is 1.
 */
#region

using System;
using UnityEngine;
using UnityEngine.Rendering;
using Object = System.Object;

#endregion

public class BGCUShadowRenderer : BGCUCompElement
{
    private bool fakeShadowEnable;

    private bool planarShadowEnable;

    private Transform mTransform;

    /// <summary>
    /// Looked up only while null, so every later instance reuses the first one found. The global
    /// control is searched for only in that same case.
    /// </summary>
    private static FastDecalsRenderer sFastDecalsRenderer;

    private static BGCUFakeShadowGlobalCtrl sFakeShadowGlobalCtrl;
    private Material planarShadowMat;

    private BGCUDataController dataCtrl;

    /// <summary>
    /// Reads the controller from compCache on first access and keeps it. OnUpdate's direct use of
    /// the field relies on this getter having run first.
    /// </summary>
    private BGCUDataController DataCtrl
    {
        get
        {
            if (dataCtrl == null)
            {
                dataCtrl = compCache.CDataController;
            }

            return dataCtrl;
        }
    }

    /// <summary>
    /// Set when the unit's hp_type is 1 and never cleared here, so that unit never draws a blob,
    /// whatever mode is chosen later.
    /// </summary>
    private bool isForceFakeShadowDisable;

    public BGCUShadowRenderer(BGCUCompCache compCache) : base(compCache)
    {
        Init();
    }

    private void Init()
    {
        mTransform = compCache.CTransform;

        if (sFastDecalsRenderer == null)
        {
            sFastDecalsRenderer = (FastDecalsRenderer) UnityEngine.Object.FindObjectOfType(typeof(FastDecalsRenderer));
            sFakeShadowGlobalCtrl = (BGCUFakeShadowGlobalCtrl) UnityEngine.Object.FindObjectOfType(typeof(BGCUFakeShadowGlobalCtrl));
        }
    }

    public override void OnDestroy()
    {
        compCache = null;
    }

    [NoToLua]
    public void EnablePlanarShadow()
    {
        if (compCache == null)
            return;
        if (compCache.CDataController == null)
            return;
        var meshRenderer = compCache.CDataController.MeshRenderer;
        if (meshRenderer)
        {
            // Casting is turned off so the renderer's own shadow does not appear as well as the
            // planar one.
            meshRenderer.shadowCastingMode = ShadowCastingMode.Off;
        }

        var unitDesc = DataCtrl.unitCDesc;
        if (unitDesc != null && unitDesc.hp_type == 1)
        {
            isForceFakeShadowDisable = true;
        }

        fakeShadowEnable = false;
        planarShadowEnable = true;
        if (DataCtrl != null)
        {
            planarShadowMat = DataCtrl.EnablePlanarShadow();
        }

        if (meshRenderer)
        {
            // The scene light direction and colour are pushed only when a mesh renderer exists.
            SetSceneLightDir();
        }
    }

    [NoToLua]
    public void EnableFakeShadow()
    {
        var meshRenderer = compCache.CDataController.MeshRenderer;
        if (meshRenderer)
        {
            meshRenderer.shadowCastingMode = ShadowCastingMode.Off;
        }

        var unitDesc = DataCtrl.unitCDesc;
        if (unitDesc != null && unitDesc.hp_type == 1)
        {
            isForceFakeShadowDisable = true;
        }

        fakeShadowEnable = true;
        planarShadowEnable = false;
        // The material is released only if planar mode had taken one, so calling this repeatedly
        // in blob mode does no extra work.
        if (planarShadowMat != null && DataCtrl != null)
        {
            DataCtrl.DisablePlanarShadow();
            planarShadowMat = null;
        }
    }

    [NoToLua]
    public void DisableFakeShadow()
    {
        var meshRenderer = compCache.CDataController.MeshRenderer;
        if (meshRenderer)
        {
            // With both modes off, the renderer's normal cast shadow is restored.
            meshRenderer.shadowCastingMode = ShadowCastingMode.On;
        }

        fakeShadowEnable = false;
        planarShadowEnable = false;
        if (planarShadowMat != null && DataCtrl != null)
        {
            DataCtrl.DisablePlanarShadow();
            planarShadowMat = null;
        }
    }

    public static Color32 shadowColor = Color.gray;

    private const float SizeScale = 4.5f;

    public override void OnUpdate()
    {
        if (!DataCtrl.isInCamera)
        {
            return;
        }

        if (isForceFakeShadowDisable)
        {
            return;
        }

        var isDead = dataCtrl.BUGetBool((int) MECDataFlagBit.CB_IsDead);
        var visibleInFOW = true;
        if (compCache.CFOWRenderers != null)
        {
            visibleInFOW = compCache.CFOWRenderers.isVisible;
        }

        if (!visibleInFOW || isDead)
            return;

        if (fakeShadowEnable)
        {
            var position = gameObject.transform.position;
            // Uses the mesh's horizontal position, which may be offset from the root, but keeps
            // the root's height.
            if (compCache.CDataController.MeshRenderer != null)
            {
                position = compCache.CDataController.MeshRenderer.transform.position;
                position.y = gameObject.transform.position.y;
            }

            position.y += 0.2f;

            // Example: global SizeScale 1 and LengthScale 2 with radius 1 give heightScale 4.5 and
            // a size of (9, 4.5).
            var heightScale = sFakeShadowGlobalCtrl.SizeScale * SizeScale;


            var size = new Vector2(DataCtrl.radius * heightScale * sFakeShadowGlobalCtrl.LengthScale,
                DataCtrl.radius * heightScale);

            var rotation = Quaternion.Euler(270f, sFakeShadowGlobalCtrl.GlobalAngle, 0);
            // CenterOffset is a fraction of the size. It is scaled first, then rotated with the
            // decal, so an x of 0.5 with size.x 9 moves the decal 4.5 units along its rotated x
            // axis.
            var shadowCenterOffset =
                new Vector3(sFakeShadowGlobalCtrl.CenterOffset.x * size.x, sFakeShadowGlobalCtrl.CenterOffset.y * size.y, 0);

            shadowCenterOffset = rotation * shadowCenterOffset;
            sFastDecalsRenderer.DrawDecal(position + shadowCenterOffset, size, 0, shadowColor,
                rotation);
        }
    }

    public override void OnEnable()
    {
        Init();
    }

    [NoToLua]
    public void OnDead()
    {
    }

    private void SetSceneLightDir()
    {
        var shadowDir = SceneInfoLoader.GetMainLightDir();
        dataCtrl.PropertyBlock.SetVector(ShaderConst._ShadowProjDir, shadowDir);

        var shadowColor = SceneInfoLoader.GetPlanarShadowColor();
        dataCtrl.PropertyBlock.SetColor(ShaderConst._ShadowColor, shadowColor);

        // The two values set above take effect only once the property block is applied.
        dataCtrl.ApplyPropery();
    }
}
