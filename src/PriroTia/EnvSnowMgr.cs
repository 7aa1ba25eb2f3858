/*
 * Pushes a snow texture set into global shader state through GSShaderGlobalMgr while the component
 * is enabled, including in edit mode. Disabling the component clears the textures and switches the
 * snow feature off. Field values are applied only in OnEnable, so later edits take effect only
 * after a re-enable.
 */
using UnityEngine;

namespace PriroTia
{
    [ExecuteInEditMode]
    public class EnvSnowMgr : MonoBehaviour
    {
        public Texture2D snowMap;
        public Texture2D snowNormalMap;
        public Vector4 snowMapParam = new Vector4(1, 1, 1, 1);
        public Color snowColor = Color.white;

        void OnEnable()
        {
            SetSnowMap();
        }

        void OnDisable()
        {
            GSShaderGlobalMgr.SetSnowMap(null, null, snowMapParam, snowColor);
            GSShaderGlobalMgr.EnableEnvSnowMap(false);
        }

        void SetSnowMap()
        {
            if (snowMap != null)
            {
                GSShaderGlobalMgr.SetSnowMap(snowMap, snowNormalMap, snowMapParam, snowColor);
                GSShaderGlobalMgr.EnableEnvSnowMap(true);
            }
            else
            {
                GSShaderGlobalMgr.EnableEnvSnowMap(false);
            }
        }

        void Update()
        {

        } 
    }
}
