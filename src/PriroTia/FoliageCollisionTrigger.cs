/*
 * Holds serialized radius, strength and duration values for a foliage collision trigger component.
 */
using UnityEngine;

namespace PriroTia
{
    public class FoliageCollisionTrigger : MonoBehaviour
    {
        public float radius = 1;
        public float strength = 5;
        public float duration = 1;

        public void TriggerFoliageCollisionOnce()
        {
        }
    }
}
