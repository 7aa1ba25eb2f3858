/*
 * The objects of the main scene that code all over the game reaches: the UI root and its camera,
 * the main game camera, the camera that draws UI over models, and the fog of war. Init (from
 * U1G.Init) looks up the UI root and its camera; the main camera, the over-model camera and the fog
 * of war come with the scene loaded later, so each is looked up when read while it is missing.
 */
using UnityEngine;

public static class U1SceneObjs
{
    public static GameObject UIRoot;
    public static GameObject UICamera;
    static Camera s_mainCamera;
    static Camera s_overModelCamera;
    static FOWSystem s_fow;

    public static Camera U1MainCamera
    {
        get { return s_mainCamera != null ? s_mainCamera : (s_mainCamera = FindComponent<Camera>("/CamPosCtrl/mainCamera")); }
    }

    public static Camera UIOverModelCamera
    {
        get { return s_overModelCamera != null ? s_overModelCamera : (s_overModelCamera = FindComponent<Camera>("/u1_uiroot/UIOverModelCamera")); }
    }

    public static FOWSystem FOW
    {
        get { return s_fow != null ? s_fow : (s_fow = FindComponent<FOWSystem>("FowSystem")); }
    }

    public static void Init()
    {
        UIRoot = GameObject.Find("/u1_uiroot");
        UICamera = GameObject.Find("/u1_uiroot/uiCamera");
    }

    static T FindComponent<T>(string path) where T : Component
    {
        GameObject go = GameObject.Find(path);
        return go != null ? go.GetComponent<T>() : null;
    }
}
