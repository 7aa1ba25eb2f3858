/*
 * Scales the particle effects under this object, either to match the screen's aspect ratio or by a
 * given factor. Every ParticleSystem and GSSimpleParticleSystem in the hierarchy is visited. Each
 * one's first-seen start size is kept, so later calls scale from that size rather than
 * compounding.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class UIEffectAdapter  : GSEMonoBehaviour
{
	public int designRatioW = 16;
	public int designRatioH = 9;
	
	private bool mIsInit;
	private Dictionary<ParticleSystem , float> mPSOriginSize = new Dictionary<ParticleSystem, float>();
	private Dictionary<GSSimpleParticleSystem , float> mSPSOriginSize = new Dictionary<GSSimpleParticleSystem, float>();
	
	public void ApplyAdjustParticleSize(float customScale, bool bHeightAdapterResolution)
	{
		float needScale = customScale;
		//非高度自适应屏幕宽度，特效适配会拉伸
		if(!bHeightAdapterResolution)
		{
			// Multiplying by 1.0f forces float division. For example, 2340x1080 against 16:9 gives
			// 2.167 / 1.778 = 1.22, while 1920x1080 gives exactly 1.
			float realRatio = 1.0f*Screen.width/Screen.height;
			float designRatio = designRatioW*1.0f / designRatioH;
			needScale = realRatio/designRatio; 
			needScale *= customScale;
		}

		// When the scale is 1, no particles are visited but mIsInit is still set, so their
		// original sizes are recorded later, one by one.
		if(Math.Abs(needScale - 1.0f) > 0.000001f)
		{
			AdjustParticleSize(transform, needScale);//不在此处对中间节点进行缩放,这里的缩放会和整体缩放冲突
		}
		
		mIsInit = true;
		// Unlike particle sizes, the host's scale multiplies its current value, so two calls at
		// 1.2 give 1.44.
		transform.localScale	 = needScale * transform.localScale;//同时需要对于整个宿主节点的缩放,这里手动设置下整体缩放
	}
	
	/// <summary>
	/// Skips the aspect-ratio maths and always visits the particles; bScaleHangNode decides whether
	/// the host node is scaled as well.
	/// </summary>
	public void DynamicScaleParticleSize(float scale, bool bScaleHangNode)
	{
		AdjustParticleSize(transform, scale); 
		if(bScaleHangNode)
			transform.localScale = scale * transform.localScale;
		mIsInit = true;
	}
	
	private void AdjustParticleSize(Transform trans, float needScale)
	{
		if(trans == null)
		{
			return;
		}
		
		ParticleSystem ps = trans.GetComponent<ParticleSystem>();
		if(ps != null)
		{
			float startSize = ps.startSize;
			// The first pass records the current sizes; later passes read the recorded ones and
			// add any new component. For example, original 2 scaled by 1.5 gives 3, then by 0.5
			// gives 1, not 1.5.
			if(!mIsInit)
			{
				mPSOriginSize.Add(ps, ps.startSize);
			}
			else if(!mPSOriginSize.TryGetValue(ps, out startSize))
			{
				startSize = ps.startSize;
				mPSOriginSize.Add(ps, startSize);
			}
			// Abs keeps the size non-negative even with a negative scale.
			ps.startSize = Mathf.Abs( startSize * needScale);
		}
		
		GSSimpleParticleSystem ps2 = trans.GetComponent<GSSimpleParticleSystem>();
		if(ps2 != null)
		{
			float startSize = ps2.startSize;
			if(!mIsInit)
			{
				mSPSOriginSize.Add(ps2, ps2.startSize);
			}
			else if(!mSPSOriginSize.TryGetValue(ps2, out startSize))
			{
				startSize = ps2.startSize;
				mSPSOriginSize.Add(ps2, startSize);
			}
			ps2.startSize = Mathf.Abs(startSize * needScale);
		}
		
		for(int i = 0; i < trans.childCount; ++i)
		{
			AdjustParticleSize(trans.GetChild(i), needScale);
		}
	}
}
