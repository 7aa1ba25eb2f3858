/*
 * A one-shot queued step that hides a unit's renderers through the effect controller in its
 * component cache, found by instance ID. A null object, cache or controller makes it do nothing.
 */
using UnityEngine;

class DeactivateUnitEvent : OneTimeEvent
{
    UnityEngine.GameObject _obj;
    public DeactivateUnitEvent(UnityEngine.GameObject obj)
    {
        _obj = obj;
        func = new Func(Action);
    }

    void Action()
    {
        if (_obj != null)
        {
            BGCUCompCache cache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(_obj.GetInstanceID());
            if (cache != null && cache.CEffectController != null)
            {
                cache.CEffectController.HideRenderer();
            }
        }
    }
}
