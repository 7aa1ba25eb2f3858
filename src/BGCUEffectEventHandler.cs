/*
 * Body effect handlers for a unit. Each subclass sets its BGCUBodyEffectType and assigns its own
 * methods to the trigger, update, start-finish and finish delegates it inherits from
 * BGCUBaseEvent. Several of them apply a change on trigger through BGCUDataController, the
 * material controller or BGCUEffectController and undo it on finish with the same key or
 * arguments.
 */
using System;
using UnityEngine;

/// <summary>
/// Shared state of the body effect handlers; the material controller comes from the data
/// controller's component cache, so data must not be null.
/// </summary>
public class BGCUEffectEventHandler : BGCUBaseEvent
{
	protected bool running;
	public BGCUBodyEffectType type = BGCUBodyEffectType.END;
	public float duration = 1f;

	public BGCUDataController dataCtrl;
	public BGCUMaterialController matCtrl;
	public BGCUEffectController effectCtrl;

	public BGCUEffectEventHandler(BGCUDataController data, BGCUEffectController effect)
	{
		dataCtrl = data;
		matCtrl = dataCtrl.compCache.CMaterialCtrl;
		effectCtrl = effect;
		running = true;
	}

	/// <summary>
	/// Stops the handler early: duration becomes 0 and running false. The handlers here call it
	/// when a material swap fails.
	/// </summary>
	public virtual void Break()
	{
		duration = 0;
		running = false;
	}
}

public class BGCUEffectEventHandler_ChangeTexture : BGCUEffectEventHandler
{
	public float alpha = 1f;
	public float step = 0.01f;

	public string assetPath = string.Empty;
	public string assetPath2 = string.Empty;
	public string assetPath3 = string.Empty;
	public string textureName = string.Empty;
	public string textureName2 = string.Empty;
	public string textureName3 = string.Empty;

	/// <summary>
	/// Up to three textures, one per slot: assetPath feeds the main texture, assetPath2 the bump
	/// map and assetPath3 the emission map.
	/// </summary>
	public BGCUEffectEventHandler_ChangeTexture(BGCUDataController data, BGCUEffectController effect, string _assetPath, string _assetPath2, string _assetPath3) : base(data, effect)
	{
		type = BGCUBodyEffectType.CHANGE_TEXTURE;
		OnTriggerEventDel = OnTriggerEvent;
		OnFinishEventDel = OnFinishEvent;

		assetPath = _assetPath;
		assetPath2 = _assetPath2;
		assetPath3 = _assetPath3;
	}

	public void OnTriggerEvent()
	{
		// The file name is the key ChangeTexture stores and RevertChangeTexture later uses; an
		// empty name skips that slot both here and in OnFinishEvent.
		textureName = GSEFileSystem.GetFileName(assetPath);
		if (textureName != string.Empty)
		{
			dataCtrl.ChangeTexture(textureName, assetPath, ShaderConst._MainTex);
		}

		textureName2 = GSEFileSystem.GetFileName(assetPath2);
		if (textureName2 != string.Empty)
		{
			dataCtrl.ChangeTexture(textureName2, assetPath2, ShaderConst._BumpMap);
		}

		textureName3 = GSEFileSystem.GetFileName(assetPath3);
		if (textureName3 != string.Empty)
		{
			dataCtrl.ChangeTexture(textureName3, assetPath3, ShaderConst._EmissionMap);
		}
	}

	public void OnFinishEvent()
	{
		// Reads the names saved by OnTriggerEvent; before any trigger they are still empty, so
		// nothing is reverted.
		if (textureName != string.Empty)
		{
			dataCtrl.RevertChangeTexture(textureName, ShaderConst._MainTex);
		}
		if (textureName2 != string.Empty)
		{
			dataCtrl.RevertChangeTexture(textureName2, ShaderConst._BumpMap);
		}
		if (textureName3 != string.Empty)
		{
			dataCtrl.RevertChangeTexture(textureName3, ShaderConst._EmissionMap);
		}
	}
}

