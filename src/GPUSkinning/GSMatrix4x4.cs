/*
 * Serializable copy of Unity's Matrix4x4, whose fields mRC name row R and column C. The
 * declaration order is scattered, but every conversion addresses fields by name, so the order has
 * no effect on values. Conversions go both ways: implicitly into this type and explicitly back.
 * Matrix multiplication and inverse reuse Unity's code by converting to Matrix4x4, computing, and
 * converting the result back. Vector multiplication, column reads and equality are computed here
 * directly.
 */
using System;
using UnityEngine;

namespace GPUSkinning
{
    [Serializable]
    public struct GSMatrix4x4
    {
        public float m00;
        public float m33;
        public float m23;
        public float m13;
        public float m03;
        public float m32;
        public float m22;
        public float m02;
        public float m12;
        public float m21;
        public float m11;
        public float m01;
        public float m30;
        public float m20;
        public float m10;
        public float m31;

        /// <summary>
        /// Each call builds a fresh struct in which only the diagonal is set to 1; every other
        /// field keeps its default of 0.
        /// </summary>
        public static GSMatrix4x4 identity
        {
            get
            {
                return new GSMatrix4x4
                {
                    m00 = 1,
                    m11 = 1,
                    m22 = 1,
                    m33 = 1,
                };
            }
        }


        /// <summary>
        /// Reads column i from top to bottom as x, y, z, w; for an affine transform, column 3 holds
        /// the translation in x, y, z and 1 in w. Any i outside 0 to 3 falls through the switch and
        /// returns the zero vector.
        /// </summary>
        public Vector4 GetColumn(int i)
        {
            var tempv = new Vector4();
            switch (i)
            {
                case 0:
                    tempv.x = m00;
                    tempv.y = m10;
                    tempv.z = m20;
                    tempv.w = m30;
                    break;

                case 1:
                    tempv.x = m01;
                    tempv.y = m11;
                    tempv.z = m21;
                    tempv.w = m31;
                    break;
                case 2:
                    tempv.x = m02;
                    tempv.y = m12;
                    tempv.z = m22;
                    tempv.w = m32;
                    break;
                case 3:
                    tempv.x = m03;
                    tempv.y = m13;
                    tempv.z = m23;
                    tempv.w = m33;
                    break;
            }
            return tempv;
        }

        /// <summary>
        /// Each result component is the dot product of one row with v, so the matrix acts on a
        /// column vector. For example, identity times (1, 2, 3, 1) gives (1, 2, 3, 1), and a
        /// translation by (5, 0, 0) turns it into (6, 2, 3, 1).
        /// </summary>
        public static Vector4 operator *(GSMatrix4x4 lhs, Vector4 v)
        {
            return new Vector4
            {
                x = lhs.m00 * v.x + lhs.m01 * v.y + lhs.m02 * v.z + lhs.m03 * v.w,
                y = lhs.m10 * v.x + lhs.m11 * v.y + lhs.m12 * v.z + lhs.m13 * v.w,
                z = lhs.m20 * v.x + lhs.m21 * v.y + lhs.m22 * v.z + lhs.m23 * v.w,
                w = lhs.m30 * v.x + lhs.m31 * v.y + lhs.m32 * v.z + lhs.m33 * v.w,
            };
        }

        public static implicit operator GSMatrix4x4(Matrix4x4 srMat)
        {
            return new GSMatrix4x4
            {
                m00 = srMat.m00,
                m01 = srMat.m01,
                m02 = srMat.m02,
                m03 = srMat.m03,
                m10 = srMat.m10,
                m11 = srMat.m11,
                m12 = srMat.m12,
                m13 = srMat.m13,
                m20 = srMat.m20,
                m21 = srMat.m21,
                m22 = srMat.m22,
                m23 = srMat.m23,
                m30 = srMat.m30,
                m31 = srMat.m31,
                m32 = srMat.m32,
                m33 = srMat.m33,
            };
        }

        public static explicit operator Matrix4x4(GSMatrix4x4 srMat)
        {
            return new Matrix4x4
            {
                m00 = srMat.m00,
                m01 = srMat.m01,
                m02 = srMat.m02,
                m03 = srMat.m03,
                m10 = srMat.m10,
                m11 = srMat.m11,
                m12 = srMat.m12,
                m13 = srMat.m13,
                m20 = srMat.m20,
                m21 = srMat.m21,
                m22 = srMat.m22,
                m23 = srMat.m23,
                m30 = srMat.m30,
                m31 = srMat.m31,
                m32 = srMat.m32,
                m33 = srMat.m33,
            };
        }

        public static GSMatrix4x4 operator *(GSMatrix4x4 one, GSMatrix4x4 two)
        {
            // The left operand stays on the left, so when the product is applied to a vector, two
            // acts first and one second.
            return (GSMatrix4x4)((Matrix4x4)one * (Matrix4x4)two);
        }

        public GSMatrix4x4 inverse
        {
            get
            {
                return (GSMatrix4x4)(((Matrix4x4)this).inverse);
            }
        }

        /// <summary>
        /// Compares all sixteen floats exactly, so values that differ only by rounding count as
        /// unequal, and a matrix holding NaN is never equal even to itself.
        /// </summary>
        public bool Equals(GSMatrix4x4 other)
        {
            if (m00 != other.m00) return false;
            if (m01 != other.m01) return false;
            if (m02 != other.m02) return false;
            if (m03 != other.m03) return false;

            if (m10 != other.m10) return false;
            if (m11 != other.m11) return false;
            if (m12 != other.m12) return false;
            if (m13 != other.m13) return false;

            if (m20 != other.m20) return false;
            if (m21 != other.m21) return false;
            if (m22 != other.m22) return false;
            if (m23 != other.m23) return false;

            if (m30 != other.m30) return false;
            if (m31 != other.m31) return false;
            if (m32 != other.m32) return false;
            if (m33 != other.m33) return false;
            return true;
        }
    }
}
