// Stand-in for the fog-of-war plug-in's FOWSystem component. Nothing is drawn and no fog is computed: it keeps
// its settings, and every point counts as visible.
using UnityEngine;

public class FOWSystem : MonoBehaviour
{
    public static FOWSystem instance;

    public float updateFrequency = 0.1f;
    public float textureBlendTime = 0.5f;
    public int blurIterations = 2;

    void Awake()
    {
        instance = this;
    }

    public bool IsVisible(Vector3 pos)
    {
        return true;
    }
}
