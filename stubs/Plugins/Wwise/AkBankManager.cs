// Stand-in for the Wwise bank manager (see AkSoundEngine.cs). Banks hold no data: it counts the loads
// of each bank name, and an unload lowers the count and forgets the bank at zero.
using System.Collections.Generic;

public static class AkBankManager
{
    public static readonly Dictionary<string, int> loadedBanks = new Dictionary<string, int>();

    public static void LoadBank(string name, bool decodeBank, bool saveDecodedBank)
    {
        int count;
        loadedBanks.TryGetValue(name, out count);
        loadedBanks[name] = count + 1;
    }

    public static void LoadBankAsync(string name, AkCallbackManager.BankCallback callback)
    {
        LoadBank(name, false, false);
        if (callback != null)
        {
            AkCallbackManager.Queue(callback, name, AKRESULT.AK_Success);
        }
    }

    public static void UnloadBank(string name)
    {
        int count;
        if (loadedBanks.TryGetValue(name, out count))
        {
            if (count > 1)
            {
                loadedBanks[name] = count - 1;
            }
            else
            {
                loadedBanks.Remove(name);
            }
        }
    }

    public static void Reset()
    {
        loadedBanks.Clear();
    }
}
