// Stand-in for the fog-of-war plug-in's FOWEffect camera component, which draws the fog over the view. Nothing is
// drawn; LuaUtil.ShowFOW only turns it on and off.
using UnityEngine;

public class FOWEffect : MonoBehaviour
{
}
