/*
 * Blits a screen-sized render texture, created in Awake and destroyed with the component, to the
 * destination in place of the camera's own image.
 */
using UnityEngine;

public class HideCameraRenderCom : MonoBehaviour
{
    Camera m_Camera = null;
    RenderTexture m_Texture = null;

    void Awake()
    {
        m_Camera = base.GetComponent<Camera>();
        m_Texture = new RenderTexture(Screen.width, Screen.height, 0);
    }

    void OnDestroy()
    {
        Destroy(m_Texture);
    }

    void OnRenderImage(RenderTexture source, RenderTexture destination)
    {
        Graphics.Blit(m_Texture, destination);
    }
}
