/*
 * Gives a GameObject its own copies of the materials on its own and child renderers, so colour,
 * alpha, texture, shader floats or the whole material can be changed without touching the
 * originals. OnEnable collects the renderers and puts a copy into each non-null material slot. For
 * each slot it records the original, the copy, the renderer and the slot index. OnDisable destroys
 * the copies, puts the originals back and drops queued events. The Change and Set methods act only
 * on the recorded copies, and Update advances queued lerp events every frame.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using BlendMode = StandardShaderController.BlendMode;

public class MaterialController : MonoBehaviour, IMaterialPropertyController
{
	/// <summary>
	/// One material slot: the copy in use, the material it was copied from, the renderer that owns
	/// it and the slot's position in that renderer's materials array, used to write copies back.
	/// </summary>
	private class MaterialInfo
	{
		public Material mat;

		public Material oriMat;

		public Renderer renderer;

		public int matIdx;
	}

	/// <summary>
	/// When set, OnEnable walks the whole hierarchy below this object, itself included; otherwise
	/// only direct children are scanned.
	/// </summary>
	public bool deepTraversal;

	/// <summary>
	/// Adds this object's own renderer even when deepTraversal is off.
	/// </summary>
	public bool includeSelf;

	private List<Renderer> renderers = new List<Renderer>();

	private List<MaterialInfo> matInfos = new List<MaterialInfo>();

	private List<BaseMaterialPropertyEvent> events = new List<BaseMaterialPropertyEvent>();

	private void OnEnable()
	{
		CacheMaterials(deepTraversal);
	}

	private void OnDisable()
	{
		DestroyCacheMaterials();
		// Pending events are dropped here without their Finish being called.
		events.Clear();
	}

	private void Update()
	{
		// Walks backwards so RemoveAt of a finished event does not shift events not yet visited
		// this frame.
		for (int i = events.Count - 1; i >= 0; i--)
		{
			events[i].Update(Time.deltaTime);
			if (events[i].IsDone())
			{
				events[i].Finish();
				events.RemoveAt(i);
			}
		}
	}

	/// <summary>
	/// Appends to renderers and matInfos rather than rebuilding them; only DestroyCacheMaterials
	/// empties them, so calls made before caching or after clearing affect nothing.
	/// </summary>
	public void CacheMaterials(bool deep)
	{
		if (includeSelf)
		{
			Renderer selfRenderer = transform.GetComponent<Renderer>();
			if (selfRenderer != null)
			{
				renderers.Add(selfRenderer);
			}
		}
		if (deep)
		{
			// Depth-first walk with an explicit stack that starts at this object, so the Contains
			// check keeps the self renderer from being added twice when includeSelf is also set.
			Stack<Transform> stack = new Stack<Transform>();
			stack.Push(base.transform);
			while (stack.Count > 0)
			{
				Transform node = stack.Pop();
				Renderer childRenderer = node.GetComponent<Renderer>();
				if (childRenderer != null && !renderers.Contains(childRenderer))
				{
					renderers.Add(childRenderer);
				}
				for (int i = 0; i < node.childCount; i++)
				{
					stack.Push(node.GetChild(i));
				}
			}
		}
		else
		{
			for (int j = 0; j < base.transform.childCount; j++)
			{
				Renderer childRenderer = base.transform.GetChild(j).GetComponent<Renderer>();
				if (childRenderer != null)
				{
					renderers.Add(childRenderer);
				}
			}
		}
		for (int k = 0; k < renderers.Count; k++)
		{
			Material[] materials = renderers[k].materials;
			// The copied array keeps null slots as they were, so only non-null slots are replaced;
			// the whole array is assigned back at the end because the renderer only takes a
			// changed array when it is set as a whole.
			Material[] instancedMaterials = new Material[materials.Length];
			materials.CopyTo(instancedMaterials, 0);
			for (int l = 0; l < materials.Length; l++)
			{
				if (materials[l] == null)
				{
					continue;
				}
				MaterialInfo materialInfo = new MaterialInfo();
				materialInfo.oriMat = materials[l];
				materialInfo.mat = UnityEngine.Object.Instantiate(materialInfo.oriMat);
				materialInfo.matIdx = l;
				materialInfo.renderer = renderers[k];
				instancedMaterials[l] = materialInfo.mat;
				matInfos.Add(materialInfo);
			}
			renderers[k].materials = instancedMaterials;
		}
	}

	public void DestroyCacheMaterials()
	{
		// Runs backwards so RemoveAt is safe; an entry that throws is logged and left in place,
		// and the Clear at the end removes it anyway.
		for (int i = matInfos.Count - 1; i >= 0; i--)
		{
			try
			{
				UnityEngine.Object.Destroy(matInfos[i].mat);
				Material[] materials = matInfos[i].renderer.materials;
				// Skips the restore if the renderer now has fewer slots than when it was cached.
				if (matInfos[i].matIdx >= 0 && matInfos[i].matIdx < materials.Length)
				{
					materials[matInfos[i].matIdx] = matInfos[i].oriMat;
					matInfos[i].renderer.materials = materials;
				}
				matInfos[i].renderer = null;
				matInfos[i].mat = null;
				matInfos[i].oriMat = null;
				matInfos.RemoveAt(i);
			}
			catch (Exception ex)
			{
				GSELogBase.LogErr(ex.ToString());
			}
		}
		matInfos.Clear();
		renderers.Clear();
	}

	public void ChangeColor(Color color)
	{
		for (int i = 0; i < matInfos.Count; i++)
		{
			matInfos[i].mat.SetColor("_Color", color);
		}
	}

	public void ChangeStandardColor(float alpha)
	{
		for (int i = 0; i < matInfos.Count; i++)
		{
			StandardShaderController.SetAlpha(matInfos[i].mat, alpha);
		}
	}

	public void ChangeMainAlpha(float alpha)
	{
		ChangeStandardColor(alpha);
	}

	/// <summary>
	/// Unlike ChangeColor, keeps each copy's own RGB and replaces only the alpha of _Color.
	/// </summary>
	public void ChangeAlpha(float alpha)
	{
		for (int i = 0; i < matInfos.Count; i++)
		{
			Color color = matInfos[i].mat.GetColor("_Color");
			color.a = alpha;
			matInfos[i].mat.SetColor("_Color", color);
		}
	}

	public void ChangeMainTexture(Texture2D tex)
	{
		for (int i = 0; i < matInfos.Count; i++)
		{
			matInfos[i].mat.SetTexture("_MainTex", tex);
		}
	}

	public void Reset()
	{
		// Replaces every copy with a fresh one made from its original, undoing all property and
		// material changes while keeping the slots filled with copies; matIdx is not range-checked
		// here.
		for (int i = matInfos.Count - 1; i >= 0; i--)
		{
			UnityEngine.Object.Destroy(matInfos[i].mat);
			matInfos[i].mat = UnityEngine.Object.Instantiate(matInfos[i].oriMat);
			Material[] materials = matInfos[i].renderer.materials;
			materials[matInfos[i].matIdx] = matInfos[i].mat;
			matInfos[i].renderer.materials = materials;
		}
	}

	private string GetValidMaterialName(string matName)
	{
		// Example: "A" becomes "A.mat", while "A.mat" is returned unchanged; the comparison is
		// case-sensitive.
		if (!matName.EndsWith(".mat"))
		{
			matName += ".mat";
		}
		return matName;
	}

	public void ChangeMaterial(string matName)
	{
		matName = GetValidMaterialName(matName);
		// Loads the template through the object pool; if that yields no Material, the error is
		// logged and every copy stays as it is.
		Material material = BGObjectPoolManager.Instance.InstantiateObject(matName, false, null, BGPoolEntry.ResType.RT_Unknown) as Material;
		if (material == null)
		{
			GSELogBase.LogErr("MaterialController:ChangeMaterial Fail. Can't find material:" + matName);
			return;
		}
		for (int i = 0; i < matInfos.Count; i++)
		{
			UnityEngine.Object.Destroy(matInfos[i].mat);
			// Each slot gets its own copy of the template, so later edits to one slot do not
			// spread to others.
			matInfos[i].mat = UnityEngine.Object.Instantiate(material);
			Material[] materials = matInfos[i].renderer.materials;
			materials[matInfos[i].matIdx] = matInfos[i].mat;
			matInfos[i].renderer.materials = materials;
			// Reads the slot back from the renderer, so mat refers to the object the renderer
			// reports; the SetMaterialPropertyFloat check compares against this.
			matInfos[i].mat = matInfos[i].renderer.materials[matInfos[i].matIdx];
		}
	}

	public void ChangeStandardMaterial(string matName)
	{
		matName = GetValidMaterialName(matName);
		Material material = BGObjectPoolManager.Instance.InstantiateObject(matName, false, null, BGPoolEntry.ResType.RT_Unknown) as Material;
		if (material == null)
		{
			GSELogBase.LogErr("MaterialController:ChangeMaterial Fail. Can't find material:" + matName);
			return;
		}
		for (int i = 0; i < matInfos.Count; i++)
		{
			UnityEngine.Object.Destroy(matInfos[i].mat);
			matInfos[i].mat = UnityEngine.Object.Instantiate(material);
			// Main, normal and emission textures come from the original material, not the current
			// copy, so each slot keeps its own textures under the new shader; a null texture
			// leaves the template's value.
			Texture mainTex = matInfos[i].oriMat.GetTexture(ShaderConst._MainTex);
			Texture bumpMap = matInfos[i].oriMat.GetTexture(ShaderConst._BumpMap);
			Texture emissionMap = matInfos[i].oriMat.GetTexture(ShaderConst._EmissionMap);
			if (mainTex != null)
			{
				matInfos[i].mat.SetTexture(ShaderConst._MainTex, mainTex);
			}
			if (bumpMap != null)
			{
				matInfos[i].mat.SetTexture(ShaderConst._BumpMap, bumpMap);
			}
			if (emissionMap != null)
			{
				matInfos[i].mat.SetTexture(ShaderConst._EmissionMap, emissionMap);
			}
			Material[] materials = matInfos[i].renderer.materials;
			materials[matInfos[i].matIdx] = matInfos[i].mat;
			matInfos[i].renderer.materials = materials;
			matInfos[i].mat = matInfos[i].renderer.materials[matInfos[i].matIdx];
		}
	}

	public void EnableTransparent()
	{
		for (int i = 0; i < matInfos.Count; i++)
		{
			// Switches each copy to the Transparent blend mode through StandardShaderController,
			// passing the given shader name; DisableTransparent does the same with Opaque.
			StandardShaderController.SetupMaterialWithBlendMode(matInfos[i].mat, BlendMode.Transparent, "U1/Obj/Standard");
		}
	}

	public void DisableTransparent()
	{
		for (int i = 0; i < matInfos.Count; i++)
		{
			StandardShaderController.SetupMaterialWithBlendMode(matInfos[i].mat, BlendMode.Opaque, "U1/Obj/Standard");
		}
	}

	/// <summary>
	/// Takes a property ID, such as one from Shader.PropertyToID; the string overload below works
	/// the same way.
	/// </summary>
	public void SetMaterialPropertyFloat(int property, float value)
	{
		for (int i = 0; i < matInfos.Count; i++)
		{
			matInfos[i].mat.SetFloat(property, value);
			Material[] materials = matInfos[i].renderer.materials;
			// If the renderer's slot no longer holds this copy, the copy is put back and read
			// again, so the value just set is the one the renderer uses.
			if (materials[matInfos[i].matIdx].GetInstanceID() != matInfos[i].mat.GetInstanceID())
			{
				materials[matInfos[i].matIdx] = matInfos[i].mat;
				matInfos[i].renderer.materials = materials;
				matInfos[i].mat = matInfos[i].renderer.materials[matInfos[i].matIdx];
			}
		}
	}

	public void SetMaterialPropertyFloat(string property, float value)
	{
		for (int i = 0; i < matInfos.Count; i++)
		{
			matInfos[i].mat.SetFloat(property, value);
			Material[] materials = matInfos[i].renderer.materials;
			if (materials[matInfos[i].matIdx].GetInstanceID() != matInfos[i].mat.GetInstanceID())
			{
				materials[matInfos[i].matIdx] = matInfos[i].mat;
				matInfos[i].renderer.materials = materials;
				matInfos[i].mat = matInfos[i].renderer.materials[matInfos[i].matIdx];
			}
		}
	}

	public void TriggerPropertyLerpEvent(string property, float startValue, float endValue, float duration, int type)
	{
		// The event is only queued; Update drives it each frame until IsDone, then calls Finish.
		BaseMaterialPropertyEvent item = new LerpMaterialPerpertyEvent(this, property, startValue, endValue, duration, type);
		events.Add(item);
	}

	public void TriggerAlphaLerpEvent(float startValue, float endValue, float duration, int type)
	{
		EnableTransparent();
		LerpMaterialAlphaEvent item = new LerpMaterialAlphaEvent(this, startValue, endValue, duration, type);
		events.Add(item);
	}

	/// <summary>
	/// Returns the lowest _Color alpha among the original materials, capped at 1, or 1 when nothing
	/// is cached. Example: originals with alpha 0.8 and 0.5 give 0.5.
	/// </summary>
	private float GetOriginMatAlpha()
	{
		float result = 1f;
		for (int i = 0; i < matInfos.Count; i++)
		{
			Color color = matInfos[i].oriMat.GetColor("_Color");
			if (result > color.a)
			{
				result = color.a;
			}
		}
		return result;
	}

	public void TriggerAlphaLerpWithOriginNoeepTraversal(bool isFadeOut, float duration, int type)
	{
		EnableTransparent();
		float startValue = 0f;
		float endValue = 1f;
		// Fading out runs from the lowest original alpha down to 0, and fading in runs from 0 up
		// to it; the defaults set above are replaced in both branches.
		if (isFadeOut)
		{
			startValue = GetOriginMatAlpha();
			endValue = 0f;
		}
		else
		{
			startValue = 0f;
			endValue = GetOriginMatAlpha();
		}
		LerpMaterialAlphaEvent item = new LerpMaterialAlphaEvent(this, startValue, endValue, duration, type);
		events.Add(item);
	}
}
