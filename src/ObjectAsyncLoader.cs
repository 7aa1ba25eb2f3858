/*
 * Waits for an asynchronous pooled object request and attaches the loaded object under this
 * GameObject. Init stores the request and an optional destroy delay. A caller polls OnUpdate,
 * which returns true while the request is pending and false once it is done or this component is
 * destroyed. On completion the object is parented here with an identity local transform and gets
 * the recorded target and aim units.
 */
using UnityEngine;

public class ObjectAsyncLoader : GSEMonoBehaviour
{
	public delegate void ReplaceComp<T>(T tmpCmp, T newComp);
	public AsyncPoolCreateObjectRequest request;
	public GameObject target;
	public GameObject aimUnit;
	private BaseEffectController baseEfxCtrl;
	public float delayDestroy = -1f;
	private bool loadFinish;
	private bool destroyed;

	public ReplaceComp<BaseEffectController> onReplaceBaseEfxCtrlComp;

	public void Init(AsyncPoolCreateObjectRequest _request,float _delayDestroy = -1f)
	{
		request = _request;
		delayDestroy = _delayDestroy;
		loadFinish = false;
	}

	public BaseEffectController AddEffectCtrl()
	{
		// An existing controller is returned but not recorded, so only a controller this method
		// adds is later swapped out in OnUpdate.
		BaseEffectController originCmp = gameObject.GetComponent<BaseEffectController>();
		if (originCmp != null)
		{
			return originCmp;
		}

		originCmp = gameObject.AddComponent<BaseEffectController>();
		baseEfxCtrl = originCmp;
		return originCmp;
	}

	public void Clear()
	{
		target = null;
		aimUnit = null;
		request = null;
	}

	public void SetTargetUnit(GameObject _target)
	{
		target = _target;
	}

	public void SetAimUnit(GameObject _aimUnit)
	{
		aimUnit = _aimUnit;
	}

	public void OnDestroy()
	{
		destroyed = true;
	}

	public bool OnUpdate()
	{
		if (destroyed)
		{
			return false;
		}

		if (request != null && request.IsDone())
		{
			GameObject tmpEffect = request.GetObject() as GameObject;
			LuaUtil.ScaleParticleByParent(tmpEffect);
			if (tmpEffect != null)
			{
				tmpEffect.name = tmpEffect.name;
				tmpEffect.transform.parent = gameObject.transform;
				tmpEffect.transform.localPosition = Vector3.zero;
				tmpEffect.transform.localRotation = Quaternion.identity;
				tmpEffect.transform.localScale = Vector3.one;

				// Zero or the default -1 means the loaded object is not scheduled for destruction.
				if (delayDestroy > 0)
				{
					BGObjectPoolManager.Instance.Destroy(tmpEffect, delayDestroy);
				}

				loadFinish = true;

				BGParticleController particleCtrl = tmpEffect.GetComponent<BGParticleController>();
				if (particleCtrl != null)
				{
					if (target != null)
					{
						particleCtrl.SetTargetUnit(target);
					}
					if (aimUnit != null)
					{
						particleCtrl.SetAimUnit(aimUnit);
					}
				}

				BaseEffectController originCmp = tmpEffect.GetComponent<BaseEffectController>();
				// The placeholder's settings are copied to the loaded object's controller, the
				// callback hears of the swap once and is cleared, and the placeholder is
				// destroyed.
				if (originCmp != null && baseEfxCtrl != null)
				{
					originCmp.CopySettings(baseEfxCtrl);
					if (onReplaceBaseEfxCtrlComp != null)
					{
						onReplaceBaseEfxCtrlComp(baseEfxCtrl, originCmp);
						onReplaceBaseEfxCtrlComp = null;
					}
					Destroy(baseEfxCtrl);
					baseEfxCtrl = null;
				}
			}
			// Returns false even when the request gave no GameObject, so polling stops either way.
			return false;
		}
		return true;
	}
}
