/*
 * The objects of the main scene that code all over the game reaches: the UI root and its camera,
 * the main game camera, the camera that draws UI over models, and the fog of war. Init (from
 * U1G.Init) looks them up once; one that the scene lacks stays null.
 */
using UnityEngine;

public static class U1SceneObjs
{
    public static GameObject UIRoot;
    public static GameObject UICamera;
    public static Camera U1MainCamera;
    public static Camera UIOverModelCamera;
    public static FOWSystem FOW;

    public static void Init()
    {
        UIRoot = GameObject.Find("/u1_uiroot");
        UICamera = GameObject.Find("/u1_uiroot/uiCamera");
        U1MainCamera = FindCamera("/CamPosCtrl/mainCamera");
        UIOverModelCamera = FindCamera("/u1_uiroot/UIOverModelCamera");
        GameObject fow = GameObject.Find("FowSystem");
        FOW = fow != null ? fow.GetComponent<FOWSystem>() : null;
    }

    static Camera FindCamera(string path)
    {
        GameObject go = GameObject.Find(path);
        return go != null ? go.GetComponent<Camera>() : null;
    }
}
