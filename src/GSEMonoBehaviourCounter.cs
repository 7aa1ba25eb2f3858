/*
 * Holds two count dictionaries keyed by class name; the getters hand out the live dictionaries, so
 * callers see later changes and should copy before sorting, and the add, remove and reset methods
 * have empty bodies.
 */
using System.Collections.Generic;

public class GSEMonoBehaviourCounter
{
    Dictionary<string, int> mCollectionCounterByClass = new Dictionary<string, int>();
    Dictionary<string, int> mObjCounterByClass = new Dictionary<string, int>();

    public Dictionary<string, int> GetCounters()
    {
        return mCollectionCounterByClass;
    }

    public Dictionary<string, int> GetObjCounters()
    {
        return mObjCounterByClass;
    }

    public void AddCounter(string className, int counter)
    {
    }

    public void AddObjCounter(string className)
    {
    }

    public void RemoveObjCounter(string className)
    {
    }

    public void ResetCounters()
    {
    }
}
