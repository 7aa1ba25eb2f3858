/*
 * Calls LuaUtil and LuaUIUtil from Lua and from C#. The cases cover configs passed into the config
 * store, the touch axis, the guide recorder's CSV, registration of every wrap with a few generated
 * bindings, a from-to rotation that ignores roll, removing a named material from a skinned mesh,
 * and the click rate between two UI points. Dispose stops the touch axis and restarts the config
 * store and Lua, since these tests leave them changed.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using LuaInterface;
using UnityEngine;
using Xunit;

namespace Game.Tests.Lua
{
    [Collection("Lua")]
    public class LuaUtilTests : IDisposable
    {
        LuaScriptMgr mgr = new LuaScriptMgr();

        public void Dispose()
        {
            LuaUtil.StopUseTouchAnxis();
            U1G.BGConfigManager.OnGameRestart();
            LuaScriptMgr.OnGameRestart();
        }

        [Fact]
        public void ScriptConfigsReachTheConfigStoreAndTheTouchAxisRoundTrips()
        {
            object[] r = mgr.DoString(@"
                LuaUtil.AddConfigs({a = 1, speed = 2.5})
                LuaUtil.StartUseTouchAnxis({x = 0.5, y = -1})
                local h, v = LuaUtil.GetAxis(0, 0)
                return h, v");
            Assert.Equal(1.0, U1G.BGConfigManager.TryGetDouble("a"));
            Assert.Equal(2.5, U1G.BGConfigManager.TryGetDouble("speed"));
            // A missing key yields the default passed in, 7.
            Assert.Equal(7.0, U1G.BGConfigManager.TryGetDouble("missing", 7.0));
            Assert.Equal(0.5, r[0]);
            Assert.Equal(-1.0, r[1]);

            // the movement controller reads the same axis from C#; once stopped it is zero
            float hor, ver;
            LuaUtil.GetAxis(out hor, out ver);
            Assert.Equal(new Vector2(0.5f, -1f), new Vector2(hor, ver));
            mgr.DoString("LuaUtil.StopUseTouchAnxis()");
            LuaUtil.GetAxis(out hor, out ver);
            Assert.Equal(Vector2.zero, new Vector2(hor, ver));
        }

        [Fact]
        public void GuideRecorderWritesTheRecordedButtons()
        {
            string dataPath = Application.dataPath;
            string dir = Path.Combine(Path.GetTempPath(), "guide_" + Guid.NewGuid().ToString("N"));
            // The CSV is written in the parent of dataPath, so dataPath is pointed at a Data
            // folder inside a fresh temporary directory.
            Application.dataPath = Path.Combine(dir, "Data");
            Directory.CreateDirectory(Application.dataPath);
            try
            {
                HeadlessPlayer.Reset();
                object[] r = mgr.DoString(@"
                    local root = UnityEngine.GameObject.New('u1_uiroot')
                    local panel = UnityEngine.GameObject.New('panel')
                    local btn = UnityEngine.GameObject.New('btn_ok')
                    panel.transform:SetParent(root.transform)
                    btn.transform:SetParent(panel.transform)
                    LuaUtil.StartRecordGuide()
                    LuaUtil.AddGuide(btn, {x = 0, y = 0, z = 0})
                    return LuaUtil.EndRecordGuide(), LuaUtil.s_isRecordingGuide");
                Assert.Equal(true, r[0]);
                // Ending the recording returns true and clears the recording flag.
                Assert.Equal(false, r[1]);
                // The recorded path starts below u1_uiroot, as panel/btn_ok, and the other fields
                // are as the recorder writes them.
                Assert.Equal(new[] { ",panel/btn_ok,,20,20,这里填提示,0,," }, File.ReadAllLines(Path.Combine(dir, "GuideDesc.csv")));
            }
            finally
            {
                Application.dataPath = dataPath;
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void EveryBindingRegistersAndGeneratedOnesWork()
        {
            IntPtr L = mgr.GetL();
            // Only public static Register methods that take an IntPtr count here.
            string[] keys = typeof(LuaBinder).Assembly.GetTypes()
                .Where(t => t.Name.EndsWith("Wrap") && t.GetMethod("Register", BindingFlags.Public | BindingFlags.Static, new[] { typeof(IntPtr) }) != null)
                .Select(t => t.Name.Substring(0, t.Name.Length - 4)).ToArray();
            Assert.Contains("LuaUtil", keys);
            foreach (string key in keys)
            {
                LuaBinder.Bind(L, key);
                Assert.Contains(key, LuaBinder.wrapList);
            }

            HeadlessPlayer.Reset();
            // Assigning a Lua table with x, y and z to position turns it into a Vector3, as the y
            // of 2 read back shows. The wrong-arity Rect.New message names the method without a
            // namespace.
            object[] r = mgr.DoString(@"
                local go = UnityEngine.GameObject.New('hero')
                go.transform.position = {x = 1, y = 2, z = 3}
                local rect = UnityEngine.Rect.New(1, 2, 3, 4)
                local ok, err = pcall(UnityEngine.Rect.New, 'x')
                return go.name, go.transform.position.y, rect.width, UnityEngine.KeyCode.Space == UnityEngine.KeyCode.IntToEnum(32), ok, err");
            Assert.Equal("hero", r[0]);
            Assert.Equal(2.0, r[1]);
            Assert.Equal(3.0, r[2]);
            // KeyCode.Space is 32, so IntToEnum(32) yields the same enum value.
            Assert.Equal(true, r[3]);
            Assert.Equal(false, r[4]);
            Assert.Contains("invalid arguments to method: Rect.New", (string)r[5]);
        }

        [Fact]
        public void FromToQuaternionTurnsTheFirstForwardOntoTheSecondIgnoringRoll()
        {
            Quaternion a = Quaternion.Euler(0, 90, 0), b = Quaternion.Euler(30, 0, 0);
            // After a 90-degree yaw, a faces +x, and b is pitched 30 degrees. The rotation must
            // carry a's forward onto b's within 0.1 degrees.
            Assert.True(Vector3.Angle(LuaUtil.GetFromToQuaternion(a, b) * (a * Vector3.forward), b * Vector3.forward) < 0.1f);
            // The second target differs from a only by a 40-degree roll about its own z, which
            // leaves its forward unchanged, so the result must be the identity.
            Assert.True(Quaternion.Angle(LuaUtil.GetFromToQuaternion(a, a * Quaternion.Euler(0, 0, 40)), Quaternion.identity) < 0.1f);
        }

        [Fact]
        public void SkinnedMeshLosesTheMaterialNamed()
        {
            GameObject unit = new GameObject("unit");
            SkinnedMeshRenderer skm = new GameObject("body").AddComponent<SkinnedMeshRenderer>();
            skm.transform.SetParent(unit.transform);
            skm.sharedMaterials = new[] { new Material((Shader)null) { name = "skin" }, new Material((Shader)null) { name = "eyes" } };
            LuaUtil.DelMatToSkinnedMeshRenderer(unit.transform, "skin");
            // Only the eyes material is left, and the assertion expects its name with "
            // (Instance)" appended.
            Assert.Equal(new[] { "eyes (Instance)" }, skm.sharedMaterials.Select(m => m.name));
            UnityEngine.Object.DestroyImmediate(unit);
        }

        [Fact]
        public void ClickRateBetweenUIRunsFromStartToEndEitherWay()
        {
            Camera cam = new GameObject("uiCamera").AddComponent<Camera>();
            Transform top = new GameObject("top").transform, bottom = new GameObject("bottom").transform;
            top.position = new Vector3(0, 2, 10);
            bottom.position = new Vector3(0, -2, 10);
            // The click is at y = 1 on a 4-unit span from y = 2 down to y = -2, all at depth 10.
            Input.mousePosition = cam.WorldToScreenPoint(new Vector3(0, 1, 10));
            try
            {
                // Starting from top, the click is 1 of 4 units along, which gives 0.25. With start
                // and end swapped, it is 3 of 4, which gives 0.75.
                Assert.Equal(0.25f, LuaUIUtil.GetClickPointRateBetweenUI(cam, top, bottom, false), 3);
                Assert.Equal(0.75f, LuaUIUtil.GetClickPointRateBetweenUI(cam, bottom, top, false), 3);
            }
            finally
            {
                // Input.mousePosition was set for this test, so it is put back to zero.
                Input.mousePosition = Vector3.zero;
                UnityEngine.Object.DestroyImmediate(cam.gameObject);
                UnityEngine.Object.DestroyImmediate(top.gameObject);
                UnityEngine.Object.DestroyImmediate(bottom.gameObject);
            }
        }
    }
}
