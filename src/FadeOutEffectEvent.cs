/*
 * A one-shot queued step that starts the fade-out body effect on a unit over the stored duration,
 * through the effect controller in its component cache. It looks the cache up by object rather
 * than by instance ID, unlike DoFadeOutEffectEvent, and a null object, cache or controller makes
 * it do nothing.
 */
using UnityEngine;

class FadeOutEffectEvent : OneTimeEvent
{
    UnityEngine.GameObject _obj;
    float _duration = -1.0f;
    public FadeOutEffectEvent(UnityEngine.GameObject obj, float duration)
    {
        _obj = obj;
        _duration = duration;
        func = new Func(Action);
    }

    void Action()
    {
        if (_obj == null)
        {
            return;
        }
        BGCUCompCache cache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(_obj);
        if (cache != null)
        {
            BGCUEffectController ctrl = cache.CEffectController;
            if (ctrl == null)
            {
                return;
            }
            ctrl.OnBodyEffectStart((int)EBodyEfxType.EBFT_FadeOut, _duration, string.Empty, 0.0f, false, 0.0f, string.Empty, string.Empty, null);
        }
    }
}
