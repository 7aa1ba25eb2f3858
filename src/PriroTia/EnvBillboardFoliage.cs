/*
 * Serializable holder of a Unity Bounds, exposed through the IObject bounds property.
 */
using UnityEngine;

namespace PriroTia
{
    public class EnvBillboardFoliage : IObject
    {
        [SerializeField]
        Bounds _bounds;

        public Bounds bounds { get { return _bounds; } set { _bounds = value; } }
    } 
}
