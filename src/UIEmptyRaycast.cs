/*
 * Clears its mesh so nothing is drawn, while the Graphic can still take raycasts.
 */
using UnityEngine.UI;

public class UIEmptyRaycast : MaskableGraphic
{
    protected UIEmptyRaycast()
    {
        useLegacyMeshGeneration = false;
    }

    protected override void OnPopulateMesh(VertexHelper toFill)
    {
        toFill.Clear();
    }
}
