/// <summary>
/// Delegates the fade-out death to a DDFadeOutSimp that shares this config, started within Init and
/// advanced by the base OnUpdate.
/// </summary>
class DDFadeOut : DeathDisplayBase
{
    public DDFadeOut() { }

    public override void Init()
    {
        base.Init();

        DDFadeOutSimp ev = new DDFadeOutSimp();
        this.efxEvent = ev;
        ev.config = config;
        efxEvent.Begin();
        efxEvent.OnUpdate(0);
    }
}
