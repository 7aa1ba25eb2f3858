/*
 * Exercises the bound Lua state from C#: class binding with methods, fields, operators and
 * argument errors; descriptors filled by a script; UI listeners queued until a run-all call; a
 * capture component added from Lua; every wrap reached by its script path; the dead-loop check;
 * and the GC profiler. Each test builds its own LuaScriptMgr. Dispose turns off the static
 * dead-loop flag and restarts Lua, so each test begins from a restarted state. The Lua collection
 * defined here stops its tests from running in parallel with one another.
 */
using System;
using System.Collections.Generic;
using System.IO;
using LuaInterface;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests.Lua
{
    [CollectionDefinition("Lua", DisableParallelization = true)]
    public class LuaCollection
    {
    }

    [Collection("Lua")]
    public class LuaStateTests : IDisposable
    {
        LuaScriptMgr mgr = new LuaScriptMgr();

        public void Dispose()
        {
            // The dead-loop test turns this static check on from Lua, so it is switched off here
            // before the restart.
            LuaFunction.CheckDeadLoop = false;
            LuaScriptMgr.OnGameRestart();
        }

        [Fact]
        public void ClassesBindOnFirstUseWithMethodsFieldsOperatorsAndArgumentErrors()
        {
            object[] r = mgr.DoString(@"
                local P = WELRODEX.CSPoint2D
                local a = P.New(3, 4)
                local len = a:Length()
                a.x = 6
                a.y = 8
                local ok, err = pcall(function() return a:Length(1) end)
                local okNew, errNew = pcall(P.New, 1)
                local okCast, errCast = pcall(P.Distance, a, nil)
                local okType, errType = pcall(P.New, 'x', 1)
                return len, a:Length(), a == P.New(6, 8), a == P.New(1, 1), a + P.New(1, 2), ok, err, okNew, errNew,
                    UnityEngine.Space.Self == UnityEngine.Space.IntToEnum(1), okCast, errCast, errType");
            // (3, 4) has length 5. After x and y become 6 and 8, the length is 10, and == compares
            // by value, because P.New(6, 8) is a separate object.
            Assert.Equal(5.0, r[0]);
            Assert.Equal(10.0, r[1]);
            Assert.Equal(true, r[2]);
            Assert.Equal(false, r[3]);
            // The sum comes back to C# as the point object itself: (6, 8) + (1, 2) = (7, 10).
            WELRODEX.CSPoint2D sum = (WELRODEX.CSPoint2D)r[4];
            Assert.Equal(7.0, sum.x);
            Assert.Equal(10.0, sum.y);
            Assert.Equal(false, r[5]);
            Assert.Contains("arguments", (string)r[6]);
            Assert.Equal(false, r[7]);
            // A wrong argument count names the method, while a wrong argument type (r[12]) gets
            // Lua's bad-argument message instead.
            Assert.Contains("invalid arguments to method: WELRODEX.CSPoint2D.New", (string)r[8]);
            Assert.Equal(true, r[9]);
            // a C# exception inside a bound method arrives as a Lua error too
            Assert.Equal(false, r[10]);
            Assert.Contains("NullReferenceException", (string)r[11]);
            Assert.Contains("bad argument #1 (number expected, got string)", (string)r[12]);
        }

        [Fact]
        public void ScriptFillsDescriptorThatCSharpReadsBack()
        {
            try
            {
                // d.skills receives a Lua table of three numbers and is read back below as an int
                // array. The last pcall returns false because the descriptor has no such field.
                object[] r = mgr.DoString(@"
                    local d = CSCUnitSDesc.New()
                    d.id = 1001
                    d.radius = 0.5
                    d.skills = { 11, 12, 13 }
                    local db = CSCGameDB.GetInstance()
                    db:AddUnitSDesc(d.id, d)
                    return db:GetUnitSDesc(1001) == d, pcall(function() d.no_such_field = 1 end)");
                CSCUnitSDesc desc = CSCGameDB.GetInstance().GetUnitSDesc(1001);
                Assert.Equal(0.5, desc.radius);
                Assert.Equal(new[] { 11, 12, 13 }, desc.skills);
                Assert.Equal(true, r[0]);
                Assert.Equal(false, r[1]);
            }
            finally
            {
                // The game DB is a singleton, so it is reset even when an assertion fails, and the
                // descriptor with id 1001 does not reach later tests.
                CSCGameDB.GetInstance().OnGameRestart();
            }
        }

        [Fact]
        public void EventRelayQueuesLuaListenerUntilRunAll()
        {
            GameObject go = new GameObject("relay");
            LuaEventHandler handler = go.AddComponent<LuaEventHandler>();
            Toggle toggle = go.AddComponent<Toggle>();
            mgr.DoString(@"function listen(h, t)
                h.onPointClick = function(e) clicked = e end
                t.onValueChanged:AddListener(function(on) toggled = on end)
            end");
            mgr.GetLuaFunction("listen").Call(handler, toggle);
            PointerEventData data = new PointerEventData(null);
            handler.OnPointerClick(data);
            toggle.isOn = true;
            // Both the click and the toggle change have already happened, but neither Lua listener
            // runs until RunAll below.
            Assert.Null(mgr.DoString("return clicked")[0]);
            LuaDelegateColletor.RunAll();
            Assert.Same(data, mgr.DoString("return clicked")[0]);
            Assert.Equal(true, mgr.DoString("return toggled")[0]);
            UnityEngine.Object.DestroyImmediate(go);
        }

        [Fact]
        public void RemovedLuaListenerStopsFiring()
        {
            GameObject go = new GameObject("toggle");
            Toggle toggle = go.AddComponent<Toggle>();
            Button button = go.AddComponent<Button>();
            mgr.DoString(@"calls = 0
                function onToggle(on) calls = calls + 1 end
                function listen(t, b) t.onValueChanged:AddListener(onToggle) b.onClick:AddListener(onToggle) end
                function unlisten(t, b) t.onValueChanged:RemoveListener(onToggle) b.onClick:RemoveListener(onToggle) end");
            mgr.GetLuaFunction("listen").Call(toggle, button);
            toggle.isOn = true;
            button.onClick.Invoke();
            mgr.GetLuaFunction("unlisten").Call(toggle, button);
            toggle.isOn = false;
            button.onClick.Invoke();
            LuaDelegateColletor.RunAll();
            // Two calls were queued before unlisten and none after, and RunAll still runs both.
            // Removal therefore stops new calls without dropping queued ones: the count is 2, not
            // 0 or 4.
            Assert.Equal(2.0, mgr.DoString("return calls")[0]);
            UnityEngine.Object.DestroyImmediate(go);
        }

        [Fact]
        public void ScreenCaptureAddedFromLuaCapturesAfterItsDelayAndSavesOnDestroy()
        {
            string persistent = Application.persistentDataPath;
            // The capture files are looked for under persistentDataPath, so it points at a fresh
            // temporary folder and is restored at the end.
            Application.persistentDataPath = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "cap_" + Guid.NewGuid().ToString("N"))).FullName;
            mgr.DoString(@"cap = UnityEngine.GameObject.New('capture'):AddComponent(CaptureScreenUtil.GetClassType())
                cap.internalTime = 1");
            HeadlessPlayer.Run(12.5f, 0.1f);
            Assert.Equal(2, ((CaptureScreenUtil)mgr.DoString("return cap")[0]).capPictures.Count);
            UnityEngine.Object.DestroyImmediate(GameObject.Find("capture"));
            // After the destroy there are two .jpg files, one per captured picture.
            Assert.Equal(2, Directory.GetFiles(Application.persistentDataPath, "*.jpg").Length);
            Application.persistentDataPath = persistent;
        }

        [Fact]
        public void EveryBinderClassBindsWhereScriptsReachIt()
        {
            // where each wrap puts its class (or enum), learnt by binding them all in one state
            int wraps = 0;
            // A wrap is a type whose name ends in Wrap and that has a Register method; a type
            // named XWrap is bound under the key X.
            foreach (Type w in typeof(LuaBinder).Assembly.GetTypes())
            {
                if (w.Name.EndsWith("Wrap") && w.GetMethod("Register") != null)
                {
                    LuaBinder.Bind(mgr.GetL(), w.Name.Substring(0, w.Name.Length - 4));
                    wraps++;
                }
            }
            const string probe = " return rawget(c, 'IntToEnum') and 'enum' or c.GetClassType().FullName";
            // Walks every table reachable from _G, marking seen ones to avoid cycles. It records
            // each path whose table holds its own GetClassType or IntToEnum, followed by that
            // table. The second loop replaces each table with the probe's answer: 'enum', or the
            // bound class's full name.
            object[] found = mgr.DoString(@"
                local found, seen = {}, {}
                local function walk(t, path)
                    seen[t] = true
                    for k, v in pairs(t) do
                        if type(k) == 'string' and type(v) == 'table' and not seen[v] then
                            local p = path and path .. '.' .. k or k
                            if rawget(v, 'GetClassType') or rawget(v, 'IntToEnum') then found[#found + 1] = p found[#found + 1] = v end
                            walk(v, p)
                        end
                    end
                end
                walk(_G)
                for i = 2, #found, 2 do found[i] = (function(c)" + probe + @" end)(found[i]) end
                return unpack(found)");
            // There must be one path per wrap; a different count means some class is reachable
            // under two paths or under none.
            Assert.Equal(2 * wraps, found.Length);
            List<string> wrong = new List<string>();
            for (int i = 0; i < found.Length; i += 2)
            {
                // each in a fresh state, reached by its path with nothing else touched first
                LuaScriptMgr.OnGameRestart();
                mgr = new LuaScriptMgr();
                // select(2, pcall(...)) gives the probe's answer, or the error message if the path
                // fails in a fresh state. Either one is compared with the answer from the state
                // where everything was bound.
                object got = mgr.DoString("return select(2, pcall(function() local c = " + found[i] + probe + " end))")[0];
                if (!found[i + 1].Equals(got))
                {
                    // Mismatches are collected so that one run reports all of them.
                    wrong.Add(found[i] + ": " + got);
                }
            }
            Assert.Empty(wrong);
        }

        [Fact]
        public void DeadLoopCheckStopsEndlessLoop()
        {
            mgr.DoString("LuaGMUtil.EnableLuaDeadloopCheck(true)");
            LuaScriptException e = Assert.Throws<LuaScriptException>(() => mgr.DoString("while true do end"));
            Assert.Contains("script timeout", e.Message);
            Assert.Equal(1.0, mgr.DoString("return 1")[0]);
        }

        [Fact]
        public void GCProfilerRecordsGrowthOfFunctions()
        {
            // Collection is stopped so that no garbage collection during the run lowers the growth
            // measured for each function.
            mgr.DoString("collectgarbage('stop') LuaGMUtil.LuaBeginGCProfiler()");
            mgr.DoString(@"
                local function grow() local t = {} for i = 1, 20000 do t[i] = {i} end return t end
                local function outer() local t = grow() return t end
                outer()");
            mgr.DoString("LuaGMUtil.LuaEndGCProfiler() collectgarbage('restart')");
            string[] lines = File.ReadAllLines("lua_gc.txt");
            // Finds the first line containing "-name:" and returns the number between the colon
            // and the next space.
            Func<string, long> total = name => long.Parse(Array.Find(lines, l => l.Contains("-" + name + ":")).Split(':')[1].Split(' ')[0]);
            // The range allows 32 to 128 bytes for each of the 20000 small tables.
            Assert.InRange(total("grow"), 20000 * 32, 20000 * 128);
            Assert.Equal(total("grow"), total("outer"));   // its only callee's growth, counted once
        }
    }
}
