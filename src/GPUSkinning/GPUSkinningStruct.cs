/*
 * Serializable animation data: animator parameters copied from Unity's
 * AnimatorControllerParameter, and named props that hold per-frame positions and rotations as
 * serializable vector and quaternion wrappers.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace GPUSkinning
{
    [System.Serializable]
    public class GPUSkinning_Parameter
    {
        public string name;
        public int nameHash;
        public AnimatorControllerParameterType type;
        public float defaultFloat;
        public int defaultInt;
        public bool defaultBool;

        public static implicit operator GPUSkinning_Parameter(AnimatorControllerParameter parameter)
        {
            return new GPUSkinning_Parameter
            {
                name = parameter.name,
                nameHash = parameter.nameHash,
                type = (AnimatorControllerParameterType)parameter.type,
                defaultFloat = parameter.defaultFloat,
                defaultInt = parameter.defaultInt,
                defaultBool = parameter.defaultBool,
            };
        }

        /// <summary>
        /// The implicit conversion casts Unity's parameter type by its number, so each value here
        /// must equal Unity's own; an unlisted number still casts but matches no member.
        /// </summary>
        public enum AnimatorControllerParameterType
        {
            Float = 1,
            Int = 3,
            Bool = 4,
            Trigger = 9
        }
    }

    [System.Serializable]
    public class GPUSkinning_PropAnim
    {
        /// <summary>
        /// Starts as an empty list rather than null, so props can be appended at once.
        /// </summary>
        public List<GPUSkinning_Prop> props = new List<GPUSkinning_Prop>();
        public GPUSkinning_PropAnim()
        {
        }
    }

    [System.Serializable]
    public class GPUSkinning_Prop
    {
        public string name = null;
        public List<GSVector3> framePos = new List<GSVector3>();
        public List<GSQuaternion> frameRotate = new List<GSQuaternion>();
        public GPUSkinning_Prop()
        {
        }
    }

}
