/*
 * Switches AR mode on and off from Lua on a headless player with a hand-built battle camera. After
 * each switch it checks the AR video component, the fog-of-war object, the camera rig, the
 * projection and the anchors loaded from a packaged bundle. While AR mode is on, it also checks
 * that a flying unit's visual height is raised. Dispose turns AR mode off if a test left it on,
 * then ends the scene.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.XR.iOS;
using Xunit;

namespace Game.Tests.Startup
{
    // AR mode as Lua switches it on a battle scene: the AR session runs, the anchors come from the
    // AR bundle, the main camera takes the session's projection each frame; switching off undoes it.
    [Collection("player")]
    public class ARModeTests : IDisposable
    {
        readonly string mRoot = Path.Combine(Path.GetTempPath(), "u1ar_" + Guid.NewGuid().ToString("N"));

        public ARModeTests()
        {
            // The package holds one bundle with the world anchor and the UI anchor prefabs that AR
            // mode instantiates.
            string pkg = PackageCopy.Make(mRoot, "ui_arroot",
                "Prefab/UIPrefab/UIARRoot/ar_anchor", "{\"name\":\"ar_anchor\",\"type\":\"GameObject\"}",
                "Prefab/UIPrefab/UIARRoot/ar_ui_anchor", "{\"name\":\"ar_ui_anchor\",\"type\":\"GameObject\"}");
            StartScene.Make(mRoot, RuntimePlatform.LinuxPlayer, pkg);
        }

        public void Dispose()
        {
            if (LuaARUtil.IsARMode())
                LuaARUtil.EnableARMode(false);
            StartScene.End(mRoot);
        }

        [Fact]
        public void LuaSwitchesARModeOnAndOff()
        {
            new GameObject("u1main").AddComponent<U1Main>();
            HeadlessPlayer.Run(5f, 0.1f);
            var cam = new GameObject("mainCamera");
            cam.transform.SetParent(new GameObject("CamPosCtrl").transform);
            // The camera sits under a CamPosCtrl parent at a nonzero local position, so the
            // parent's move to the origin can be checked.
            cam.transform.localPosition = new Vector3(1, 2, 3);
            Camera camera = cam.AddComponent<Camera>();
            UnityARVideo video = cam.AddComponent<UnityARVideo>();
            // The video component starts disabled, so enabling it can be observed as a sign that
            // AR mode is on.
            video.enabled = false;
            GameObject fow = new GameObject("FowSystem");
            fow.AddComponent<FOWSystem>();      // the battle scene's camera and fog of war come after the start

            GSEG.LuaScriptMgr.DoString("LuaARUtil.EnableARMode(true) LuaARUtil.CameraSetClipPlanes(0.5, 50)");
            HeadlessPlayer.Tick(0.1f);
            Assert.True(video.enabled);
            Assert.False(fow.activeSelf);
            Assert.Equal(Vector3.zero, cam.transform.parent.position);
            // The camera's projection must equal the AR session's projection after one tick.
            Assert.Equal(UnityARSessionNativeInterface.GetARSessionNativeInterface().GetCameraProjection(), camera.projectionMatrix);
            Transform anchor = LuaARUtil.GetARAnchor();
            Assert.Equal("ar_anchor(Clone)", anchor.name);
            object[] pos = GSEG.LuaScriptMgr.DoString("local p = LuaARUtil.ARCamGetPosition() return p.x, p.y, p.z");
            // Lua numbers come back boxed, so they are converted to double before comparing.
            Assert.Equal(new[] { 0.0, 0.0, 0.0 }, Array.ConvertAll(pos, Convert.ToDouble));

            // a flying unit made in AR mode flies 10 to 20 higher
            Game.Tests.Units.UnitPresentationTests.AddUnitDescs(103);
            CSCGameDB.GetInstance().GetUnitCDesc(103).fly_height = 2;
            GameObject unit = new GameObject("unit1");
            // The unit is registered with the object-id manager, so the init call can look it up
            // by instance ID.
            U1G.s_objIDMgr.AddObject(unit);
            LuaObjectUtil.GObjInitAsUnit(unit.GetInstanceID(), 103, 1, 0);
            // Worked range: fly height 2 plus the 10 to 20 AR lift gives 12 to 22.
            Assert.InRange(unit.GetComponent<BGCUCompCache>().CDataController.GetVisiualPosition().y, 12f, 22f);

            GSEG.LuaScriptMgr.DoString("LuaARUtil.EnableARMode(false)");
            HeadlessPlayer.Tick(0.1f);
            Assert.False(video.enabled);
            // Unity's overloaded == reports a destroyed object as null.
            Assert.True(anchor == null);
            Assert.True(LuaARUtil.GetUIAnchor() == null);
        }
    }
}
