/*
 * Bundles four public delegate slots (a per-frame update taking a delta time, a trigger, a
 * start-finish and a finish) that callers assign and invoke.
 */
using UnityEngine;
using System;

public class BGCUBaseEvent
{
    public UpdateEventDelegate OnUpdateEventDel;
    public TriggerEventDelegate OnTriggerEventDel;
    public StartFinishEventDelegate OnStartFinishEventDel;
    public FinishEventDelegate OnFinishEventDel;

    // Delegate for update
    public delegate void UpdateEventDelegate(float deletaTime);
    public delegate void TriggerEventDelegate();

    //Delegate for finish
    public delegate void StartFinishEventDelegate();
    public delegate void FinishEventDelegate();
}
