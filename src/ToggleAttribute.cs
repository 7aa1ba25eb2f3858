/*
 * Unity property attribute carrying a property name and a show flag, both set by its constructor.
 */
using UnityEngine;

public class ToggleAttribute : PropertyAttribute
{
    public string propertyName;
    public bool show;

    public ToggleAttribute(string propertyName, bool show)
    {
        this.propertyName = propertyName;
        this.show = show;
    }
}
