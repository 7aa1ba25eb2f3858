/*
 * Keeps a raw pointer to a native pinned value table, looked up by index at construction, plus a
 * capacity that can be set separately.
 */
using UnityEngine;
using LuaInterface;

public class LuaSafePinTB
{
    protected unsafe LuaJitTValue* _pinnedArr;
    protected int _max;

    public unsafe LuaSafePinTB(int max, int pinTBIdx)
    {
        _pinnedArr = (LuaJitTValue*)(void*)LuaJitAdapter.gse_c_get_pinned_array(pinTBIdx);
        _max = max;
    }

    public void Resize(int max)
    {
        _max = max;
    }

    public int GetInt(int idx)
    {
        return (int)GetDouble(idx);
    }

    public unsafe double GetDouble(int idx)
    {
        if (_pinnedArr == null || idx < 0 || idx > _max)
        {
            return 0;
        }
        return _pinnedArr[idx].n;
    }

    public void SetInt(int idx, int val)
    {
        SetDouble(idx, val);
    }

    public unsafe void SetDouble(int idx, double val)
    {
        if (_pinnedArr == null || idx < 0 || idx > _max)
        {
            return;
        }
        _pinnedArr[idx].n = val;
    }
}
