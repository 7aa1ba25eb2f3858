// Stand-in for the Wwise callback flags (see AkSoundEngine.cs).
[System.Flags]
public enum AkCallbackType
{
    AK_EndOfEvent = 0x0001
}
