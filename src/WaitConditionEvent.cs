/// <summary>
/// Ends the event on the first update in which the supplied condition delegate returns true,
/// checking it once per update.
/// </summary>
internal class WaitConditionEvent : AsyncEventBase
{
    //---conditions definition---
    public delegate bool CondFunc();

    CondFunc condFunc;

    public WaitConditionEvent(CondFunc f)
    {
        this.condFunc = f;
    }

    public override void OnUpdate(float delta)
    {
        base.OnUpdate(delta);

        if (this.condFunc())
        {
            TriggerEnd();
        }
    }

}
