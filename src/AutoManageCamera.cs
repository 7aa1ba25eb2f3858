using System.Collections.Generic;
using UnityEngine;

/*
 * Keeps a camera on while at least one dependant wants it (LuaUtil.EnableCamera and
 * EnableCameraByRef, each call naming who asks).
 */
public class AutoManageCamera : MonoBehaviour
{
    private HashSet<string> mDeps = new HashSet<string>();

    public void EnableCamera(bool enable, string depName)
    {
        if (enable)
        {
            mDeps.Add(depName);
        }
        else
        {
            mDeps.Remove(depName);
        }

        Camera cam = GetComponent<Camera>();
        if (cam != null)
        {
            cam.enabled = mDeps.Count > 0;
        }
    }
}
