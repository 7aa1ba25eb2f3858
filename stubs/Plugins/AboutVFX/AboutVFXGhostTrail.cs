// Stand-in for the VFX pack's ghost-trail (after-image) component. Nothing is drawn: it keeps the skinned mesh it
// copies from and whether the trail is on.
using UnityEngine;

public class AboutVFXGhostTrail : MonoBehaviour
{
    public bool openGhostTrail = false;

    SkinnedMeshRenderer mSkinnedMesh;

    public void SetSkinnedMesh(SkinnedMeshRenderer r)
    {
        mSkinnedMesh = r;
    }
}
