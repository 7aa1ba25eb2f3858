/*
 * Settings for placing copies of a prototype object: density, random rotation and a per-axis scale
 * range.
 */
using UnityEngine;
namespace PriroTia
{
    public class PlacementEntity
    {
        public GameObject prototype;
        public bool randomRotation;
        public float density = 100.0f;
        public Vector3 maxScale = Vector3.one;
        public Vector3 minScale = Vector3.one;
    }
}
