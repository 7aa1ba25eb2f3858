/*
 * Culls axis-aligned boxes against a clip-space frustum using outcodes, tests whether one box
 * contains another, and transforms boxes. It also holds GPU buffer wrappers and scene object types
 * for placed environment items. IsBoundsInCamera and IsBoundsInCameraEx build the eight corners of
 * a box, pass each through ComputeOutCode or ComputeOutCodeEx, and AND the results.
 * EnvItemInstancePropertyBuffer copies per-instance position, rotation, scale and a TRS matrix
 * into compute buffers and binds the matrix buffer to a material, while EnvItemInstanceDrawBuffer
 * keeps the indirect draw arguments for one mesh. EnvJustInstObject spawns a copy of its prototype
 * on first show; EnvInstancedItem only reports whether a prototype is set.
 */
using UnityEngine;
using System;

namespace PriroTia
{
    public static class GSBoundsEx
    {
        /// <summary>
        /// 测试用，画盒子
        /// </summary>
        /// <param name="bounds"></param>
        /// <param name="color"></param>
        public static void DrawBounds(this Bounds bounds, Color color)
        {
            // Gizmos calls only draw inside OnDrawGizmos or OnDrawGizmosSelected, and the color
            // stays set for later gizmo calls.
            Gizmos.color = color;
            Gizmos.DrawWireCube(bounds.center, bounds.size);
        }

