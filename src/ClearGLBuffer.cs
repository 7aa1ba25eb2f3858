/*
 * Clears both depth and colour to black in OnPreRender, just before the attached camera renders.
 */
using UnityEngine;

public class ClearGLBuffer : MonoBehaviour {

    void OnPreRender()
    {
        GL.Clear(true, true, Color.black);
    }
}
