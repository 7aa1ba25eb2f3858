/*
 * Links the ghost-trail component on this object to a character's skinned mesh and switches the
 * trail on or off. Start walks up at most three ancestors to find the mesh. OpenGhostTrail only
 * sets the trail's openGhostTrail flag, so it logs an error if Start has not yet found the
 * component.
 */
using UnityEngine;

[RequireComponent (typeof (AboutVFXGhostTrail))]
internal class AboutVFXGhostMgr : GSEMonoBehaviour
{
    private AboutVFXGhostTrail vfxGhostTrail;//残影,适用于可控角色的限时buff
    public bool isDebug;

    void Start()
    {
        vfxGhostTrail = GetComponent<AboutVFXGhostTrail>();
        if (vfxGhostTrail == null)
        {
            GSELogBase.LogErr("[AboutVFXGhostMgr.Start] vfxGhostTrail == null");
            return;
        }

        Transform t = transform;

        // Debug path: the first ancestor named "root" wins, and the first SkinnedMeshRenderer
        // anywhere under that ancestor's parent is used.
        if (isDebug)
        {
            for (int i = 0; i < 3; ++i)
            {
                t = t.parent;
                if (t != null && t.name == "root")
                {
                    var r = (t.parent.GetComponentInChildren<SkinnedMeshRenderer>());
                    vfxGhostTrail.SetSkinnedMesh(r);
                    break;
                }
            }
        }
        else
        {
            for (int i = 0; i < 3; ++i)
            {
                t = t.parent;
                if (t == null)
                    continue;
                var c = t.GetComponent<BGCUCompCache>();
				// The search stops at the first ancestor holding a cache, even when its renderer
				// is not skinned; in that case the mesh stays unset.
				if (c != null) {
					var r = c.CDataController.MeshRenderer as SkinnedMeshRenderer;
					if (r != null) {
						vfxGhostTrail.SetSkinnedMesh(r);
					}
					break;
				}
            }
        }
    }

    public void OpenGhostTrail(bool isOpen)
    {
        if (vfxGhostTrail == null)
        {
            GSELogBase.LogErr("[AboutVFXGhostMgr.OpenGhostTrail] vfxGhostTrail == null");
            return;
        }

        vfxGhostTrail.openGhostTrail = isOpen;
    }
}
