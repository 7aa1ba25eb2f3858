/*
 * Runs a list of FSMState objects as one machine. Start enters the first added state. Each
 * OnUpdate or SetTrigger asks the current state for a successor; if one is returned, the old state
 * ends, the new one starts with the old as its previous state, and it becomes current.
 */
using System.Collections.Generic;
using UnityEngine;

public class FSMInst
{

    /// <summary>
    /// Static, so trigger IDs are unique across all FSMInst instances and begin at 1.
    /// </summary>
    private static int triggerCount = 0;
    
    private List<FSMState> states = new List<FSMState>();
    private FSMState curState;

    public FSMInst()
    {
    }

    /// <summary>
    /// States must be added before this call; with an empty list curState stays null and updates
    /// and triggers do nothing.
    /// </summary>
    public void Start()
    {
        if (states.Count == 0)
        {
            return;
        }
        curState = states[0];
        curState.OnStart(null);
    }

    public void AddState(FSMState state)
    {
        states.Add(state);
    }

    public int CreateTrigger()
    {
        return ++triggerCount;
    }

    public void OnUpdate(float deltaTime)
    {
        if (curState == null)
        {
            return;
        }
        FSMState next = curState.OnUpdate(deltaTime);
        if (next != null)
        {
            curState.OnEnd();
            next.OnStart(curState);
            curState = next;
        }
    }

    public void SetTrigger(int _trigger)
    {
        if (curState == null)
        {
            return;
        }
        // Trigger 0 or below is ignored, which stops it from matching timed actions whose trigger
        // field is still 0.
        if (_trigger <= 0)
        {
            return;
        }
        FSMState next = curState.OnTrigger(_trigger);
        if (next != null)
        {
            curState.OnEnd();
            next.OnStart(curState);
            curState = next;
        }
    }
}
