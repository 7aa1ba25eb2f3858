using UnityEngine;

/*
 * Marks a GameObject as an object of the scene; LuaUtil.GObjInitAsEfx and
 * LuaObjectUtil.GObjInitAsEfx add it once to an effect object.
 */
public class U1SceneObj : MonoBehaviour
{
}
