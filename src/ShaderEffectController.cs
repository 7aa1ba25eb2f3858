/*
 * Randomizes one float property of this object's material each time it is enabled. Awake reads the
 * property's starting value once. Every OnEnable then writes that value times a random factor in
 * [minValue, maxValue], so repeated enables do not compound. float.MinValue marks a value never
 * read, which leaves OnEnable doing nothing. Reading Renderer.material gives this object its own
 * material instance, and OnDestroy destroys it.
 */
using UnityEngine;

public class ShaderEffectController : GSEMonoBehaviour
{
    public bool random;
    Renderer renderer;

    public Renderer Renderer
    {
        get
        {
            if (renderer == null)
            {
                renderer = this.gameObject.GetComponent<Renderer>();
            }
            return renderer;
        }
    }

    Material mat;

    Material Mat
    {
        get
        {
            if (mat == null && Renderer != null)
            {
                mat = Renderer.material;
            }
            return mat;
        }
    }

    public float minValue = 0.8f;
    public float maxValue = 1.5f;

    public string key = "_Speed";

    private float originValue = float.MinValue;

    void Awake()
    {
        if (random && Mat != null)
        {
            originValue = Mat.GetFloat(key);
        }
    }

    void OnEnable()
    {
        if (random && Mat != null && originValue > float.MinValue)
        {
            Mat.SetFloat(key, UnityEngine.Random.RandomRange(minValue, maxValue) * originValue);
        }
    }

    void OnDestroy()
    {
        if (mat != null)
        {
            Destroy(mat);
            mat = null;
        }
    }
}
