/*
 * Runs the ARKit session for AR mode and ties it to the main camera and two anchor objects. Init
 * gets the native session, starts world tracking with point clouds and light estimation,
 * deactivates U1SceneObjs.FOW and turns off fog. It also resets /CamPosCtrl, matches the clip
 * planes, spawns the AR and AR UI anchors from prefabs and enables the listed camera components.
 * While AR mode is on, OnUpdate copies the session's projection into the camera. Close destroys
 * the anchors, then disables and forgets the components.
 */
using GSE.ARKit;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.XR.iOS;
using Object = UnityEngine.Object;


public class U1ARMgr
{
    public Camera m_camera;
    private UnityARSessionNativeInterface m_session;
    private Material savedClearMaterial;
    public Transform m_ar_anchor;
    public Transform m_ar_ui_anchor;
    public float WorldPositionScale;

    // Ar模式涉及的组件
    public List<UnityARCameraNearFar> arCameraNFs = new List<UnityARCameraNearFar>();
    /// <summary>
    /// Both lists are enabled by Init and emptied by Close. Init adds the main camera's
    /// UnityARVideo to arVideos.
    /// </summary>
    public List<UnityARVideo> arVideos = new List<UnityARVideo>();
    public float m_ARScale = 1;


    public void Init()
    {
        // RunARKit and the clip-plane call below both use m_session, so the session is fetched
        // first.
        m_session = UnityARSessionNativeInterface.GetARSessionNativeInterface();
        GSELog.LogInfo("cs.U1ARMgr: m_session is null:" + (m_session == null));
        RunARKit();
        U1SceneObjs.FOW.gameObject.SetActive(false);
        RenderSettings.fog = false;

        LuaObjectUtil.TransformReset(GameObject.Find("/CamPosCtrl").transform);
        m_camera = U1SceneObjs.U1MainCamera;
        // The session's clip planes are set to the main camera's near and far values, and OnUpdate
        // later copies the session's projection into that camera.
        m_session.SetCameraClipPlanes(m_camera.nearClipPlane, m_camera.farClipPlane);

        const string arRootPath = "ui_arroot";
        // The bundle is loaded before the two anchor prefabs are read.
        BGAssetBundleManager.Instance.LoadAssetBundle(arRootPath, false);
        GameObject uiAr = BGObjectPoolManager.Instance.LoadAsset<GameObject>("Prefab/UIPrefab/UIARRoot/ar_ui_anchor");
        GameObject ar = BGObjectPoolManager.Instance.LoadAsset<GameObject>("Prefab/UIPrefab/UIARRoot/ar_anchor");

        m_ar_anchor = GameObject.Instantiate(ar).transform;
        m_ar_ui_anchor = GameObject.Instantiate(uiAr).transform;

        // Init adds this entry on every call and Close clears the list, so one Init per Close
        // leaves a single entry.
        UnityARVideo redCameraEffect = U1SceneObjs.U1MainCamera.GetComponent<UnityARVideo>();
        arVideos.Add(redCameraEffect);

        foreach (var cameraNF in arCameraNFs)
        {
            cameraNF.enabled = true;
        }

        foreach (var video in arVideos)
        {
            video.enabled = true;
        }
    }

    public void Close()
    {
        if (m_ar_anchor != null)
        {
            Object.Destroy(m_ar_anchor.gameObject);
        }
        if (m_ar_ui_anchor != null)
        {
            Object.Destroy(m_ar_ui_anchor.gameObject);
        }

        foreach (var cameraNF in arCameraNFs)
        {
            cameraNF.enabled = false;
        }
        foreach (var video in arVideos)
        {
            video.enabled = false;
        }

        // After clearing, a later Init re-adds the main camera's video, but nothing in this class
        // refills arCameraNFs.
        arCameraNFs.Clear();
        arVideos.Clear();
    }


    void RunARKit()
    {
        GSELog.LogInfo("cs.U1ARMgr: RunARKit start");
        // Alignment, plane and run options come from ARKitConfig, and ResetTrack reruns the
        // session with this same configuration.
        ARKitWorldTrackingSessionConfiguration config = new ARKitWorldTrackingSessionConfiguration(ARKitConfig.GetAlignmentOptions(), ARKitConfig.GetPlaneOptions());
        config.getPointCloudData = true;
        config.enableLightEstimation = true;
        m_session.RunWithConfigAndOptions(config, ARKitConfig.GetRunOptions());
        GSELog.LogInfo("cs.U1ARMgr: RunARKit end");
    }

    public void SceneInitForAR()
    {
    } 

    
    public void CameraSetClipPlanes(float near, float far)
    {
        m_session.SetCameraClipPlanes(near, far);
    }

    /// <summary>
    /// Replaces any UnityARVideo on the new camera with a fresh one and carries over its clear
    /// material. If the camera has no old component, the last saved material is reused.
    /// </summary>
    void SetupNewCamera(Camera newCamera)
    {
        m_camera = newCamera;

        if (m_camera != null)
        {
            UnityARVideo oldARVideo = m_camera.gameObject.GetComponent<UnityARVideo>();
            if (oldARVideo != null)
            {
                savedClearMaterial = oldARVideo.m_ClearMaterial;
                Object.Destroy(oldARVideo);
            }

            UnityARVideo arVideo = m_camera.gameObject.AddComponent<UnityARVideo>();
            arVideo.m_ClearMaterial = savedClearMaterial;
        }
    }

    public void OnUpdate(float deltaTime)
    {
        // Outside AR mode, the camera's projection is left untouched.
        if (!LuaARUtil.IsARMode())
        {
            return;
        }

        if (m_camera != null)
        {
            m_camera.projectionMatrix = m_session.GetCameraProjection();
        }
    }

    public Matrix4x4 GetARCamPoseMatrix()
    {
        return m_session.GetCameraPose();
    }

    public Vector3 GetARCamPosition()
    {
        // Position and rotation are both taken from the current camera pose matrix through
        // UnityARMatrixOps.
        Matrix4x4 m = GetARCamPoseMatrix();
        return UnityARMatrixOps.GetPosition(m);
    }

    public Quaternion GetARCamRotation()
    {
        Matrix4x4 m = GetARCamPoseMatrix();
        return UnityARMatrixOps.GetRotation(m);
    }

    /// <summary>
    /// Returns the first hit's position, rotation and matrix, or null when the hit test finds
    /// nothing. x and y pass through unchanged as the ARPoint.
    /// </summary>
    public LuaARHitTestResult ARHitTestWithAnchor(float x, float y, ARHitTestResultType arTRtype)
    {
        LuaARHitTestResult result = null;

        ARPoint p = new ARPoint
        {
            x = x,
            y = y
        };

        List<ARHitTestResult> hitResults = UnityARSessionNativeInterface.GetARSessionNativeInterface().HitTest(p, arTRtype);

        if (hitResults.Count > 0)
        {
            foreach (var hitResult in hitResults)
            {
                result = new LuaARHitTestResult();
                result.position = UnityARMatrixOps.GetPosition(hitResult.worldTransform);
                result.rotation = UnityARMatrixOps.GetRotation(hitResult.worldTransform);
                result.matrix = hitResult.worldTransform;
                break;
            }
        }

        return result;
    }

    public Transform GetARUIAnchor()
    {
        return m_ar_ui_anchor;
    }

    public Transform GetARAnchor()
    {
        return m_ar_anchor;
    }

    public void ResetTrack()
    {
        RunARKit();
    }
}
