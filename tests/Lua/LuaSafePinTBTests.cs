/*
 * Checks a numeric array pinned from Lua with gse_pin_array and wrapped in C# as LuaSafePinTB, so
 * that values written on one side read back on the other. Dispose restarts the Lua manager after
 * each test.
 */
using System;
using LuaInterface;
using Xunit;

namespace Game.Tests.Lua
{
    [Collection("Lua")]
    public class LuaSafePinTBTests : IDisposable
    {
        LuaScriptMgr mgr = new LuaScriptMgr();

        public void Dispose()
        {
            LuaScriptMgr.OnGameRestart();
        }

        [Fact]
        public void NumbersWrittenOnOneSideAreReadOnTheOther()
        {
            mgr.DoString("attrs = gse_pin_array(5, 10) attrs[2] = 1.5");
            // The wrapper takes the Lua call's two arguments in reverse order; slot 10 is the last
            // usable one and 11 is past the end.
            LuaSafePinTB attrs = new LuaSafePinTB(10, 5);
            Assert.Equal(1.5, attrs.GetDouble(2));
            attrs.SetInt(4, 7);
            attrs.SetDouble(10, 2.25);
            Assert.Equal(7.0, mgr.DoString("return attrs[4]")[0]);
            Assert.Equal(2.25, mgr.DoString("return attrs[10]")[0]);
            // a slot past the end is neither written nor read
            attrs.SetInt(11, 9);
            Assert.Equal(0, attrs.GetInt(11));
            Assert.Throws<LuaScriptException>(() => mgr.DoString("return attrs[11]"));
        }

        [Fact]
        public void EachPinKeepsItsOwnBlock()
        {
            mgr.DoString("first = gse_pin_array(6, 3) first[1] = 11");
            LuaSafePinTB a = new LuaSafePinTB(3, 6);
            mgr.DoString("second = gse_pin_array(6, 3) second[1] = 22");
            LuaSafePinTB b = new LuaSafePinTB(3, 6);
            Assert.Equal(11, a.GetInt(1));
            Assert.Equal(22, b.GetInt(1));
        }
    }
}
