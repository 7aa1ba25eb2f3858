using System;
using System.IO;
using Game.Tests.Startup;
using UnityEngine;
using WELRODEX;
using Xunit;

namespace Game.Tests.Lua
{
    // The README's example as its command runs it: the host's start, then examples/battle.lua in the
    // game's Lua state, which sets up a battle through the bindings and ticks it from the auto-test
    // runner's per-frame Lua call.
    [Collection("player")]
    public class HostLuaScriptTests : IDisposable
    {
        readonly string mRoot = Path.Combine(Path.GetTempPath(), "u1lua_" + Guid.NewGuid().ToString("N"));

        public HostLuaScriptTests()
        {
            StartScene.Make(mRoot, RuntimePlatform.LinuxPlayer, Path.Combine(AppContext.BaseDirectory, "StreamingAssets"));
        }

        public void Dispose()
        {
            CSGameObjMgr.OnGameRestart();
            CSAttrContainer.DictResetAll();
            CSCGameDB.GetInstance().OnGameRestart();
            StartScene.End(mRoot);
        }

        [Fact]
        public void BattleScriptMovesUnitsAndTheTreeUnitFightsUntilOneDies()
        {
            string dir = AppContext.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "examples", "battle.lua")))
                dir = Path.GetDirectoryName(dir);

            Assert.Equal(0, Program.Main(new[] { "--seconds", "20", "--lua", Path.Combine(dir, "examples", "battle.lua") }));

            CSGameObjMgr mgr = CSGameObjMgr.GetInst(1);
            CSBattleUnit monster = mgr.GetUnitByID(1), soldier = mgr.GetUnitByID(2);
            // the monster's tree walked it from 0 towards the soldier; Lua sent the soldier from 12
            Assert.InRange(monster.GetCurPos().x, 3, 8);
            Assert.InRange(soldier.GetCurPos().x, 8, 11);
            // only the tree casts the monster's skill (it has no trigger of its own)
            Assert.InRange(soldier.AttrContainer.GetVal(1), 1, 79);
            Assert.Equal(0, monster.AttrContainer.GetVal(1));
            // each unit's presentation object stands where its unit stands; the dead one's body is hidden
            GameObject shownMonster = U1G.s_objIDMgr.GetCompCacheByNetID(1).gameObject, shownSoldier = U1G.s_objIDMgr.GetCompCacheByNetID(2).gameObject;
            Assert.Equal((float)monster.GetCurPos().x, shownMonster.transform.position.x, 2);
            Assert.Equal((float)soldier.GetCurPos().x, shownSoldier.transform.position.x, 2);
            Assert.False(shownMonster.transform.GetChild(0).gameObject.activeSelf);
            Assert.True(shownSoldier.transform.GetChild(0).gameObject.activeSelf);
            // their animators ran while the units walked
            Assert.InRange((double)GSEG.LuaScriptMgr.DoString("return Battle.maxRun")[0], 0.5, 2);
            // the runner ended the case when a unit died, and the host with it
            Assert.True(Application.quitRequested);
        }
    }
}
