/*
 * Callbacks that UI components hand their events to (set from C# or from Lua through the wraps):
 * FuncDelegate gets the pointer or selection event, FuncBehaviourDelegate the other collider of a
 * 2D trigger, FuncCallBack nothing (an effect has finished).
 */
using UnityEngine;
using UnityEngine.EventSystems;

public delegate void FuncDelegate(BaseEventData eventData);

public delegate void FuncBehaviourDelegate(Collider2D other);

public delegate void FuncCallBack();
