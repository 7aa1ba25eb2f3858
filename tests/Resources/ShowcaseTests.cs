/*
 * Runs the showcase simulator from Lua after a full headless start, and records the order of the
 * callbacks it makes. The constructor starts the scene in a fresh temporary root and runs the
 * player for five seconds. Dispose tears the scene down.
 */
using System;
using System.IO;
using Game.Tests.Startup;
using UnityEngine;
using Xunit;

namespace ResourcesTests
{
    // The showcase battle as Lua drives it: once the start flag is set, the simulator hands Lua each
    // team's units and then starts the battle; clearing the flag resets it.
    [Collection("player")]
    public class ShowcaseTests : IDisposable
    {
        /// <summary>
        /// A new GUID per test instance keeps each run's files in its own temporary folder.
        /// </summary>
        readonly string mRoot = Path.Combine(Path.GetTempPath(), "u1show_" + Guid.NewGuid().ToString("N"));

        public ShowcaseTests()
        {
            StartScene.Make(mRoot, RuntimePlatform.LinuxPlayer, Path.Combine(AppContext.BaseDirectory, "StreamingAssets"));
            new GameObject("u1main").AddComponent<U1Main>();
            // Fifty 0.1 s ticks let startup finish before the test calls into Lua.
            HeadlessPlayer.Run(5f, 0.1f);
        }

        public void Dispose()
        {
            StartScene.End(mRoot);
        }

        [Fact]
        public void StartFlagSetsUnitsThenStartsAndClearingResets()
        {
            // Registers the reset, start and per-team callbacks, each of which appends a string to
            // calls, then sets the battle length.
            GSEG.LuaScriptMgr.DoString(@"
                calls = {}
                sim = ShowcaseSimulator.GetInstance()
                sim:RegShowcaseMgr(
                    function() table.insert(calls, 'reset') end,
                    function(d) table.insert(calls, 'start ' .. d) end,
                    function(team, res, num, pos) table.insert(calls, team .. ':' .. res .. 'x' .. num) end)
                sim.duration = 20");
            // One tick passes before the start flag is set.
            HeadlessPlayer.Tick(0.1f);
            GSEG.LuaScriptMgr.DoString("sim.start = true");
            HeadlessPlayer.Tick(0.1f);
            HeadlessPlayer.Tick(0.1f);
            GSEG.LuaScriptMgr.DoString("sim.start = false");
            HeadlessPlayer.Tick(0.1f);

            // Expected order: team 1 gets 5 of unit 2010, team 2 gets 3 of 1010, the battle starts
            // with duration 20, then clearing the flag gives reset.
            Assert.Equal("1:2010x5,2:1010x3,start 20,reset", GSEG.LuaScriptMgr.DoString("return table.concat(calls, ',')")[0]);
        }
    }
}
