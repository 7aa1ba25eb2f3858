/*
 * Static AR entry points called from script to switch AR mode, query the AR camera and anchors,
 * hit-test and toggle debug helpers. Most calls forward to U1G.U1ARMgr or UnityARAnchorManager
 * statics. sEnableAR keeps the last value given to EnableARMode and gates EnableUnityARVideo. Two
 * helpers apply a Matrix4x4 to a point or a rotation, and RaycastObjs lists the UI objects under a
 * screen position.
 */
using System;
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.XR.iOS;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class LuaARUtil
{
    private static bool sEnableAR = false;
    #region public static func

    public static bool EnableARMode(bool val)
	{
        // The flag is stored before Init or Close runs, so IsARMode already reports the new state
        // during those calls; the return value is always the argument.
        sEnableAR = val;
		if(sEnableAR)
		{
			InitARMode();
		}
		else
		{
			CloseARMode();
		}
		return sEnableAR;
	}

	public static void InitARMode()
	{
		U1G.U1ARMgr.Init();
	}

	public static void CloseARMode()
	{
		U1G.U1ARMgr.Close();
	}

    public static bool IsARMode()
	{
		return sEnableAR;
	}

	public static void ARAmbientSetting(float baseAmbient, float mulAmbient)
	{
	}

	// 设置相机近余裁剪面
	public static void CameraSetClipPlanes(float near, float far)
	{
		U1G.U1ARMgr.CameraSetClipPlanes(near, far);
	}

	// 场景初始化
	public static void SceneInitForAR()
	{
		U1G.U1ARMgr.SceneInitForAR();
	}

	// 是否开启背景
	public static void EnableUnityARVideo(bool enable)
	{
		// Outside AR mode the camera's UnityARVideo is left as it is, whatever enable says.
		if (IsARMode() == false)
		{
			return;
		}
		UnityARVideo com = U1SceneObjs.U1MainCamera.GetComponent<UnityARVideo>();
		if (com)
		{
			com.enabled = enable;
		}
	}

	// 获取碰撞点
	public static LuaARHitTestResult ARHitTestWithAnchor(float x, float y, int arTRtype)
	{
		// The int is cast to ARHitTestResultType unchecked, so callers must pass that enum's
		// values.
		return U1G.U1ARMgr.ARHitTestWithAnchor(x, y, (ARHitTestResultType)arTRtype);
	}

	public static Vector3 ARCamGetPosition()
	{
		return U1G.U1ARMgr.GetARCamPosition();
	}

	public static Quaternion ARCamGetRotation()
	{
		return U1G.U1ARMgr.GetARCamRotation();
	}

	public static int GetAnchorCounter()
	{
		return UnityARAnchorManager.GetGlobalCounter();
	}

	public static Transform GetARAnchor()
	{
		return U1G.U1ARMgr.GetARAnchor();
	}

	public static Transform GetUIAnchor()
    {
        return U1G.U1ARMgr.GetARUIAnchor();
    }

	public static void ShowDebugPanel(bool enable)
	{
		UnityARAnchorManager.GlobalShowDebugPlane = enable;
	}

	public static void SetARWorldScale(float s)
	{
		// The scale goes to both the anchor manager's global and U1ARMgr.m_ARScale, so setting it
		// through here keeps the two equal.
		UnityARAnchorManager.GlobalWorldScale = s;
		U1G.U1ARMgr.m_ARScale = s;
	}

	public static void ToggleDebugPanel(bool open)
	{
		UnityARKitControl arKitControl = U1SceneObjs.U1MainCamera.gameObject.GetComponent<UnityARKitControl>();
		if (open)
		{
			// Adds a component only when none was found, so repeated open calls do not stack
			// components.
			if (arKitControl == null)
			{
				arKitControl = Camera.main.gameObject.AddComponent<UnityARKitControl>();
			}
		}
		else
		{
			if (arKitControl != null)
			{
				UnityEngine.Object.Destroy(arKitControl);
			}
		}
	}

	public static void ToggleAnchorLight(bool open)
	{
		// Looked up by absolute hierarchy path; if no object is there, the call does nothing.
		GameObject slightGO = GameObject.Find("/TopDownLevel/Directional light");
		if (slightGO == null)
		{
			return;
		}
		if (open)
		{
			if (slightGO.GetComponent<UnityARAmbient>() == null)
			{
				slightGO.AddComponent<UnityARAmbient>();
			}
		}
		else
		{
			if (slightGO.GetComponent<UnityARAmbient>() != null)
			{
				UnityEngine.Object.Destroy(slightGO.GetComponent<UnityARAmbient>());
			}
		}
	}

	public static Vector3 MatMulVec3(Matrix4x4 mat, Vector3 vec3)
	{
		// w is 1 so the matrix's translation applies, and the Vector4 converts to Vector3 by
		// dropping w; e.g. a pure translation by (1,2,3) maps (0,0,0) to (1,2,3).
		return mat * new Vector4(vec3.x, vec3.y, vec3.z, 1.0f);
	}

	public static Quaternion MatMulQuater(Matrix4x4 mat, Quaternion quater)
	{
		// Composes mat with a rotation-only TRS built from the quaternion, then extracts the
		// resulting rotation.
		return UnityARMatrixOps.GetRotation(mat * Matrix4x4.TRS(Vector3.zero, quater, Vector3.one));
	}

    public static GameObject[] RaycastObjs(Vector2 scenePos)
    {
        PointerEventData pointerEventData = new PointerEventData(EventSystem.current);
        pointerEventData.position = scenePos;

        List<RaycastResult> results = new List<RaycastResult>();
        // Needs an active EventSystem.current; the returned objects keep the order RaycastAll
        // leaves in results.
        EventSystem.current.RaycastAll(pointerEventData, results);
        
        GameObject[] gameobjs = new GameObject[results.Count];
        for(int i = 0; i < results.Count; ++i)
        {
            gameobjs[i] = results[i].gameObject;
        }
        return gameobjs;
    }
    #endregion
}
