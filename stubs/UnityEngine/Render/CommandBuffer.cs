// Headless stand-in for the Unity engine: UnityEngine.Rendering. A CommandBuffer keeps the commands it is given, in order.
using System.Collections.Generic;

namespace UnityEngine.Rendering
{
    public enum ShadowCastingMode { Off = 0, On = 1, TwoSided = 2, ShadowsOnly = 3 }
    public enum BlendMode { Zero = 0, One = 1, DstColor = 2, SrcColor = 3, OneMinusDstColor = 4, SrcAlpha = 5, OneMinusSrcColor = 6, DstAlpha = 7, OneMinusDstAlpha = 8, SrcAlphaSaturate = 9, OneMinusSrcAlpha = 10 }
    public enum RenderQueue { Background = 1000, Geometry = 2000, AlphaTest = 2450, GeometryLast = 2500, Transparent = 3000, Overlay = 4000 }
    public enum DefaultReflectionMode { Skybox = 0, Custom = 1 }
    public enum CameraEvent
    {
        BeforeDepthTexture = 0, AfterDepthTexture = 1, BeforeDepthNormalsTexture = 2, AfterDepthNormalsTexture = 3, BeforeGBuffer = 4, AfterGBuffer = 5,
        BeforeLighting = 6, AfterLighting = 7, BeforeFinalPass = 8, AfterFinalPass = 9, BeforeForwardOpaque = 10, AfterForwardOpaque = 11,
        BeforeImageEffectsOpaque = 12, AfterImageEffectsOpaque = 13, BeforeSkybox = 14, AfterSkybox = 15, BeforeForwardAlpha = 16, AfterForwardAlpha = 17,
        BeforeImageEffects = 18, AfterImageEffects = 19, AfterEverything = 20,
    }

    public struct RenderTargetIdentifier
    {
        public readonly Texture texture;
        public RenderTargetIdentifier(Texture tex) { texture = tex; }
    }

    public class CommandBuffer
    {
        /// <summary>Stand-in record of the commands: their name and arguments.</summary>
        public readonly List<KeyValuePair<string, object[]>> commands = new List<KeyValuePair<string, object[]>>();
        /// <summary>
        /// Commands are only appended to this list and nothing ever executes them; in Unity they
        /// run when the buffer is attached to a camera or light event or passed to
        /// Graphics.ExecuteCommandBuffer.
        /// </summary>
        void Add(string cmd, params object[] args) { commands.Add(new KeyValuePair<string, object[]>(cmd, args)); }

        public string name { get; set; }
        public void SetRenderTarget(RenderTargetIdentifier rt) { Add("SetRenderTarget", rt); }
        public void ClearRenderTarget(bool clearDepth, bool clearColor, Color backgroundColor, float depth) { Add("ClearRenderTarget", clearDepth, clearColor, backgroundColor, depth); }
        public void DrawMesh(Mesh mesh, Matrix4x4 matrix, Material material, int submeshIndex, int shaderPass) { Add("DrawMesh", mesh, matrix, material, submeshIndex, shaderPass); }
        public void DrawMeshInstanced(Mesh mesh, int submeshIndex, Material material, int shaderPass, Matrix4x4[] matrices) { Add("DrawMeshInstanced", mesh, submeshIndex, material, shaderPass, matrices.Clone()); }
    }
}
