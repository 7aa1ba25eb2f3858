/*
 * Keeps a raw pointer to a native pinned value table, looked up by index at construction, plus a
 * capacity that can be set separately.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using LuaInterface;

public class LuaSafePinTB
{
    protected unsafe LuaJitTValue* _testarr;
    protected int _max;

    public unsafe LuaSafePinTB(int max, int pinTBIdx)
    {
        _testarr = (LuaJitTValue*)(void*)LuaJitAdapter.gse_c_get_pinned_array(pinTBIdx);
        _max = max;
    }

    public void Resize(int max)
    {
        _max = max;
    }
}
