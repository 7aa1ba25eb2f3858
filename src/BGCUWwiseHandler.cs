/*
 * Plays a named sound event through AudioManager on the main camera.
 */
using UnityEngine;

public class BGCUWwiseHandler : GSEMonoBehaviour
{
    public void WWisePlay(string eventName)
    {
        AudioManager.Instance.PlaySoundEvent(eventName, Camera.main.gameObject);
    }
}
