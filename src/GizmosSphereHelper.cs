/*
 * Draws a filled sphere gizmo of the chosen color and radius at this object's position.
 */
using UnityEngine;

public class GizmosSphereHelper : MonoBehaviour
{
    public Color color = Color.yellow;
    public float radius = 1.0f;

    public void OnDrawGizmos()
    {
        Gizmos.color = color;
        Gizmos.DrawSphere(this.transform.position, radius);
    }
}
