/*
 * Serializable pairing of a copied detail prototype with its foliage positions, which are hidden
 * in the inspector.
 */
using UnityEngine;
namespace PriroTia
{
    [System.Serializable]
    public class BillboardFoliageDetail
    {
        public DetailPrototypeCopy prototype;
        [HideInInspector]
        public Vector3[] foliagePoints;
    }
    public class FoliageUtil
    {

    }
}
