/*
 * A state with optional start, update and end callbacks and an ordered list of outgoing
 * FSMActions. Entering a state runs the start callback and then resets every action's timer, so
 * countdowns restart on each entry. OnUpdate runs the update callback, ticks the actions in
 * insertion order and returns the target of the first one that fires. OnTrigger returns the target
 * of the first action whose trigger matches. A null result means stay in this state, and the
 * owning FSMInst calls OnEnd before the next state's OnStart.
 */
using System.Collections.Generic;
using UnityEngine;

public class FSMState
{
    public delegate void OnStateStartDel();
    public delegate void OnStateUpdateDel(float deltaTime);
    public delegate void OnStateEndDel();

    private OnStateStartDel onStateStart;
    private OnStateUpdateDel onStateUpdate;
    private OnStateEndDel onStateEnd;

    private FSMState prevState;
    
    // 特定条件转换到下一个状态
    private List<FSMAction> actions = new List<FSMAction>();

    public FSMState(OnStateStartDel _onStart, OnStateUpdateDel _onUpdate, OnStateEndDel _onEnd)
    {
        this.onStateStart = _onStart;
        this.onStateUpdate = _onUpdate;
        this.onStateEnd = _onEnd;
    }

    /// <summary>
    /// Adding the same action object twice is a no-op, since the list is compared by reference.
    /// </summary>
    public void AddAction(FSMAction _action)
    {
        for (int i = 0; i < actions.Count; ++i)
        {
            if (actions[i] == _action)
            {
                return;
            }
        }
        actions.Add(_action);
    }

    public void OnStart(FSMState _prev)
    {
        this.prevState = _prev;
        if (onStateStart != null)
        {
            onStateStart();
        }

        for (int i = 0; i < actions.Count; ++i)
        {
            actions[i].Reset();
        }
    }

    public void OnEnd()
    {
        if (onStateEnd != null)
        {
            onStateEnd();
        }
    }

    public FSMState OnUpdate(float deltaTime)
    {
        if (onStateUpdate != null)
        {
            onStateUpdate(deltaTime);
        }

        FSMState ret = null;
        // Because of the break, actions after the one that fires are not ticked in that frame.
        for (int i = 0; i < actions.Count; ++i)
        {
            if (actions[i].OnActionUpdate(deltaTime))
            {
                ret = actions[i].GetNextState();
                break;
            }
        }
        return ret;
    }

    public FSMState OnTrigger(int _trigger)
    {
        FSMState ret = null;
        for (int i = 0; i < actions.Count; ++i)
        {
            if (actions[i].OnTrigger(_trigger))
            {
                ret = actions[i].GetNextState();
                break;
            }
        }
        return ret;
    }
}