public class BGCUEffectEventHandler_BurnDown : BGCUEffectEventHandler
{
	private float slice = 0f;
	private string materialName;
	public string assetPath;
	private float step = 0.6f;

	public BGCUEffectEventHandler_BurnDown(BGCUDataController data, BGCUEffectController effect, string _assetPath) : base(data, effect)
	{
		type = BGCUBodyEffectType.BURNDOWN;
		OnTriggerEventDel = OnTriggerEvent;
		OnUpdateEventDel = OnUpdateEvent;
		OnFinishEventDel = OnFinishEvent;
		assetPath = _assetPath;
	}

	public void OnTriggerEvent()
	{
		if (assetPath == null)
		{
			return;
		}

		materialName = GSEFileSystem.GetFileName(assetPath);
		if (materialName == string.Empty)
		{
			return;
		}

		// The 1 and false are passed to ChangeMaterial in the places the ChangeMat handler passes
		// its priority and top-order flag.
		bool rtn = dataCtrl.ChangeMaterial(materialName, assetPath, 1, false);
		if (!rtn)
		{
			// After a failed swap running is false, so OnFinishEvent neither reverts nor hides the
			// mesh.
			Break();
			return;
		}

		// The bump texture is read after the swap and set under the key _SliceGuide, the key
		// OnFinishEvent reverts.
		Texture bumpTex = dataCtrl.GetTopTextureWithProperty(ShaderConst._BumpMap);

		dataCtrl.ChangeTexture("_SliceGuide", bumpTex, ShaderConst._SliceGuide);
		slice = 0f;

		// slice rises by 1.2/duration per second, e.g. duration 2 gives 0.6 per second and slice
		// reaches 1 after about 1.67 seconds.
		step = 1f / duration * 1.2f;
		dataCtrl.SetMaterialFloat(ShaderConst._SliceAmount, slice);
	}

	public void OnUpdateEvent(float deltaTime)
	{
		// slice is not clamped, so it keeps rising past 1 while updates continue.
		slice += step * deltaTime;
		dataCtrl.SetMaterialFloat(ShaderConst._SliceAmount, slice);
	}

	public void OnFinishEvent()
	{
		if (!running)
		{
			return;
		}

		dataCtrl.RevertChangeTexture("_SliceGuide", ShaderConst._SliceGuide);
		dataCtrl.RevertChangeMaterial(materialName);

		if (dataCtrl.MeshRenderer != null)
		{
			// The mesh object stays hidden after the revert; the Normal handler is the one here
			// that activates it again.
			dataCtrl.MeshRenderer.gameObject.SetActive(false);
		}
	}
}

public class BGCUEffectEventHandler_FadeOut : BGCUEffectEventHandler
{
	public float alpha = 1f;
	public float step = 0.01f;

	public BGCUEffectEventHandler_FadeOut(BGCUDataController data, BGCUEffectController effect) : base(data, effect)
	{
		type = BGCUBodyEffectType.FADEOUT;
		OnTriggerEventDel = OnTriggerEvent;
		OnFinishEventDel = OnFinishEvent;
	}

	public void OnTriggerEvent()
	{
		if (matCtrl != null)
		{
			// Passes 0.1, the handler's duration and 1 to the material controller's alpha lerp;
			// finish then deactivates the mesh object and does not restore alpha.
			matCtrl.TriggerAlphaLerpEvent(0.1f, duration, 1);
		}
	}

	public void OnFinishEvent()
	{
		if (dataCtrl.MeshRenderer != null)
		{
			dataCtrl.MeshRenderer.gameObject.SetActive(false);
		}
	}
}

public class BGCUEffectEventHandler_ChangeMatProperty : BGCUEffectEventHandler
{
	private CSCUnitEffectCDesc effectDesc;
	public float alpha = 1f;
	public float step = 0.01f;

