/*
 * Every frame, pushes the wind settings into one global shader vector: direction scaled by
 * frequency times amplitude in xy, strength in z, speed in w.
 */
using UnityEngine;

public class GSGlobalWind : MonoBehaviour
{
    public Vector2 windDir = Vector2.one;

    public float windFreq = 1f;

    public float windAmp = 1f;

    public float windSpeed = 1f;

    public float windStrength = 1f;

    void Update()
    {
        float windPower = windFreq * windAmp;
        Shader.SetGlobalVector("_GSWindParam", new Vector4(windPower * windDir.x, windPower * windDir.y, windStrength, windSpeed));
    }
}
