/*
 * Builds a two-state animator graph by hand and drives it with explicit times. A trigger parameter
 * moves idle to attack, and an exit-time transition with no conditions leads back. It checks the
 * state switch and trigger reset, a prop position interpolated from the clip's frame index, and
 * the return once the clip has played. State pairs a named state with a motion over the given
 * clip.
 */
using GPUSkinning;
using UnityEngine;
using Xunit;

namespace ResourcesTests
{
    [Collection("Resources")]
    public class GPUSkinningAnimatorTests
    {
        static GPUSkinning_AnimatorState State(string name, GPUSkinning_AnimationData anim)
        {
            var state = new GPUSkinning_AnimatorState { name = name };
            state.motion = new GPUSkinning_AnimatorMotion { animation = anim };
            return state;
        }

        [Fact]
        public void TriggerStartsTheClipWhoseFrameIndexDrivesThePropThenExitReturns()
        {
            BundleFixture.Start();
            var unit = new GameObject("unit");
            var body = new GameObject("body");
            body.transform.SetParent(unit.transform);
            body.AddComponent<MeshRenderer>();
            var weapon = new GameObject("weapon");
            weapon.transform.SetParent(unit.transform);

            var idleAnim = new GPUSkinning_AnimationData { animName = "idle", length = 1f, fps = 30 };
            // a 2 s clip at 20 fps whose prop keys (every 10 frames) move along x by 1
            var prop = new GPUSkinning_Prop { name = "weapon" };
            // Five keys over a 40-frame clip, one every 10 frames, so key k sits at frame 10k with
            // x = k.
            for (int i = 0; i < 5; i++)
            {
                prop.framePos.Add(new Vector3(i, 0, 0));
                prop.frameRotate.Add(Quaternion.identity);
            }
            var attackAnim = new GPUSkinning_AnimationData { animName = "attack", length = 2f, fps = 20, propAnimsList = new GPUSkinning_PropAnim() };
            attackAnim.propAnimsList.props.Add(prop);

            var idle = State("idle", idleAnim);
            var attack = State("attack", attackAnim);
            // Parameter 0 is the attack trigger, the only parameter, added to data.parameters
            // below.
            idle.transitions.Add(new GPUSkinning_AnimatorTransition
            {
                targetState = attack,
                conditions = new[] { new GPUSkinning_AnimatorCondition { mode = GPUSkinning_AnimatorCondition.AnimatorConditionMode.If, parameterID = 0 } },
            });
            attack.transitions.Add(new GPUSkinning_AnimatorTransition { targetState = idle, conditions = new GPUSkinning_AnimatorCondition[0], hasExitTime = true });
            var data = new GPUSkinning_AnimatorData
            {
                defaultState = idle,
                entryTransitions = new GPUSkinning_AnimatorTransition[0],
                anyStateTransitions = new GPUSkinning_AnimatorTransition[0],
                animtorStates = new[] { idle, attack },
            };
            data.parameters.Add(new GPUSkinning_Parameter { name = "attack", type = GPUSkinning_Parameter.AnimatorControllerParameterType.Trigger });

            var animator = new GPUSkinning_Animator { animatorData = data };
            animator.Awake(body.transform);
            GSEG.Scheduler.Update(0f);
            Assert.Same(idle, animator.currentState);
            Assert.Same(idleAnim, animator.currentAnimation);

            animator.SetTrigger("attack");
            float t0 = Time.timeSinceLevelLoad;
            animator.OnThreadUpdate(t0);
            GSEG.Scheduler.Update(0f);
            Assert.Same(attack, animator.currentState);
            Assert.Same(attackAnim, animator.currentAnimation);
            // Taking the transition consumes the trigger, so its value reads 0 again.
            Assert.Equal(0f, animator.GetValveByKey("attack"));

            // 0.75 s in: frame 15, between prop keys 1 and 2
            animator.OnThreadUpdate(t0 + 0.75f);
            // At 0.75 s and 20 fps the frame is 15, halfway between key 1 (x = 1) and key 2 (x =
            // 2), so the late update puts the weapon at x = 1.5.
            animator.OnLateUpdate();
            Assert.Equal(1.5f, weapon.transform.localPosition.x, 4);

            // past the clip's first full play the unconditioned exit leads back
            animator.OnThreadUpdate(t0 + 2.1f);
            // 2.1 s is past the 2 s clip, so the exit-time transition fires within this update.
            Assert.Same(idle, animator.currentState);
        }
    }
}
