/*
 * Checks that the config manager returns the given default for an unknown key and that a later
 * AddConfig replaces an earlier one, even with a string value. It also checks that OnGameRestart
 * empties the config. A boss marker's gizmo draws in red.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

namespace ResourcesTests
{
    [Collection("Resources")]
    public class ConfigAndMarkerTests
    {
        [Fact]
        public void ConfigGivesStoredNumbersOrTheDefaultAndEmptiesOnRestart()
        {
            var cfg = new BGConfigManager();
            Assert.Equal(2.5, cfg.TryGetDouble("cuui_scale", 2.5));
            cfg.AddConfig("cuui_scale", 3);
            cfg.AddConfig("cuui_scale", "4.5");
            Assert.Equal(4.5, cfg.TryGetDouble("cuui_scale", 2.5));
            cfg.OnGameRestart();
            Assert.Equal(1.0, cfg.TryGetDouble("cuui_scale", 1.0));
        }

        [Fact]
        public void MonsterMarkerDrawsInItsKindsColour()
        {
            HeadlessPlayer.Reset();
            var mark = new GameObject("boss").AddComponent<MonsterInfoMark>();
            mark.resource_type = MonsterInfoMarkType.BOSS;
            // OnDrawGizmos is non-public, so the test reaches it through reflection.
            typeof(MonsterInfoMark).GetMethod("OnDrawGizmos", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(mark, null);
            Assert.Equal(Color.red, Gizmos.color);
        }
    }
}
