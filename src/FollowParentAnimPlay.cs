/*
 * Keeps this object's Animation on the same clip, time and speed as the nearest Animation found
 * from its parent upward, checking on enable and then every frame. On either side, the clip
 * counted as playing is the enabled state with the highest weight. The parent lookup is cached
 * until the component is disabled.
 */
using UnityEngine;

/// <summary>
/// 跟随父物体的动画相位，用于躯干底部等局部使用
/// </summary>
public class FollowParentAnimPlay : MonoBehaviour
{
	Animation _parentAnimation;
	Animation ParentAnimation
	{
		get
		{
			if(_parentAnimation != null)
				return _parentAnimation;

			if (transform.parent == null) //增加一个空指针校验，否则在加载超时时有概率crash
				return null;

			// GetComponentsInParent starts at the parent itself, so parentAnims[0] is the closest
			// ancestor with an Animation. When none is found the field stays null and the search
			// repeats on the next access.
			Animation[] parentAnims = transform.parent.GetComponentsInParent<Animation>();
			if(parentAnims.Length > 0) _parentAnimation = parentAnims[0];
			return _parentAnimation;
		}
	}

	Animation myAnim;
	bool animSynced = false;

	void OnEnable()
	{
		myAnim = GetComponent<Animation>();
		animSynced = false;
		SyncAnim();
	}

	void OnDisable()
	{
		// Clearing the cache makes the next enable search the hierarchy again, so a new parent is
		// picked up.
		_parentAnimation = null;
	}

	string PlayingAnim(Animation anim)
	{
		float maxWeight = -9999f;
		string maxWeightAnim = null; //一旦出现相等，将使用栈式，后出现的会被压上

		foreach(AnimationState state in anim)
		{
			// Using >= lets a later state of equal weight replace an earlier one; e.g. two enabled
			// states at weight 1 give the one enumerated last.
			if(state.enabled && state.weight >= maxWeight)
			{
				maxWeight = state.weight;
				maxWeightAnim = state.name;
			}
		}
		return maxWeightAnim;
	}

    private void Update()
    {
		SyncAnim();
	}

	void SyncAnim()
	{
		if (ParentAnimation == null || myAnim == null) return;


		string parentPlayingAnim = PlayingAnim(ParentAnimation);
		string playingAnim = PlayingAnim(myAnim);
		if (parentPlayingAnim == null) { Debug.LogWarning("FollowParentAnimPlay::SyncAnim parentPlayingAnim == null"); return; }

		// Skips when this object has no clip of that name, leaving its own animation as it is.
		if (myAnim[parentPlayingAnim] == null) return;

		//动画不匹配时同步动画
		if (parentPlayingAnim != playingAnim)
		{
			if (parentPlayingAnim == null)
			{
				myAnim.Stop();
			}
			else
			{
				myAnim.Play(parentPlayingAnim);
				myAnim[parentPlayingAnim].time = ParentAnimation[parentPlayingAnim].time;
				myAnim[parentPlayingAnim].speed = ParentAnimation[parentPlayingAnim].speed;
				animSynced = true;
			}
		}
		else if (!animSynced)
		{
			// The clip already matches but has not been aligned since enable, so time and speed
			// are copied once. Later frames let it run on its own.
			animSynced = true;
			myAnim[parentPlayingAnim].time = ParentAnimation[parentPlayingAnim].time;
			myAnim[parentPlayingAnim].speed = ParentAnimation[parentPlayingAnim].speed;
		}
	}
}
