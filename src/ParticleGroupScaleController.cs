/*
 * Every frame copies this controller's scale to each ParticleScaleController found at Start on
 * this object or below it, this one included, so the group scales together.
 */
using UnityEngine;

public class ParticleGroupScaleController : ParticleScaleController
{
	private ParticleScaleController[] subScaleCtrl;

	private void Start()
	{
		subScaleCtrl = GetComponentsInChildren<ParticleScaleController>();
	}

	private void Update()
	{
		if (subScaleCtrl == null)
		{
			return;
		}
		for (int i = 0; i < subScaleCtrl.Length; i++)
		{
			subScaleCtrl[i].scale = base.scale;
		}
	}
}
