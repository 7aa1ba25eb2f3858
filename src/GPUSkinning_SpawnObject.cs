/*
 * Plain holder that keeps a mesh filter, a mesh renderer and a transform together.
 */
using UnityEngine;

public class GPUSkinning_SpawnObject
{
    public MeshFilter mf;
    public MeshRenderer mr;
    public Transform transform;
}
