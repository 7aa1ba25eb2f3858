using UnityEngine;

public class CameraDrawDepth : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        var camera = GetComponent<Camera>();
        if (camera != null)
        {
            camera.depthTextureMode = DepthTextureMode.Depth;
        }
        else
        {
            PriroTia.PriroTiaUtil.Log("This script need attached on camera!");
        }
    }
}
