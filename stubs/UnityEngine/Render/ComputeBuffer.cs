// Headless stand-in for the Unity engine: ComputeBuffer, which keeps the array given to SetData for GetData.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum ComputeBufferType { Default = 0, Raw = 1, Append = 2, Counter = 4, Constant = 8, Structured = 16, IndirectArguments = 256 }

    public sealed class ComputeBuffer
    {
        byte[] m_Data;
        public ComputeBuffer(int count, int stride) : this(count, stride, ComputeBufferType.Default) { }
        /// <summary>
        /// The type is ignored, so Append and Counter buffers get none of the hidden counter they
        /// have in Unity; the data is just count times stride bytes.
        /// </summary>
        public ComputeBuffer(int count, int stride, ComputeBufferType type) { m_Data = new byte[count * stride]; }

        public void Release() { m_Data = null; }

        public void SetData(Array data) { var b = ToBytes(data); Buffer.BlockCopy(b, 0, m_Data, 0, Math.Min(m_Data.Length, b.Length)); }
        public void GetData(Array data) { var b = ToBytes(data); Buffer.BlockCopy(m_Data, 0, b, 0, Math.Min(m_Data.Length, b.Length)); FromBytes(b, data); }

        // The array's raw bytes (primitives and engine structs such as Vector3 or Matrix4x4 are blittable).
        static byte[] ToBytes(Array a)
        {
            var bytes = new byte[System.Runtime.InteropServices.Marshal.SizeOf(a.GetType().GetElementType()) * a.Length];
            var h = System.Runtime.InteropServices.GCHandle.Alloc(a, System.Runtime.InteropServices.GCHandleType.Pinned);
            try { System.Runtime.InteropServices.Marshal.Copy(h.AddrOfPinnedObject(), bytes, 0, bytes.Length); } finally { h.Free(); }
            return bytes;
        }
        static void FromBytes(byte[] b, Array a)
        {
            var h = System.Runtime.InteropServices.GCHandle.Alloc(a, System.Runtime.InteropServices.GCHandleType.Pinned);
            try { System.Runtime.InteropServices.Marshal.Copy(b, 0, h.AddrOfPinnedObject(), b.Length); } finally { h.Free(); }
        }
    }
}
