using UnityEngine;
using UnityEngine.Playables;

/*
 * A timeline clip that plays on an animator handed to it from outside the timeline
 * (LuaUtil.SetTimelineBinding points _selfAnimator at the hero's copy).
 */
public class U2_AnimatorPlayableAsset : PlayableAsset
{
    public ExposedReference<Animator> _selfAnimator;
}
