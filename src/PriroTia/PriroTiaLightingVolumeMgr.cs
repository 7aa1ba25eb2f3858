/*
 * Blends the main directional light toward the settings of the lighting volume that contains the
 * main camera, including in edit mode. Every updateInterval seconds, Update picks the
 * highest-priority volume containing the camera. When that choice changes, the chosen volume's
 * DoLerp runs every frame until it reports convergence. PriroTiaDirLightProperty and
 * PriroTiaLinearFogProperty each move live values by a lerpSpeed fraction toward their targets on
 * each call, and each can capture current values as new targets.
 */
using UnityEngine;

namespace PriroTia
{
    [ExecuteInEditMode]
    public class PriroTiaLightingVolumeMgr : MonoBehaviour
    {
        public Light mainLight;
        public string lightCullingLayer = "Default";

        public bool isActive = true;

        [Range(0.0f, 1.0f)]
        public float lerpSpeed = 0.01f;
        public float updateInterval = 1.0f;
        public PriroTiaLightingVolume[] volumes = new PriroTiaLightingVolume[] { new PriroTiaLightingVolume() };

        private float updateTimer = 0;
        private int activeVolume = -1;

        private bool isChanging = false;

        private void OnEnable()
        {
            GetMainLight();
        }

        /// <summary>
        /// Keeps an assigned light; otherwise it takes the first directional light returned for the
        /// culling value. If none is found, mainLight stays null and Update does nothing.
        /// </summary>
        void GetMainLight()
        {
            if (mainLight != null)
                return;

            int cullingMask = 0;
            if (!string.IsNullOrEmpty(lightCullingLayer))
            {
                cullingMask = LayerMask.NameToLayer(lightCullingLayer);
            }

            Light[] lights = Light.GetLights(LightType.Directional, cullingMask);
            if (lights.Length > 0)
            {
                mainLight = lights[0];
            }
        }

        public void SortVolume()
        {

        }

        void Update()
        {
            if (mainLight == null)
                return;

            Camera camera = Camera.main;

            if (camera == null)
                return;

            if (isActive)
            {
                // The timer starts at 0, so the first active frame evaluates volumes immediately.
                updateTimer -= Time.deltaTime;
                if (updateTimer <= 0.0f)
                {
                    updateTimer = updateInterval;

                    Vector3 camPos = Camera.main.transform.position;

                    int volumeLv = -1;
                    int highestLevel = int.MinValue;

                    // Scanning from the end with a strict greater-than means the highest index
                    // wins among equal priorities. For example, if volumes 1 and 3 both have
                    // priority 5 and contain the camera, volume 3 is picked.
                    for (int i = volumes.Length - 1; i >= 0; --i)
                    {
                        if (volumes[i].priority > highestLevel && volumes[i].IsInVolume(camPos))
                        {
                            volumeLv = i;
                            highestLevel = volumes[i].priority;
                        }
                    }

                    // Leaving every volume gives -1, which stops blending and leaves the light at
                    // its last values.
                    if (volumeLv != activeVolume)
                    {
                        activeVolume = volumeLv;
                        isChanging = true;
                    }
                }
            }

            // Blending runs every frame, independent of the timer, until DoLerp returns true.
            if (activeVolume != -1 && isChanging)
            {
                if (volumes[activeVolume].DoLerp(mainLight, lerpSpeed))
                {
                    isChanging = false;
                }
            }
        }
    }

    [System.Serializable]
    public class PriroTiaDirLightProperty
    {
        public Color lightColor = Color.white;
        public float intensity = 1.0f;
        public float indirectLightmapIntensity = 1.0f;

        public bool DoLerp(Light mainLight, float lerpSpeed)
        {
            // Each call closes a fixed fraction of the remaining gap, so progress depends on frame
            // count. For example, speed 0.1 from intensity 2 toward 1 gives 1.9, then 1.81.
            Color color = Color.Lerp(mainLight.color, lightColor, lerpSpeed);
            float intensity = Mathf.Lerp(mainLight.intensity, this.intensity, lerpSpeed);
            float indirect = Mathf.Lerp(GSShaderGlobalMgr.GetIndirectLightmapIntensity(), indirectLightmapIntensity, lerpSpeed);

            mainLight.color = color;
            mainLight.intensity = intensity;
            GSShaderGlobalMgr.SetIndirectLightmapIntensity(indirect);

            // The convergence check looks only at intensity and color, so the indirect lightmap
            // intensity may still differ from its target when this returns true.
            if (Mathf.Abs(mainLight.intensity - this.intensity) < 0.01f && Vector4.Distance(mainLight.color, lightColor) < 0.01f)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Copies the current light and global indirect values into the targets, so a later DoLerp
        /// toward them changes nothing.
        /// </summary>
        public void DoCapture(Light mainLight)
        {
            lightColor = mainLight.color;
            intensity = mainLight.intensity;
            indirectLightmapIntensity = GSShaderGlobalMgr.GetIndirectLightmapIntensity();
        }
    }

    [System.Serializable]
    public class PriroTiaLinearFogProperty
    {
        public Color fogColor = Color.grey;
        public float forStart = 10;
        public float forEnd = 50;

        public bool DoLerp(float lerpSpeed)
        {
            Color fog = Color.Lerp(RenderSettings.fogColor, fogColor, lerpSpeed);
            float fogStart = Mathf.Lerp(RenderSettings.fogStartDistance, forStart, lerpSpeed);
            float fogEnd = Mathf.Lerp(RenderSettings.fogEndDistance, forEnd, lerpSpeed);

            RenderSettings.fogColor = fog;
            RenderSettings.fogStartDistance = fogStart;
            RenderSettings.fogEndDistance = fogEnd;

            // Fog color uses a looser 0.1 tolerance than the 0.01 used for the distances.
            if (Mathf.Abs(fogStart - forStart) < 0.01f && Mathf.Abs(fogEnd - forEnd) < 0.01f && Vector4.Distance(fog, fogColor) < 0.1f)
            {
                return true;
            }

            return false;
        }

        public void DoCapture()
        {
            fogColor = RenderSettings.fogColor;
            forStart = RenderSettings.fogStartDistance;
            forEnd = RenderSettings.fogEndDistance;
        }
    }
}
