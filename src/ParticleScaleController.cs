/*
 * Scales the start size and start speed of the ParticleSystem on this object by one factor while
 * enabled, also in edit mode. OnEnable captures the system's own values once and copies them into
 * startSize/startSpeed. LateUpdate then writes base times scale every frame, so scale 2 on a 0.5
 * start size gives 1.0. OnDisable puts the captured values back and clears inited.
 */
using UnityEngine;

[ExecuteInEditMode]
public class ParticleScaleController : GSEMonoBehaviour
{
	private ParticleSystem paticleSystem;
	public bool inited;
	public float size = 1f;
	public float startSpeed = 1f;
	public float startSize = 1f;
	public float scale = 1f;
	/// <summary>
	/// -1 means not yet captured. After the first enable these hold the originals for good, so
	/// later enables reset startSize and startSpeed to them.
	/// </summary>
	private float originScale = -1f;
	private float originSpeed = -1f;

	private void OnEnable()
	{
		if(paticleSystem == null)
		{
			paticleSystem = GetComponent<ParticleSystem>();
		}
		
		if(paticleSystem == null)
		{
			return;
		}
		
		InitializeIfNeeded();
		
		if(originScale < 0.0f)
		{
			originScale = paticleSystem.startSize;
			startSize = paticleSystem.startSize;
		}
		else
		{
			startSize = originScale;
		}

		if(originSpeed < 0.0f)
		{
			originSpeed = paticleSystem.startSpeed;
			startSpeed = paticleSystem.startSpeed;
		}
		else
		{
			startSpeed = originSpeed;
		}
	}

	private void OnDisable()
	{
		inited = false;
		if(paticleSystem == null)
		{
			return;
		}
		paticleSystem.startSize = originScale;
		paticleSystem.startSpeed = originSpeed;
	}

	private void LateUpdate()
	{
		if(inited == false)
		{
			return;
		}
		
		paticleSystem.startSize = startSize*scale;
		paticleSystem.startSpeed = startSpeed * scale;
	}

	private void InitializeIfNeeded()
	{
		if(paticleSystem == null)
		{
			paticleSystem = GetComponent<ParticleSystem>();
		}
		inited = true;	
	}
}
