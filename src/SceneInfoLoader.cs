using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using UnityEngine.SceneManagement;

/*
 * Lighting values of the loaded scenes that units and their shadows take over: the ambient colour
 * baked for units, the direction of the scene's main (directional) light and the planar shadow
 * colour. A scene's values are read once it is loaded (InitScene on its "SceneLoader" object,
 * LoadStaticSceneInfo by name); SetCurrentBattleScene picks the scene whose values are handed out.
 */
public class SceneInfoLoader : MonoBehaviour
{
    private class SceneInfo
    {
        public Color unitAmbient = Color.white;
        public Vector3 mainLightDir = new Vector3(0f, -1f, 0f);
        public Color planarShadowColor = new Color(0f, 0f, 0f, 0.5f);
    }

    private static Dictionary<string, SceneInfo> sSceneInfos = new Dictionary<string, SceneInfo>();

    private static SceneInfo sCurrent = new SceneInfo();

    private static int sSceneEffectQuality;

    public void InitScene(string sceneName)
    {
        sSceneInfos[sceneName] = ReadScene(gameObject.scene);
        if (sSceneInfos.Count == 1)
        {
            sCurrent = sSceneInfos[sceneName];
        }
    }

    public static void LoadStaticSceneInfo(string sceneName)
    {
        Scene scene = SceneManager.GetSceneByName(sceneName);
        if (scene.IsValid())
        {
            sSceneInfos[sceneName] = ReadScene(scene);
        }
    }

    public static void SetCurrentBattleScene(string sceneName)
    {
        SceneInfo info;
        if (sSceneInfos.TryGetValue(sceneName, out info))
        {
            sCurrent = info;
        }
    }

    // Takes the normal maps off the materials under a scene root (scenes without per-pixel lighting).
    public static void RemoveSceneNormalMap(GameObject root)
    {
        foreach (Renderer renderer in root.GetComponentsInChildren<Renderer>(true))
        {
            foreach (Material mat in renderer.sharedMaterials)
            {
                if (mat != null && mat.HasProperty("_BumpMap"))
                {
                    mat.SetTexture("_BumpMap", null);
                }
            }
        }
    }

    // color: "RRGGBB" or "RRGGBBAA", with or without a leading '#'
    public static void SetAmbientColor(string color)
    {
        string hex = color == null ? string.Empty : color.TrimStart('#');
        uint value;
        if ((hex.Length != 6 && hex.Length != 8) || !uint.TryParse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out value))
        {
            GSELogBase.LogErr("SetAmbientColor: not a colour " + color);
            return;
        }
        if (hex.Length == 6)
        {
            value = (value << 8) | 0xff;
        }
        sCurrent.unitAmbient = new Color32((byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value);
    }

    public static void SetSceneEffect(int quality)
    {
        sSceneEffectQuality = quality;
    }

    public static Color GetBakedUnitAmbient()
    {
        return sCurrent.unitAmbient;
    }

    public static Vector3 GetMainLightDir()
    {
        return sCurrent.mainLightDir;
    }

    public static Color GetPlanarShadowColor()
    {
        return sCurrent.planarShadowColor;
    }

    private static SceneInfo ReadScene(Scene scene)
    {
        SceneInfo info = new SceneInfo();
        foreach (GameObject root in scene.GetRootGameObjects())
        {
            foreach (Light light in root.GetComponentsInChildren<Light>(true))
            {
                if (light.type == LightType.Directional)
                {
                    info.mainLightDir = light.transform.forward;
                    return info;
                }
            }
        }
        return info;
    }
}