	public BGCUEffectEventHandler_ChangeMatProperty(BGCUDataController data, BGCUEffectController effect, CSCUnitEffectCDesc effectDesc) : base(data, effect)
	{
		type = BGCUBodyEffectType.CHANGE_MAT_PROPERTY;
		OnTriggerEventDel = OnTriggerEvent;
		OnFinishEventDel = OnFinishEvent;

		this.effectDesc = effectDesc;
	}

	public void OnTriggerEvent()
	{
		// Each of the up to three slots with a non-empty name is applied with its anchor and
		// attach value; OnFinishEvent reverts the same slots with the same fields, so a change to
		// effectDesc in between reverts different values.
		if (!string.IsNullOrEmpty(effectDesc.efx1))
		{
			effectCtrl.ChangeProperty(effectDesc.efx1, effectDesc.efx1_anchor, effectDesc.efx1_attach_value);
		}
		if (!string.IsNullOrEmpty(effectDesc.efx2))
		{
			effectCtrl.ChangeProperty(effectDesc.efx2, effectDesc.efx2_anchor, effectDesc.efx2_attach_value);
		}
		if (!string.IsNullOrEmpty(effectDesc.efx3))
		{
			effectCtrl.ChangeProperty(effectDesc.efx3, effectDesc.efx3_anchor, effectDesc.efx3_attach_value);
		}
	}

	public void OnFinishEvent()
	{
		if (!string.IsNullOrEmpty(effectDesc.efx1))
		{
			effectCtrl.RevertChangeProperty(effectDesc.efx1, effectDesc.efx1_anchor, effectDesc.efx1_attach_value);
		}
		if (!string.IsNullOrEmpty(effectDesc.efx2))
		{
			effectCtrl.RevertChangeProperty(effectDesc.efx2, effectDesc.efx2_anchor, effectDesc.efx2_attach_value);
		}
		if (!string.IsNullOrEmpty(effectDesc.efx3))
		{
			effectCtrl.RevertChangeProperty(effectDesc.efx3, effectDesc.efx3_anchor, effectDesc.efx3_attach_value);
		}
	}
}

public class BGCUEffectEventHandler_Normal : BGCUEffectEventHandler
{
	public BGCUEffectEventHandler_Normal(BGCUDataController data, BGCUEffectController effect) : base(data, effect)
	{
		type = BGCUBodyEffectType.RESET;
		OnTriggerEventDel = OnTriggerEvent;
	}

	/// <summary>
	/// Has no finish step: it turns transparency off and activates the mesh object that the FadeOut
	/// and BurnDown finish steps deactivate.
	/// </summary>
	public void OnTriggerEvent()
	{
		if (matCtrl != null)
		{
			matCtrl.DisableTransparent();
		}

		if (dataCtrl.MeshRenderer != null)
		{
			dataCtrl.MeshRenderer.gameObject.SetActive(true);
		}
	}
}

public class BGCUEffectEventHandler_ChangeMat : BGCUEffectEventHandler
{
	private string materialName;
	public string assetPath;
	public Material voidMat;
	public bool saveTex;
	public CSCUnitEffectCDesc effectDesc;

	public BGCUEffectEventHandler_ChangeMat(BGCUDataController data, BGCUEffectController effect, string _assetPath, bool _saveTex, CSCUnitEffectCDesc _effectDesc) : base(data, effect)
	{
		type = BGCUBodyEffectType.CHANGE_MAT;
		OnTriggerEventDel = OnTriggerEvent;
		OnFinishEventDel = OnFinishEvent;

		assetPath = _assetPath;
		saveTex = _saveTex;
		effectDesc = _effectDesc;
	}

