/*
 * Serializable class wrappers for Vector3, Vector4 and Quaternion that convert implicitly in both
 * directions. Converting from a Unity value allocates a new wrapper each time. Converting to one
 * copies the fields into a cached struct and returns that struct by value; the cache is marked
 * NonSerialized, so it never reaches saved data.
 */
using System;
using UnityEngine;

namespace GPUSkinning
{
    [Serializable]
    public class GSVector3
    {
        public float x;
        public float y;
        public float z;
        [NonSerialized]
        private Vector3 v3Value = new Vector3();

        /// <summary>
        /// The cache is overwritten on every conversion, but the caller receives a copy, so
        /// changing the returned Vector3 never alters the wrapper; a null wrapper throws
        /// NullReferenceException here.
        /// </summary>
        public static implicit operator Vector3(GSVector3 src)
        {
            src.v3Value.x = src.x;
            src.v3Value.y = src.y;
            src.v3Value.z = src.z;

            return src.v3Value;
        }

        public static implicit operator GSVector3(Vector3 src)
        {
            return new GSVector3
                {
                    x = src.x,
                    y = src.y,
                    z = src.z,
                };
        }
    }

    [Serializable]
    public class GSVector4
    {
        public float x;
        public float y;
        public float z;
        public float w;
        [NonSerialized]
        private Vector4 v4Value = new Vector4();

        public static implicit operator Vector4(GSVector4 src)
        {
            src.v4Value.x = src.x;
            src.v4Value.y = src.y;
            src.v4Value.z = src.z;
            src.v4Value.w = src.w;

            return src.v4Value;
        }

        public static implicit operator GSVector4(Vector4 src)
        {
            return new GSVector4
            {
                x = src.x,
                y = src.y,
                z = src.z,
                w = src.w,
            };
        }
    }

    [Serializable]
    public class GSQuaternion
    {
        public float x;
        public float y;
        public float z;
        public float w;
        [NonSerialized]
        private Quaternion qtValue = new Quaternion();

        /// <summary>
        /// Components are copied exactly as stored, with no normalization, so a saved quaternion
        /// comes back unchanged.
        /// </summary>
        public static implicit operator Quaternion(GSQuaternion src)
        {
            src.qtValue.x = src.x;
            src.qtValue.y = src.y;
            src.qtValue.z = src.z;
            src.qtValue.w = src.w;

            return src.qtValue;
        }

        public static implicit operator GSQuaternion(Quaternion src)
        {
            return new GSQuaternion
            {
                x = src.x,
                y = src.y,
                z = src.z,
                w = src.w,
            };
        }
    }
}
