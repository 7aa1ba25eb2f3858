/*
 * Mirrors a camera left to right by negating the x column of its projection matrix, and inverts
 * culling only while that camera renders, because the flip reverses triangle winding.
 */
using UnityEngine;

// 挂在需要镜像的摄像机上，由 MirrorCamera 统一开关左右镜像(同 CameraLRMirror)
public class MirrorCameraComp : MonoBehaviour
{
    public MirrorCamera mirrorControl;
    private bool mMirror = false;

    void OnEnable()
    {
        MirrorCamera.RegistMirror(this);
    }

    void OnDisable()
    {
        MirrorCamera.UnRegistMirror(this);
        Active(false);
    }

    public void Active(bool active)
    {
        mMirror = active;
        Camera cam = gameObject.GetComponent<Camera>();
        if (cam == null)
        {
            return;
        }
        // Resetting first keeps repeated Active(true) calls from stacking two flips that cancel
        // out.
        cam.ResetProjectionMatrix();
        if (active)
        {
            cam.projectionMatrix = cam.projectionMatrix * Matrix4x4.Scale(new Vector3(-1, 1, 1));
        }
    }

    void OnPreRender()
    {
        if (mMirror)
        {
            GL.invertCulling = true;
        }
    }

    void OnPostRender()
    {
        if (mMirror)
        {
            GL.invertCulling = false;
        }
    }
}