	public void OnTriggerEvent()
	{
		if (assetPath == null)
		{
			return;
		}

		materialName = GSEFileSystem.GetFileName(assetPath);
		if (materialName == string.Empty)
		{
			return;
		}

		// A saved-texture swap passes priority 6 instead of 0 to ChangeMaterial.
		int priority = 0;
		if (saveTex)
		{
			priority = 6;
		}

		// efx1 is not applied as a property here, unlike efx2 and efx3; its attach value is only
		// searched for the word top to choose top order, so efx1_attach_value must not be null.
		bool isTopOrder = effectDesc.efx1_attach_value.Contains("top");
		bool rtn = dataCtrl.ChangeMaterial(materialName, assetPath, priority, isTopOrder);
		if (!rtn)
		{
			// On failure the handler stops before efx2 and efx3 are applied.
			Break();
			return;
		}

		if (!string.IsNullOrEmpty(effectDesc.efx2))
		{
			effectCtrl.ChangeProperty(effectDesc.efx2, effectDesc.efx2_anchor, effectDesc.efx2_attach_value);
		}
		if (!string.IsNullOrEmpty(effectDesc.efx3))
		{
			effectCtrl.ChangeProperty(effectDesc.efx3, effectDesc.efx3_anchor, effectDesc.efx3_attach_value);
		}
	}

	public void OnFinishEvent()
	{
		dataCtrl.RevertChangeMaterial(materialName);   

		if (!string.IsNullOrEmpty(effectDesc.efx2))
		{
			effectCtrl.RevertChangeProperty(effectDesc.efx2, effectDesc.efx2_anchor, effectDesc.efx2_attach_value);
		}
		if (!string.IsNullOrEmpty(effectDesc.efx3))
		{
			effectCtrl.RevertChangeProperty(effectDesc.efx3, effectDesc.efx3_anchor, effectDesc.efx3_attach_value);
		}
	}
}

public class BGCUEffectEventHandler_Flicker : BGCUEffectEventHandler
{
	public float flickerSpeed;

	public BGCUEffectEventHandler_Flicker(BGCUDataController data, BGCUEffectController effect, float speed) : base(data, effect)
	{
		type = BGCUBodyEffectType.FLICKER;
		OnTriggerEventDel = OnTriggerEvent;
		OnFinishEventDel = OnFinishEvent;

		flickerSpeed = speed;
	}

	public void OnTriggerEvent()
	{
		// Clears _ShineIntensity before setting the speed; finish resets only _FlickerSpeed to 0,
		// so intensity stays at 0.
		dataCtrl.SetMaterialFloat(ShaderConst._ShineIntensity, 0f);
		dataCtrl.SetMaterialFloat(ShaderConst._FlickerSpeed, flickerSpeed);
	}

	public void OnFinishEvent()
	{
		dataCtrl.SetMaterialFloat(ShaderConst._FlickerSpeed, 0f);
	}
}

public class BGCUEffectEventHandler_Shine : BGCUEffectEventHandler
{
	public bool finishing = false;
	public float intensity = 1f;
	public float step = 0.01f;
	public float chargeDuration = 1f;

	public BGCUEffectEventHandler_Shine(BGCUDataController data, BGCUEffectController effect, float _chargeDuration) : base(data, effect)
	{
		type = BGCUBodyEffectType.SHINE;
		OnTriggerEventDel = OnTriggerEvent;
		OnUpdateEventDel = OnUpdateEvent;
		OnStartFinishEventDel = OnStartFinishEvent;
		OnFinishEventDel = OnFinishEvent;

		chargeDuration = _chargeDuration;
	}

	public void OnTriggerEvent()
	{
		// The charge restarts only when intensity is at 1, which includes a new handler; a trigger
		// during a charge keeps its intensity and step.
		if (intensity >= 1f)
		{
			intensity = 0f;

			// step is the rise per second, e.g. chargeDuration 2 gives 0.5 so intensity reaches 1
			// in 2 seconds; durations under 0.1 count as 0.1, so step is at most 10.
			step = 1f / Mathf.Max(chargeDuration, 0.1f);
			dataCtrl.SetMaterialFloat(ShaderConst._ShineIntensity, 0f);
			dataCtrl.SetMaterialFloat(ShaderConst._FlickerSpeed, 0f);
		}
	}

