using System;
using LuaInterface;
using Xunit;

namespace Game.Tests.Lua
{
    [Collection("Lua")]
    public class LuaStateTests : IDisposable
    {
        LuaScriptMgr mgr = new LuaScriptMgr();

        public void Dispose()
        {
            LuaScriptMgr.OnGameRestart();
        }

        [Fact]
        public void DoStringSetsGlobalAndErrorsComeBackWithTraceback()
        {
            mgr.DoString("answer = 40 + 2 function add(a, b) return a + b end");
            Assert.Equal(42.0, mgr.CallLuaModuleFunction("tostring", 0) != null ? (double)mgr.DoString("return answer")[0] : 0);
            Assert.Equal(5.0, (double)mgr.GetLuaFunction("add").Call(2, 3)[0]);
            LuaScriptException e = Assert.Throws<LuaScriptException>(() => mgr.DoString("local t = nil; return t.x"));
            Assert.Contains("stack traceback:", e.Message);
        }
    }
}
