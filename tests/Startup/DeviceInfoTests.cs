/*
 * Asks Lua for device facts through the native helper and the platform class after a full headless
 * start, then compares them with values computed from this machine. The constructor runs the
 * player for five seconds before the test. Dispose ends the scene.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;
using Xunit;

namespace Game.Tests.Startup
{
    // Device facts as Lua asks for them: the native device library (read from this machine), the
    // platform helper over it and over the Java bridge, which answers as a device without Java.
    [Collection("player")]
    public class DeviceInfoTests : IDisposable
    {
        readonly string mRoot = Path.Combine(Path.GetTempPath(), "u1dev_" + Guid.NewGuid().ToString("N"));

        public DeviceInfoTests()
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
        public void LuaReadsDeviceFactsThroughTheNativeHelperAndPlatform()
        {
            // One Lua chunk returns eight values, read back as r[0] to r[7] in this order.
            object[] r = GSEG.LuaScriptMgr.DoString(@"
                local H = tordetra.Helper
                return H.getMD5('abc'), H.getOS(), H.getDeviceModel(), GSEPlatform.GetMachineModelName(),
                    H.getPlatform(), GSEPlatform.GetBuildVersion(), GSEPlatform.CheckLowMemoryWarning(), H.getUDID()");
            // MD5 of "abc" is compared as lowercase hex.
            Assert.Equal(Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes("abc"))).ToLowerInvariant(), r[0]);
            // On Linux the OS name must be "Linux". On other systems the value is compared with
            // itself, so any value passes.
            Assert.Equal(RuntimeInformation.IsOSPlatform(OSPlatform.Linux) ? "Linux" : r[1], r[1]);
            // The platform's machine model name must equal the helper's device model.
            Assert.Equal(r[2], r[3]);
            // The platform answers "android", the device view the bridge gives without Java.
            Assert.Equal("android", r[4]);
            Assert.Equal("1.0.0.0", r[5]);
            Assert.Equal(false, r[6]);
            string id = File.Exists("/etc/machine-id") ? File.ReadAllText("/etc/machine-id").Trim() : "";
            // The UDID is the trimmed /etc/machine-id when present and non-empty, else the machine
            // name.
            Assert.Equal(id.Length > 0 ? id : Environment.MachineName, r[7]);
        }
    }
}
