/*
 * One outgoing transition to nextState. It fires either when a countdown of duration seconds runs
 * out or when a matching trigger ID arrives.
 */
using UnityEngine;

public class FSMAction
{
    public FSMState nextState;

    private int trigger;

    // member for time need
    private float timer;
    /// <summary>
    /// -1 disables the countdown, which is the case for actions built with a trigger; timed actions
    /// keep trigger 0, which SetTrigger never passes on.
    /// </summary>
    public float duration = -1;

	public FSMAction(float _duration, FSMState _next)
	{
		this.duration = _duration;
		this.nextState = _next;
        this.timer = duration;
    }

    public FSMAction(int _trigger, FSMState _next)
    {
        trigger = _trigger;
        nextState = _next;
    }

    public void Reset()
    {
        timer = duration;
    }

    public bool OnActionUpdate(float deltaTime)
    {
        if (duration < 0)
        {
            return false;
        }

        timer -= deltaTime;

        // Fires only once the timer drops strictly below zero and then re-arms. With duration 2,
        // steps of 1 and 1 leave it at 0, and a further step of 0.5 fires.
        if (timer < 0)
        {
            timer = duration;
            return true;
        }
        return false;
    }

    public bool OnTrigger(int _trigger)
    {
        if (trigger == _trigger)
        {
            return true;
        }
        return false;
    }

    public virtual FSMState GetNextState()
    {
        return nextState;
    }
}
