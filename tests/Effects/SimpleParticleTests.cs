/*
 * Drives the CPU particle component through headless player frames and reads back the mesh it
 * builds. The cases check emission and stop timing, the renderer's material, sheet UVs, Plane-mode
 * rotation, and the particles of a moved, scaled, non-following emitter. LiveQuads turns the mesh
 * into a count of drawn particles, which most cases compare with an expected number before they
 * look at vertices.
 */
using UnityEngine;
using Xunit;

namespace Game.Tests.Effects
{
    // The CPU particle system builds one quad per live particle and stops after duration plus lifetime.
    [Collection("player")]
    public class SimpleParticleTests
    {
        /// <summary>
        /// Counts quads, six triangle indices each, whose second or third index is non-zero. A quad
        /// with both at 0 collapses onto vertex 0, draws nothing and is counted as dead.
        /// </summary>
        static int LiveQuads(Mesh mesh)
        {
            int[] tris = mesh.triangles;
            int live = 0;
            for (int i = 0; i < tris.Length / 6; i++)
                if (tris[i * 6 + 1] != 0 || tris[i * 6 + 2] != 0) live++;
            return live;
        }

        [Fact]
        public void NonLoopingSystemEmitsQuadsThenStops()
        {
            HeadlessPlayer.Reset();
            new GameObject("camera").AddComponent<Camera>();
            var go = new GameObject("efx");
            var ps = go.AddComponent<GSSimpleParticleSystem>();
            ps.loop = false;
            ps.duration = 0.5f;
            ps.startLifetime = 0.3f;
            ps.emit.rate = 20f;
            ps.Refresh();

            HeadlessPlayer.Run(0.3f);
            Mesh mesh = go.GetComponent<MeshFilter>().mesh;
            int live = LiveQuads(mesh);
            // At 20 per second, 0.3 seconds emits about 6 particles that live 0.3 seconds each, so
            // the oldest may already be gone; 2 to 6 leaves room for frame timing.
            Assert.InRange(live, 2, 6);
            // There are four vertices per six indices, so the mesh also keeps slots for dead quads
            // and its size is not the live count.
            Assert.Equal(mesh.triangles.Length / 6 * 4, mesh.vertices.Length);
            Assert.True(ps.IsEmit());

            // One second in all is past duration 0.5 plus lifetime 0.3 = 0.8, so emission has
            // stopped and the last particle has died.
            HeadlessPlayer.Run(0.7f);
            Assert.False(ps.IsEmit());
            Assert.Equal(0, LiveQuads(mesh));
        }

        // A material set in the rendering settings is the one the renderer draws with once the system is enabled.
        [Fact]
        public void RendererTakesTheConfiguredMaterial()
        {
            HeadlessPlayer.Reset();
            new GameObject("camera").AddComponent<Camera>();
            var go = new GameObject("efx");
            // The object stays inactive while the component is added and configured, so the
            // component's enable step runs only once the object is activated below, after the
            // material is set.
            go.SetActive(false);
            var ps = go.AddComponent<GSSimpleParticleSystem>();
            var material = new Material(Shader.Find("Mobile/Particles/Additive"));
            ps.rendering.material = material;
            go.SetActive(true);

            Assert.Same(material, go.GetComponent<MeshRenderer>().sharedMaterial);
        }

        // The first frame of a two-row sheet is the top row: v from 0.5 to 1.
        [Fact]
        public void SheetFirstFrameIsTopRow()
        {
            HeadlessPlayer.Reset();
            new GameObject("camera").AddComponent<Camera>();
            var go = new GameObject("efx");
            var ps = go.AddComponent<GSSimpleParticleSystem>();
            ps.duration = 10f;
            ps.startLifetime = 10f;
            ps.sheetAnimation.heightTile = 2;
            ps.Refresh();

            HeadlessPlayer.Run(0.3f);
            Mesh mesh = go.GetComponent<MeshFilter>().mesh;
            // A 10-second lifetime and 0.3 seconds of running leave exactly one particle, and its
            // quad is vertices 0 to 3.
            Assert.Equal(1, LiveQuads(mesh));
            for (int i = 0; i < 4; i++)
                Assert.InRange(mesh.uv[i].y, 0.5f, 1f);
        }

        // In Plane mode a quad turns by the start rotation: 90 degrees about z moves the bottom-left corner to bottom-right.
        [Fact]
        public void PlaneQuadTurnsByStartRotation()
        {
            HeadlessPlayer.Reset();
            new GameObject("camera").AddComponent<Camera>();
            var go = new GameObject("efx");
            var ps = go.AddComponent<GSSimpleParticleSystem>();
            ps.rendering.rendererType = GSSimpleParticleSystem.GSSimpleParticleRendererType.Plane;
            ps.startRotation = new Vector3(0, 0, 90);
            // Zero speed keeps the particle at the emitter, so vertex 0 moves only by the
            // rotation: (-0.5, -0.5) turned 90 degrees becomes (0.5, -0.5).
            ps.startSpeed = 0f;
            ps.duration = 10f;
            ps.startLifetime = 10f;
            ps.Refresh();

            HeadlessPlayer.Run(0.3f);
            Mesh mesh = go.GetComponent<MeshFilter>().mesh;
            Assert.Equal(1, LiveQuads(mesh));
            Assert.True((mesh.vertices[0] - new Vector3(0.5f, -0.5f, 0)).magnitude < 0.001f, mesh.vertices[0].ToString());
        }

        // A particle of a non-following, scaled emitter stays where it was emitted when the emitter moves.
        [Fact]
        public void NonFollowingParticleStaysWhenScaledEmitterMoves()
        {
            HeadlessPlayer.Reset();
            new GameObject("camera").AddComponent<Camera>();
            var go = new GameObject("efx");
            go.transform.localScale = new Vector3(2, 2, 2);
            var ps = go.AddComponent<GSSimpleParticleSystem>();
            ps.follow = false;
            ps.startSpeed = 0f;
            ps.duration = 10f;
            ps.startLifetime = 10f;
            ps.Refresh();

            HeadlessPlayer.Run(0.3f);
            // The emitter moves 3 units at scale 2, which is 1.5 of its local units, so the quad's
            // local center must shift to (-1.5, 0, 0) for its world center to stay at the origin
            // after one more tick.
            go.transform.position = new Vector3(3, 0, 0);
            HeadlessPlayer.Tick(0.05f);
            Mesh mesh = go.GetComponent<MeshFilter>().mesh;
            Assert.Equal(1, LiveQuads(mesh));
            Vector3 center = go.transform.TransformPoint((mesh.vertices[0] + mesh.vertices[2]) * 0.5f);
            Assert.True(center.magnitude < 0.001f, center.ToString());
        }
    }
}
