/*** 播放模型动画时 开始播放位置随机话
直接挂载到播放目标身上时注意层级关系 需要挂载到Animation所在物体上面*/
using System;
using UnityEngine;

public class RandomPlayAnimation : MonoBehaviour {

	/// <summary>
	/// Moves the default clip to a random time within its length on Start.
	/// </summary>
	void Start(){
        Animation anim = GetComponent<Animation>();
        AnimationState actionState = anim[anim.clip.name];

        if (actionState == null)
        {
            return;
        }

        float t = UnityEngine.Random.Range(0, actionState.length);
        // The state is disabled while its time is set and sampled, so the pose at time t is
        // applied once before playback resumes.
        actionState.enabled = false;
        actionState.time = t;
        anim.Sample();
        actionState.enabled = true;
	} 
}
