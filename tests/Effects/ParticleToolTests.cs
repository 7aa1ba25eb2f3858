/*
 * Checks ParticleScaleController on one particle system: after a frame it multiplies start size
 * and start speed by its scale, and disabling it puts the originals back at once, with no further
 * frame.
 */
using UnityEngine;
using Xunit;

namespace Game.Tests.Effects
{
    // Particle parameter tools scale a particle system while enabled and restore it when disabled.
    [Collection("player")]
    public class ParticleToolTests
    {
        [Fact]
        public void ScaleControllerScalesSizeAndSpeedAndRestoresThem()
        {
            HeadlessPlayer.Reset();
            var go = new GameObject("efx");
            var ps = go.AddComponent<ParticleSystem>();
            ps.startSize = 2f;
            ps.startSpeed = 4f;
            var scaler = go.AddComponent<ParticleScaleController>();
            scaler.scale = 3f;

            HeadlessPlayer.Tick(1f / 30f);
            // 3 × 2 = 6 for size and 3 × 4 = 12 for speed.
            Assert.Equal(6f, ps.startSize, 4);
            Assert.Equal(12f, ps.startSpeed, 4);

            scaler.enabled = false;
            Assert.Equal(2f, ps.startSize, 4);
            Assert.Equal(4f, ps.startSpeed, 4);
        }
    }
}
