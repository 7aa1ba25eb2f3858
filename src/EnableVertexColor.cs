using UnityEngine;
using LuaInterface;

/// <summary>
/// Enable vertex color.
/// </summary>
public class EnableVertexColor: MonoBehaviour
{
}
