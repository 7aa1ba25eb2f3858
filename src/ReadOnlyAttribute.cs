/*
 * Marker for serialized fields; it carries no data of its own.
 */
using UnityEngine;

public class ReadOnlyAttribute : PropertyAttribute
{
    public ReadOnlyAttribute() { }
}
