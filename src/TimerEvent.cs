/// <summary>
/// Counts the given time down by each update's delta; once the remaining time is at or below zero,
/// the next update ends the event, and Reset restarts the countdown.
/// </summary>
internal class TimerEvent : AsyncEventBase
{
    private float totalTime;
    private float timer;

    public TimerEvent(float t)
    {
        this.totalTime = t;
        this.timer = t;
    }

    public override void OnUpdate(float delta)
    {
        base.OnUpdate(delta);

        if (this.timer > 0f)
        {
            this.timer -= delta;
        }
        else
        {
            TriggerEnd();
        }
    }

    public override void Reset()
    {
        base.Reset();

        this.timer = this.totalTime;
    }
}