        /// <summary>
        /// 方向包围盒碰撞到相机
        /// </summary>
        /// <param name="bounds"></param>
        /// <param name="worldToClip"></param>
        public static bool IsBoundsInCamera(this Bounds bounds, Matrix4x4 worldToClip)
        {
            Matrix4x4 mvp = worldToClip;
            // Each corner gets one bit per clip plane it lies outside. ANDing keeps a bit only if
            // all eight corners are outside that same plane, which proves the whole box invisible.
            // A box straddling two planes can still pass, so true means possibly visible, not
            // surely visible.
            int code = ComputeOutCode(new Vector4(bounds.center.x + bounds.size.x / 2, bounds.center.y + bounds.size.y / 2, bounds.center.z + bounds.size.z / 2, 1), mvp);
            code = code & ComputeOutCode(new Vector4(bounds.center.x - bounds.size.x / 2, bounds.center.y + bounds.size.y / 2, bounds.center.z + bounds.size.z / 2, 1), mvp);
            code = code & ComputeOutCode(new Vector4(bounds.center.x + bounds.size.x / 2, bounds.center.y - bounds.size.y / 2, bounds.center.z + bounds.size.z / 2, 1), mvp);
            code = code & ComputeOutCode(new Vector4(bounds.center.x - bounds.size.x / 2, bounds.center.y - bounds.size.y / 2, bounds.center.z + bounds.size.z / 2, 1), mvp);
            code = code & ComputeOutCode(new Vector4(bounds.center.x + bounds.size.x / 2, bounds.center.y + bounds.size.y / 2, bounds.center.z - bounds.size.z / 2, 1), mvp);
            code = code & ComputeOutCode(new Vector4(bounds.center.x - bounds.size.x / 2, bounds.center.y + bounds.size.y / 2, bounds.center.z - bounds.size.z / 2, 1), mvp);
            code = code & ComputeOutCode(new Vector4(bounds.center.x + bounds.size.x / 2, bounds.center.y - bounds.size.y / 2, bounds.center.z - bounds.size.z / 2, 1), mvp);
            code = code & ComputeOutCode(new Vector4(bounds.center.x - bounds.size.x / 2, bounds.center.y - bounds.size.y / 2, bounds.center.z - bounds.size.z / 2, 1), mvp);
            // Example: if every corner has clip x > w, each code has bit 2, the AND is 2 and the
            // box is rejected; a single corner inside has code 0 and zeroes the AND.
            if (code != 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 方向包围盒碰撞到相机
        /// </summary>
        /// <param name="bounds"></param>
        /// <param name="worldToClip"></param>
        public static bool IsBoundsInCameraEx(this Bounds bounds, Matrix4x4 worldToClip, float leftex, float rightex, float downex, float upex)
        {
            Matrix4x4 mvp = worldToClip;
            // The same corner test as IsBoundsInCamera, but the x and y planes are moved by the
            // four margins, so callers can cull against an area larger or smaller than the view.
            int code = ComputeOutCodeEx(new Vector4(bounds.center.x + bounds.size.x / 2, bounds.center.y + bounds.size.y / 2, bounds.center.z + bounds.size.z / 2, 1), mvp, leftex, rightex, downex, upex);
            code = code & ComputeOutCodeEx(new Vector4(bounds.center.x - bounds.size.x / 2, bounds.center.y + bounds.size.y / 2, bounds.center.z + bounds.size.z / 2, 1), mvp, leftex, rightex, downex, upex);
            code = code & ComputeOutCodeEx(new Vector4(bounds.center.x + bounds.size.x / 2, bounds.center.y - bounds.size.y / 2, bounds.center.z + bounds.size.z / 2, 1), mvp, leftex, rightex, downex, upex);
            code = code & ComputeOutCodeEx(new Vector4(bounds.center.x - bounds.size.x / 2, bounds.center.y - bounds.size.y / 2, bounds.center.z + bounds.size.z / 2, 1), mvp, leftex, rightex, downex, upex);
            code = code & ComputeOutCodeEx(new Vector4(bounds.center.x + bounds.size.x / 2, bounds.center.y + bounds.size.y / 2, bounds.center.z - bounds.size.z / 2, 1), mvp, leftex, rightex, downex, upex);
            code = code & ComputeOutCodeEx(new Vector4(bounds.center.x - bounds.size.x / 2, bounds.center.y + bounds.size.y / 2, bounds.center.z - bounds.size.z / 2, 1), mvp, leftex, rightex, downex, upex);
            code = code & ComputeOutCodeEx(new Vector4(bounds.center.x + bounds.size.x / 2, bounds.center.y - bounds.size.y / 2, bounds.center.z - bounds.size.z / 2, 1), mvp, leftex, rightex, downex, upex);
            code = code & ComputeOutCodeEx(new Vector4(bounds.center.x - bounds.size.x / 2, bounds.center.y - bounds.size.y / 2, bounds.center.z - bounds.size.z / 2, 1), mvp, leftex, rightex, downex, upex);
            if (code != 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 屏幕外部区码
        /// </summary>
        /// <param name="pos"></param>
        /// <param name="projection"></param>
        /// <returns></returns>
        static int ComputeOutCode(Vector4 pos, Matrix4x4 projection)
        {
            // The point has w = 1 before projection; inside means each coordinate lies within
            // -w..w, the clip-space form of the -1..1 range, so no division by w is needed.
            pos = projection * pos;
            int code = 0;

            // Bits: 1 left, 2 right, 4 bottom, 8 top, 16 near (z < -w), 32 far (z > w).
            if (pos.x < -pos.w)
            {
                code |= 1;
            }
            if (pos.x > pos.w)
            {
                code |= 2;
            }
            if (pos.y < -pos.w)
            {
                code |= 4;
            }
            if (pos.y > pos.w)
            {
                code |= 8;
            }
            if (pos.z < -pos.w)
            {
                code |= 16;
            }
            if (pos.z > pos.w)
            {
                code |= 32;
            }
            return code;
        }

        /// <summary>
        /// 屏幕外部区码
        /// </summary>
        /// <param name="pos"></param>
        /// <param name="projection"></param>
        /// <returns></returns>
        static int ComputeOutCodeEx(Vector4 pos, Matrix4x4 projection, float leftex, float rightex, float downex, float upex)
        {
            pos = projection * pos;
            int code = 0;

            // Margins are in -1..1 units scaled by w, so the left plane sits at (-1 + leftex)·w.
            // Example: w = 1 and clip x = -1.1 sets bit 1 with leftex 0, but with leftex -0.2 the
            // plane is at -1.2 and the point counts as inside. Negative left/down and positive
            // right/up margins widen the area.
            if (pos.x < (-1 + leftex) * pos.w)
            {
                code |= 1;
            }
            if (pos.x > (1 + rightex) * pos.w)
            {
                code |= 2;
            }
            
            if (pos.y < (-1 + downex) * pos.w)
            {
                code |= 4;
            }
            if (pos.y > (1+ upex) * pos.w)
            {
                code |= 8;
            }

            // Depth keeps the plain -w..w test; the margins move only x and y.
            if (pos.z < -pos.w)
            {
                code |= 16;
            }
            if (pos.z > pos.w)
            {
                code |= 32;
            }
            return code;
        }

        /// <summary>
        /// A物体是否包含B物体
        /// </summary>
        /// <param name="bounds"></param>
        /// <param name="compareTo"></param>
        /// <returns></returns>
        public static bool IsBoundsContainsBounds(this Bounds bounds, Bounds compareTo)
        {
            
            // Both boxes are axis-aligned, so compareTo lies inside bounds exactly when all eight
            // of its corners do; the first corner found outside returns false.
            if (!bounds.Contains(compareTo.center + new Vector3(-compareTo.size.x / 2, compareTo.size.y / 2, -compareTo.size.z / 2)))
            {
                return false;
            }
            if (!bounds.Contains(compareTo.center + new Vector3(compareTo.size.x / 2, compareTo.size.y / 2, -compareTo.size.z / 2)))
            {
                return false;
            }
            if (!bounds.Contains(compareTo.center + new Vector3(compareTo.size.x / 2, compareTo.size.y / 2, compareTo.size.z / 2)))
            {
                return false;
            }
            if (!bounds.Contains(compareTo.center + new Vector3(-compareTo.size.x / 2, compareTo.size.y / 2, compareTo.size.z / 2)))
            {
                return false;
            }
            if (!bounds.Contains(compareTo.center + new Vector3(-compareTo.size.x / 2, -compareTo.size.y / 2, -compareTo.size.z / 2)))
            {
                return false;
            }
            if (!bounds.Contains(compareTo.center + new Vector3(compareTo.size.x / 2, -compareTo.size.y / 2, -compareTo.size.z / 2)))
            {
                return false;
            }
            if (!bounds.Contains(compareTo.center + new Vector3(compareTo.size.x / 2, -compareTo.size.y / 2, compareTo.size.z / 2)))
            {
                return false;
            }
            if (!bounds.Contains(compareTo.center + new Vector3(-compareTo.size.x / 2, -compareTo.size.y / 2, compareTo.size.z / 2)))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// A物体相对于B物体的状态
        /// </summary>
        /// <param name="bounds"></param>
        /// <param name="compareTo"></param>
        /// <returns></returns>
        static BoundsIntersertState IntersectsEX(this Bounds bounds, Bounds compareTo)
        {
            int containCount = 0;

            if (containCount == 8)
            {
                return BoundsIntersertState.In;
            }
            if (containCount == 0)
            {
                return BoundsIntersertState.Out;
            }
            return BoundsIntersertState.Intersect;
        }

        /// <summary>
        /// 变换包围盒
        /// </summary>
        /// <param name="bounds"></param>
        /// <param name="matrix"></param>
        public static Bounds Transform(this Bounds bounds, Matrix4x4 matrix)
        {
            // MultiplyPoint3x4 ignores the projective row, so the result only holds for affine
            // matrices.
            Vector3 center = matrix.MultiplyPoint3x4(bounds.center);
            Vector3 extents = bounds.extents;

            // Each half-axis of the box is mapped to a vector. Summing their absolute values per
            // world axis gives the half-size of the smallest axis-aligned box around the
            // transformed box.
            Vector3 right = matrix.MultiplyVector(new Vector3(extents.x, 0, 0));
            Vector3 up = matrix.MultiplyVector(new Vector3(0, extents.y, 0));
            Vector3 forward = matrix.MultiplyVector(new Vector3(0, 0, extents.z));

            // Example: extents (1, 2, 0) rotated 90° about z give right = (0, 1, 0) and up = (-2,
            // 0, 0), so the new extents are (2, 1, 0). Rotations that are not multiples of 90°
            // give a box larger than the rotated one.
            extents.x = Mathf.Abs(right.x) + Mathf.Abs(up.x) + Mathf.Abs(forward.x);
            extents.y = Mathf.Abs(right.y) + Mathf.Abs(up.y) + Mathf.Abs(forward.y);
            extents.z = Mathf.Abs(right.z) + Mathf.Abs(up.z) + Mathf.Abs(forward.z);

            Bounds newBounds = new Bounds();
            newBounds.center = center;
            newBounds.extents = extents;

            return newBounds;
        }
    }

    public class EnvItemInstanceDrawBuffer
    {
        /// <summary>
        /// Holds the indirect arguments as one 20-byte element, matching the five uints of
        /// drawArgs.
        /// </summary>
        public ComputeBuffer drawArgsBuffer;
        /// <summary>
        /// Order: index count per instance, instance count, start index, base vertex, start
        /// instance.
        /// </summary>
        public uint[] drawArgs = new uint[5] { 0, 0, 0, 0, 0 };

        public void Init(EnvItemType item)
        {
            drawArgsBuffer = new ComputeBuffer(1, drawArgs.Length * sizeof(uint), ComputeBufferType.IndirectArguments);
        }

        public void UpdateMeshBuffer(Mesh mesh, uint instCnt)
        {
            if (mesh == null)
            {
                // A null mesh zeroes the counts, so an indirect draw using these arguments
                // produces nothing.
                drawArgs[0] = drawArgs[1] = drawArgs[2] = drawArgs[3] = 0;
                return;
            }
            // Only submesh 0 is read. The values change the managed array only and reach the GPU
            // when SetData is called on drawArgsBuffer.
            drawArgs[0] = mesh.GetIndexCount(0);
            drawArgs[1] = instCnt;
            drawArgs[2] = mesh.GetIndexStart(0);
            drawArgs[3] = mesh.GetBaseVertex(0);
        }
    }

    public class EnvItemInstancePropertyBuffer
    {
        public ComputeBuffer positionBuffer;
        public ComputeBuffer rotationBuffer;
        public ComputeBuffer scaleBuffer;
        public ComputeBuffer trsBuffer;
        public Vector3[] position;
        public Quaternion[] rotation;
        public Vector3[] scale;
        public Matrix4x4[] trs;

        public void InitBuffer(int length)
        {
            // Old GPU buffers are released before their references are replaced, so their GPU
            // memory is not left allocated.
            if (positionBuffer != null)
            {
                positionBuffer.Release();
            }
            if (rotationBuffer != null)
            {
                rotationBuffer.Release();
            }
            if (scaleBuffer != null)
            {
                scaleBuffer.Release();
            }
            if (trsBuffer != null)
            {
                trsBuffer.Release();
            }

            // Strides are 12 bytes for Vector3, 16 for Quaternion and 64 for a 4x4 matrix, and
            // must match the element types later passed to SetData.
            positionBuffer = new ComputeBuffer(length, 3 * sizeof(float));//float: 4Byte  Vector3 : 12Byte  Quaternion : 16Byte
            rotationBuffer = new ComputeBuffer(length, 4 * sizeof(float));
            scaleBuffer = new ComputeBuffer(length, 3 * sizeof(float));
            trsBuffer = new ComputeBuffer(length, 4 * 4 * sizeof(float));
            position = new Vector3[length];
            rotation = new Quaternion[length];
            scale = new Vector3[length];
            trs = new Matrix4x4[length];
            
        }

        public void UpdateData(System.Collections.Generic.List<EnvItemInstanceProperty> instProps, int instCnt)
        {
            // Buffers and arrays are rebuilt on every call. A ComputeBuffer needs a count above
            // zero, so instCnt 0 still allocates one element, uploaded as zeros. instCnt must not
            // exceed instProps.Count.
            InitBuffer(Mathf.Max(instCnt, 1));
            for (int idx = 0; idx < instCnt; ++idx)
            {
                EnvItemInstanceProperty itemInstProp = instProps[idx];
                position[idx] = itemInstProp.position;
                rotation[idx] = itemInstProp.rotation;
                scale[idx] = itemInstProp.scale;
                // The matrix is built on the CPU from the same values stored in the three separate
                // arrays.
                trs[idx] = Matrix4x4.TRS(itemInstProp.position, itemInstProp.rotation, itemInstProp.scale);
            }

            positionBuffer.SetData(position);
            rotationBuffer.SetData(rotation);
            scaleBuffer.SetData(scale);
            trsBuffer.SetData(trs);
        }

        public void UpdateMaterialBuffer(Material material)
        {
            // Only the matrix buffer is bound. UpdateData replaces trsBuffer, so this must run
            // again after each UpdateData, or the material keeps the released buffer.
            material.SetBuffer(ShaderPropUtil.TRSBuffer, trsBuffer);
        }
    }

    /// <summary>
    /// 仅实例化
    /// </summary>
    [Serializable]
    public class EnvJustInstObject : ISceneObject, IObject
    {
        public EnvItemPrototype prototype;
        public EnvItemInstanceProperty instance;
        GameObject item;

        Bounds _bounds;
        public Bounds bounds
        {
            get { return _bounds; }
            set { _bounds = value; }
        }

        public bool OnShow(Transform parent)
        {
            // The first successful call creates the instance, and later calls return true without
            // spawning again. A null prototype returns false and creates nothing.
            if (item != null)
            {
                return true;
            }
            if (prototype == null)
            {
                return false;
            }
            item = GameObject.Instantiate(prototype.prototype, parent);
            // Position and rotation are set in world space after parenting.
            item.transform.position = instance.position;
            item.transform.rotation = instance.rotation;
            // Dividing by the parent's lossyScale makes the world scale roughly match
            // instance.scale. A parent axis with zero scale gives an infinite local component.
            item.transform.localScale = new Vector3(
                instance.scale.x / parent.lossyScale.x, 
                instance.scale.y / parent.lossyScale.y, 
                instance.scale.z / parent.lossyScale.z);
            return true;
        }
    }

    /// <summary>
    /// 实例化物件
    /// </summary>
    [Serializable]
    public class EnvInstancedItem : ISceneObject, IObject
    {
        public string assetPath;
        /// <summary>
        /// The prototype is not serialized; assetPath, copied in SetPrototype, is the part that
        /// persists.
        /// </summary>
        [NonSerialized]
        public EnvItemPrototype prototype;
        public EnvItemInstanceProperty instance;
        [SerializeField]
        Bounds _bounds;
        public void SetPrototype(EnvItemPrototype _prototype)
        {
            // Reading _prototype.assetPath means a null argument throws.
            prototype = _prototype;
            assetPath = prototype.assetPath;
        }

        public Bounds bounds
        {
            get { return _bounds; }
            set { _bounds = value; }
        }

        public virtual bool OnShow(Transform parent)
        {
            // This base version creates nothing; it only reports whether a prototype has been set.
            if (prototype == null)
            {
                return false;
            }
            return true;
        }
    }
}