	public void OnUpdateEvent(float delta)
	{
		if (!finishing)
		{
			intensity += step * delta;
			intensity = Mathf.Min(intensity, 1f);
            dataCtrl.SetMaterialFloat(ShaderConst._ShineIntensity, intensity);
        }
		else
		{
			intensity -= step * delta;
			intensity = Mathf.Max(intensity, 0f);
            dataCtrl.SetMaterialFloat(ShaderConst._ShineIntensity, intensity);
        }
	}

	public void OnStartFinishEvent()
	{
		finishing = true;
		// The fade runs three times as fast as the charge, e.g. a 2-second charge drains from 1 in
		// about 0.67 seconds.
		step *= 3f;
	}

	public void OnFinishEvent()
	{
		// Writes the last intensity, which is still above 0 if finish comes before the fade has
		// drained it.
		dataCtrl.SetMaterialFloat(ShaderConst._ShineIntensity, intensity);
	}
}

public class BGCUEffectEventHandler_Animation : BGCUEffectEventHandler
{
	BGCUEffectController _effect;
	CSCUnitEffectCDesc _effectDesc;

	public BGCUEffectEventHandler_Animation(BGCUDataController data, BGCUEffectController effect, CSCUnitEffectCDesc effectDesc) : base(data, effect)
	{
		type = BGCUBodyEffectType.ANIMATION;
		OnTriggerEventDel = OnTriggerEvent;

		_effectDesc = effectDesc;
	}

	public void OnTriggerEvent()
	{
		// The unit's attack effect level is the quality given to each effect, replaced by 1 when
		// is_influence_by_effect_quality is set; at the hide quality no effect is queued, yet the
		// animation trigger still fires.
		int effectQuality = dataCtrl.attackEffectLevel;
		int gameObjInstID = dataCtrl.gameObject.GetInstanceID();
		int displyOrder = dataCtrl.displayPriority;

		if (_effectDesc.is_influence_by_effect_quality > 0)
		{
			effectQuality = 1;
		}

		// seq and runingSeq are one object, so all events go into one sequence in this order:
		// efx1, the uefx_delay timer, then efx2.
		SequenceEvent seq = new SequenceEvent();
		SequenceEvent runingSeq = seq;

		if (_effectDesc.efx1 != string.Empty && effectQuality != (int)EDefaultQuality.DEFAULT_QUALITY_HIDE)
		{
			string effectPath = _effectDesc.efx1;
			bool attchAnchor = _effectDesc.efx1_follow_anchor == 1;
			string anchor = _effectDesc.efx1_anchor;

			// Effect durations below 1 second are raised to 1.
			runingSeq.AddEvent(new PlayEfxEvent(gameObjInstID, effectPath, anchor, Vector3.zero, attchAnchor, true, Math.Max(_effectDesc.efx1_duration, 1f), _effectDesc.efx1_inherit_rot == 1, false, effectQuality, -1, displyOrder));
		}

		runingSeq.AddEvent(new TimerEvent(_effectDesc.uefx_delay));

		if (_effectDesc.efx2 != string.Empty && effectQuality != (int)EDefaultQuality.DEFAULT_QUALITY_HIDE)
		{
			string effectPath = _effectDesc.efx2;
			bool attchAnchor = _effectDesc.efx2_follow_anchor == 1;
			string anchor = _effectDesc.efx2_anchor;

			runingSeq.AddEvent(new PlayEfxEvent(gameObjInstID, effectPath, anchor, Vector3.zero, attchAnchor, true, Math.Max(_effectDesc.efx2_duration, 1f), _effectDesc.efx2_inherit_rot == 1, false, effectQuality, -1, displyOrder));
        }

		if (_effectDesc.anim_name != string.Empty)
		{
			LuaUnitUtil.OnAnimatorCommonTrigger(gameObjInstID, _effectDesc.anim_name);
		}

		seq.Begin();
		seq.OnUpdate(0f);
	}
}
