/*
 * Starts a full game scene in a fresh temp folder for each test and runs five seconds of player
 * time so startup completes. It then checks that an object registered from Lua can be found by its
 * instance ID, with a component cache typed as a bullet, until Lua removes it. Dispose tears the
 * scene down.
 */
using System;
using System.IO;
using Game.Tests.Startup;
using UnityEngine;
using Xunit;

namespace ResourcesTests
{
    // Lua registers the objects it makes under their instance IDs; the presentation code then finds
    // the object and its component cache by ID, and the frame ticks the caches.
    [Collection("player")]
    public class InstanceIDTests : IDisposable
    {
        readonly string mRoot = Path.Combine(Path.GetTempPath(), "u1ids_" + Guid.NewGuid().ToString("N"));

        public InstanceIDTests()
        {
            StartScene.Make(mRoot, RuntimePlatform.LinuxPlayer, Path.Combine(AppContext.BaseDirectory, "StreamingAssets"));
            new GameObject("u1main").AddComponent<U1Main>();
            HeadlessPlayer.Run(5f, 0.1f);
        }

        public void Dispose()
        {
            StartScene.End(mRoot);
        }

        [Fact]
        public void LuaRegisteredObjectIsFoundByIDUntilRemoved()
        {
            // obj is kept as a Lua global so the later DoString can pass the same object to
            // RemoveObject.
            object[] r = GSEG.LuaScriptMgr.DoString(@"
                obj = UnityEngine.GameObject.New('bullet')
                local id = obj:GetInstanceID()
                BGObjectInstanceIDManager.GetInstance():AddObject(obj)
                LuaObjectUtil.GObjInitAsBullet(id)
                return id, obj");
            int id = Convert.ToInt32(r[0]);
            var go = (GameObject)r[1];
            BGObjectInstanceIDManager ids = U1G.s_objIDMgr;
            Assert.Same(go, ids.GetObjectByInstanceID(id));
            BGCUCompCache cache = ids.GetCompCacheBy(id);
            Assert.Same(go.GetComponent<BGCUCompCache>(), cache);
            Assert.Equal(U1UnitCompType.Bullet, cache.type);
            // Frames run while the object and its cache stay registered, before the removal is
            // checked.
            HeadlessPlayer.Run(0.3f, 0.1f);

            GSEG.LuaScriptMgr.DoString("BGObjectInstanceIDManager.GetInstance():RemoveObject(obj)");
            Assert.Null(ids.GetObjectByInstanceID(id));
            Assert.Null(ids.GetCompCacheBy(id));
        }
    }
}
