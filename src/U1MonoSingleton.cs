/*
 * Base of the scene-wide MonoBehaviour singletons. Instance returns the live component of type T:
 * one already in the scene, or else a new GameObject named after T that holds it and survives
 * scene loads.
 */
using UnityEngine;

public class U1MonoSingleton<T> : MonoBehaviour where T : MonoBehaviour
{
    private static T s_Instance;

    public static T Instance
    {
        get
        {
            if (s_Instance == null)
            {
                s_Instance = Object.FindObjectOfType<T>();
                if (s_Instance == null)
                {
                    GameObject go = new GameObject(typeof(T).Name);
                    Object.DontDestroyOnLoad(go);
                    s_Instance = go.AddComponent<T>();
                }
            }
            return s_Instance;
        }
    }
}
