/*
 * A one-shot queued step that, when run, starts the burn-down body effect on a unit for the stored
 * duration with the given material path. It finds the unit's effect controller through the shared
 * instance-ID manager, and does nothing if the unit, its component cache or the controller is
 * missing.
 */
using UnityEngine;

class BurnDownEffectEvent : OneTimeEvent
{
    UnityEngine.GameObject _obj;
    float _duration = -1.0f;
    string _mat = string.Empty;
    public BurnDownEffectEvent(UnityEngine.GameObject obj, float duration, string mat)
    {
        _obj = obj;
        _duration = duration;
        func = new Func(Action);
        _mat = mat;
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
            ctrl.OnBodyEffectStart((int)EBodyEfxType.EBFT_BurnDown, _duration, _mat, 0.0f, false, 0.0f, string.Empty, string.Empty, null);
        }
    }
}
