/*
 * Pushes this transform's position, radius and colour into one global point light through
 * GSShaderGlobalMgr every frame, including in edit mode. Enabling switches the global light on and
 * disabling switches it off.
 */
namespace PriroTia
{
    using UnityEngine;

    [ExecuteInEditMode]
    public class GSPointLight : MonoBehaviour
    {
        public Color color = Color.white;
        public float intensity = 1.0f;
        public float radius = 10f;

        private void OnEnable()
        {
            SetPointLight();
            GSShaderGlobalMgr.EnableGlobalPointLight(true);
        }
        
        private void Update()
        {
            SetPointLight();
        }

        void SetPointLight()
        {
            // w carries the squared radius (radius 10 gives 100). Negative intensity is clamped to
            // 0, giving black.
            GSShaderGlobalMgr.SetGlobalPointLight(new Vector4(transform.position.x, transform.position.y, transform.position.z, radius * radius), color * Mathf.Max(0f, intensity));
        }

        private void OnDisable()
        {
            GSShaderGlobalMgr.EnableGlobalPointLight(false);
        }
    }
}
