/*
 * Keeps the world (lossy) scale at globlaScale on every axis by adjusting the local scale whenever
 * any axis drifts more than 0.01.
 */
using UnityEngine;

public class KeepLossyScale : MonoBehaviour
{
    public float globlaScale = 1.0f;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (Mathf.Abs(transform.lossyScale.x - globlaScale) > 0.01 || Mathf.Abs(transform.lossyScale.y - globlaScale) > 0.01 || Mathf.Abs(transform.lossyScale.z - globlaScale) > 0.01)
        {
            // Each local axis is multiplied by target over current lossy scale; e.g. lossy 2,
            // local 1, target 1 gives local 0.5.
            transform.localScale = new Vector3(globlaScale / transform.lossyScale.x * transform.localScale.x, globlaScale / transform.lossyScale.y * transform.localScale.y, globlaScale / transform.lossyScale.z * transform.localScale.z);
        }
    }
}
