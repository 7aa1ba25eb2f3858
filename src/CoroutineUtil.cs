/*
 * Starts and stops coroutines on the singleton Instance, so static code without its own
 * MonoBehaviour can run enumerators.
 */
using LuaInterface;
using UnityEngine;
using System.Collections;

public class CoroutineUtil : U1MonoSingleton<CoroutineUtil>
{

    public static void StartGlobalCoroutine(IEnumerator coroutine)
    {
        Instance.StartCoroutine(coroutine);
    }

    public static void StopGlobalCoroutine(IEnumerator coroutine)
    {
        Instance.StopCoroutine(coroutine);
    }
}
