/*
 * Serializable controller data: parameters, states, motions and transitions. A state's Run makes
 * itself current, copies its speed to the animator and runs its motion. A blend motion picks the
 * child whose threshold is nearest the driving parameter and runs it in turn, while a plain motion
 * asks the animator to play its clip. Transitions only hold data; GPUSkinning_Animator evaluates
 * their conditions.
 */
using System.Collections.Generic;

namespace GPUSkinning
{
    /// <summary>
    /// 动画机数据
    /// </summary>
    [System.Serializable]
    public class GPUSkinning_AnimatorData
    {
        /// <summary>
        /// InitState runs this after the first entry transition's target, so it wins when both are
        /// set.
        /// </summary>
        public GPUSkinning_AnimatorState defaultState;

        /// <summary>
        /// InitState uses only the target of the first entry.
        /// </summary>
        public GPUSkinning_AnimatorTransition[] entryTransitions;
        /// <summary>
        /// Checked before the current state's own transitions; one without conditions never
        /// matches.
        /// </summary>
        public GPUSkinning_AnimatorTransition[] anyStateTransitions;

        /// <summary>
        /// PlayState searches this array by exact name.
        /// </summary>
        public GPUSkinning_AnimatorState[] animtorStates;
        /// <summary>
        /// The list order defines the parameter IDs used by paramValues and by condition
        /// parameterIDs.
        /// </summary>
        public List<GPUSkinning_Parameter> parameters = new List<GPUSkinning_Parameter>();

        /// <summary>
        /// 动画数据
        /// </summary>
        [System.NonSerialized]
        public GPUSkinning_AnimationData[] animations = null;
    }

    /// <summary> 动画状态 </summary>
    [System.Serializable]
    public class GPUSkinning_AnimatorState
    {
        public int nameHash;
        public GPUSkinning_AnimatorMotion motion;
        public string name = string.Empty;

        /// <summary> 动画播放速度 </summary>
        public float speed = 1;

        /// <summary> 动作切换条件列表 </summary>
        public List<GPUSkinning_AnimatorTransition> transitions = new List<GPUSkinning_AnimatorTransition>();

        /// <summary>
        /// Sets currentState and the speed before the motion starts, so the uniforms written when
        /// the clip starts carry this state's speed.
        /// </summary>
        public void Run(GPUSkinning_Animator animator)
        {
            animator.currentState = this;
            animator.SetSpeedWithoutUpdate(speed);
            motion.Run(animator);
        }
    }

    /// <summary> 动画播放器 </summary>
    [System.Serializable]
    public class GPUSkinning_AnimatorMotion
    {
        /// <summary> 是否混合动画 </summary>
        public bool isBlend;
        /// <summary> 混合控制门限 </summary>
        public float threshold;
        /// <summary> 要播放的动画 </summary>
        public GPUSkinning_AnimationData animation;

        /// <summary> 混合动画X轴参数 </summary>
        public string blendParameter = string.Empty;

        /// <summary> 混合动画Y轴参数 </summary>
        public string blendParameterY = string.Empty;

        /// <summary> 混合动画X轴参数ID </summary>
        public int blendParameterID = -1;

        /// <summary> 混合动画Y轴参数ID </summary>
        public int blendParameterYID = -1;

        /// <summary> 子动画集（混合动画使用）</summary>
        public List<GPUSkinning_AnimatorMotion> childMotions = new List<GPUSkinning_AnimatorMotion>();

        public void Run(GPUSkinning_Animator animator)
        {
            if (isBlend)
            {
                // An empty blend logs an error and plays nothing, although currentState has
                // already switched.
                if (childMotions.Count <= 0)
                {
                    UnityEngine.Debug.LogError("错误：这个混合动画没有子动画。");
                    return;
                }

                // One-axis blend: the nearest threshold wins, and a tie goes to the earlier child.
                // Example: value 0.6 with thresholds [0, 0.5, 1] gives distances 0.6, 0.1 and 0.4,
                // so child 1 runs. A child may itself be a blend.
                if (string.IsNullOrEmpty(blendParameterY))
                {
                    float valve = animator.GetValveByID(blendParameterID);
                    int bestId = 0;
                    float nearestValue = float.MaxValue;
                    for (int i = 0; i < childMotions.Count; i++)
                    {
                        float offset = UnityEngine.Mathf.Abs(valve - childMotions[i].threshold);
                        if (offset < nearestValue)
                        {
                            nearestValue = offset;
                            bestId = i;
                        }
                    }
                    childMotions[bestId].Run(animator);
                }
                else
                {
                    float valve = animator.GetValveByID(blendParameterID);
                    float valveY = animator.GetValveByID(blendParameterYID);

                    int bestId = 0;
                    float nearestValue = float.MaxValue;
                    for (int i = 0; i < childMotions.Count; i++)
                    {
                        // The two-axis blend measures both axes against the same single threshold
                        // and sums the distances. Example: X 0.2 and Y 0.8 with thresholds [0, 1]
                        // give 1.0 for both children, so the tie keeps child 0.
                        float offset = UnityEngine.Mathf.Abs(valve - childMotions[i].threshold) + UnityEngine.Mathf.Abs(valveY - childMotions[i].threshold);
                        if (offset < nearestValue)
                        {
                            nearestValue = offset;
                            bestId = i;
                        }
                    }
                    childMotions[bestId].Run(animator);
                }
            }
            else
            {
                // Records the leaf, so currentMotion names the clip actually chosen.
                animator.currentMotion = this;
                animator.PlayAnimation(animation);
            }
        }
    }

    /// <summary> 动画切换条件 </summary>
    [System.Serializable]
    public class GPUSkinning_AnimatorTransition
    {
        /// <summary> 目标状态 </summary>
        public GPUSkinning_AnimatorState targetState;

        /// <summary> 条件列表 </summary>
        public GPUSkinning_AnimatorCondition[] conditions;

        /// <summary> 是否有检测退出时间 </summary>
        public bool hasExitTime;

        /// <summary> 动作衔接时间 </summary>
        public float transDurTime;
    }
}
