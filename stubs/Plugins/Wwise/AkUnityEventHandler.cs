// Stand-in for the Wwise integration's MonoBehaviours (see AkSoundEngine.cs): the event-handler base
// that sound components derive from, the base-path helper, and the engine's initializer component.
using UnityEngine;

public abstract class AkUnityEventHandler : MonoBehaviour
{
    protected virtual void Awake()
    {
    }

    protected virtual void Start()
    {
    }

    protected virtual void OnDestroy()
    {
    }

    public abstract void HandleEvent(GameObject in_gameObject);
}

public class AkInitializer : MonoBehaviour
{
}

public static class AkBasePathGetter
{
    public static string GetPlatformName()
    {
        return "Linux";
    }
}
