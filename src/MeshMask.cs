/*
 * The clickable outline of a MeshButton: a polygon in this object's local space.
 */
using System.Collections.Generic;
using UnityEngine;

public class MeshMask : MonoBehaviour
{
    public List<Vector2> vertices = new List<Vector2>();
}
