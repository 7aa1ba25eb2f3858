/*
 * Puts a main-city model and all of its children on a named layer, and fires animator triggers on
 * it. InitModel must come before PlayAnim, because InitModel fetches the Animator.
 */
using UnityEngine;

public class UIBattleMainModelLogic : GSEMonoBehaviour
{
	int maskLayer;

	Transform mModelTr;

	Animator mModelAnim;//主城模型动画组件

	private void Awake()
	{
		SetTransform();
	}

	private void SetTransform()
	{
		mModelTr = transform;
	}

	public void InitModel(string layerMask)
	{
		maskLayer = LayerMask.NameToLayer(layerMask);

		//设置主城模型层级并获得动画组件
		AdjustLayerMask(mModelTr);
		mModelAnim = mModelTr.GetComponent<Animator>();
	}

	//执行动画
	public void PlayAnim(string triggerName)
	{
		// Before setting the new trigger, every trigger parameter is reset, so an earlier trigger
		// the animator has not yet consumed cannot fire after the new one.
		if (mModelAnim != null)
		{
			for (int i = 0; i < mModelAnim.parameters.Length; i++)
			{
				if (mModelAnim.parameters[i].type == AnimatorControllerParameterType.Trigger)
				{
					mModelAnim.ResetTrigger(mModelAnim.parameters[i].nameHash);
				}
			}
			mModelAnim.SetTrigger(triggerName);
		}
	}

	private void AdjustLayerMask(Transform trans)
	{
		// When called with null, this falls back to this object's own transform, so a call made
		// before Awake still has a root.
		if (trans == null)
		{
			SetTransform();
			trans = mModelTr;
		}

		trans.gameObject.layer = maskLayer;

		// Recurses through the whole hierarchy so that every descendant renders on the same layer.
		for (int i = 0; i < trans.childCount; i++)
		{
			Transform childTrans = trans.GetChild(i);
			AdjustLayerMask(childTrans);
		}
	}
}
