using System;

namespace GPUSkinning
{
    /// <summary> 动画切换的单个条件 </summary>
    [System.Serializable]
    public class GPUSkinning_AnimatorCondition
    {
        public AnimatorConditionMode mode;

        public float threshold;

        /// <summary> 参数在参数列表中的序号 </summary>
        public int parameterID;

        /// <summary>
        /// Copied by number from Unity's editor condition modes, as GPUSkinning_Parameter copies the
        /// parameter types.
        /// </summary>
        public enum AnimatorConditionMode
        {
            If = 1,
            IfNot = 2,
            Greater = 3,
            Less = 4,
            Equals = 6,
            NotEqual = 7
        }
    }
}
