/*
 * Tests BaseEffectController on child particle systems and trails built under one root: the
 * effect's length, playing and stopping every child system, and the fade delay and emit switch of
 * its trails.
 */
using PigeonCoopToolkit.Effects.Trails;
using UnityEngine;
using Xunit;

namespace Game.Tests.Effects
{
    // An effect instance restarts, measures and stops its particle systems and trails.
    [Collection("player")]
    public class EffectLifecycleTests
    {
        /// <summary>
        /// Adds a child under root at local zero, since SetParent is called with worldPositionStays
        /// false, and returns its new component.
        /// </summary>
        static T Child<T>(GameObject root, string name) where T : Component
        {
            var go = new GameObject(name);
            go.transform.SetParent(root.transform, false);
            return go.AddComponent<T>();
        }

        [Fact]
        public void EffectPlaysMeasuresAndStopsItsParticles()
        {
            HeadlessPlayer.Reset();
            var root = new GameObject("efx");
            var ctrl = root.AddComponent<BaseEffectController>();
            var burst = Child<ParticleSystem>(root, "burst");
            burst.loop = false;
            burst.startDelay = 0.5f;
            burst.duration = 2f;
            burst.startLifetime = 1f;
            var once = Child<ParticleSystem>(root, "once");
            once.loop = false;
            once.emissionRate = 0f;
            once.startDelay = 0.2f;
            once.startLifetime = 3f;

            // 3.2 matches the child 'once', its 0.2 start delay plus its 3 lifetime; a looping
            // child instead makes the length -1, as checked at the end.
            Assert.Equal(3.2f, ctrl.GetParticleSystemLength(), 4);

            ctrl.PlayParticle();
            Assert.True(burst.isPlaying && once.isPlaying);
            ctrl.StopParticle(root.transform);
            Assert.False(burst.isPlaying || once.isPlaying);

            burst.loop = true;
            Assert.Equal(-1f, ctrl.GetParticleSystemLength());
        }

        [Fact]
        public void TrailsGiveTheLongestFadeAndStopEmitting()
        {
            HeadlessPlayer.Reset();
            var root = new GameObject("efx");
            var ctrl = root.AddComponent<BaseEffectController>();
            var a = Child<TrailRenderer_Base>(root, "a");
            a.TrailData.Lifetime = 1f;
            a.TrailData.DisApearTime = 0.5f;
            var b = Child<TrailRenderer_Base>(root, "b");
            b.TrailData.Lifetime = 0.8f;
            b.TrailData.DisApearTime = 1f;

            // The longest lifetime plus disappear time wins: a gives 1 + 0.5 = 1.5, b gives 0.8 +
            // 1 = 1.8.
            Assert.Equal(1.8, ctrl.GetEfxDisapearDelay(), 4);
            ctrl.DisableTrails();
            Assert.False(a.Emit || b.Emit);
        }
    }
}
