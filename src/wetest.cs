/*
 * Unity component with empty lifecycle hooks and a static luaTest delegate, initially null.
 */
using UnityEngine;

public class wetest : MonoBehaviour
{
    void Start()
    {
    }

    void OnDestroy()
    {
    }
    public static VoidDelegate luaTest = null;
}
