using System;
using System.Collections.Generic;
using UnityEngine;
using BlendMode = StandardShaderController.BlendMode;

public class MaterialController : MonoBehaviour, IMaterialPropertyController
{
	private class MaterialInfo
	{
		public Material mat;

		public Material oriMat;

		public Renderer renderer;

		public int matIdx;
	}

	public bool deepTraversal;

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
		events.Clear();
	}

	private void Update()
	{
		for (int num = events.Count - 1; num >= 0; num--)
		{
			events[num].Update(Time.deltaTime);
			if (events[num].IsDone())
			{
				events[num].Finish();
				events.RemoveAt(num);
			}
		}
	}

	public void CacheMaterials(bool deep)
	{
		if (includeSelf)
		{
			Renderer component = transform.GetComponent<Renderer>();
			if (component != null)
			{
				renderers.Add(component);
			}
		}
		if (deep)
		{
			Stack<Transform> stack = new Stack<Transform>();
			stack.Push(base.transform);
			while (stack.Count > 0)
			{
				Transform transform = stack.Pop();
				Renderer component2 = transform.GetComponent<Renderer>();
				if (component2 != null && !renderers.Contains(component2))
				{
					renderers.Add(component2);
				}
				for (int i = 0; i < transform.childCount; i++)
				{
					stack.Push(transform.GetChild(i));
				}
			}
		}
		else
		{
			for (int j = 0; j < base.transform.childCount; j++)
			{
				Renderer component3 = base.transform.GetChild(j).GetComponent<Renderer>();
				if (component3 != null)
				{
					renderers.Add(component3);
				}
			}
		}
		for (int k = 0; k < renderers.Count; k++)
		{
			Material[] materials = renderers[k].materials;
			Material[] array = new Material[materials.Length];
			materials.CopyTo(array, 0);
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
				array[l] = materialInfo.mat;
				matInfos.Add(materialInfo);
			}
			renderers[k].materials = array;
		}
	}

	public void DestroyCacheMaterials()
	{
		for (int num = matInfos.Count - 1; num >= 0; num--)
		{
			try
			{
				UnityEngine.Object.Destroy(matInfos[num].mat);
				Material[] materials = matInfos[num].renderer.materials;
				if (matInfos[num].matIdx >= 0 && matInfos[num].matIdx < materials.Length)
				{
					materials[matInfos[num].matIdx] = matInfos[num].oriMat;
					matInfos[num].renderer.materials = materials;
				}
				matInfos[num].renderer = null;
				matInfos[num].mat = null;
				matInfos[num].oriMat = null;
				matInfos.RemoveAt(num);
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
		for (int num = matInfos.Count - 1; num >= 0; num--)
		{
			UnityEngine.Object.Destroy(matInfos[num].mat);
			matInfos[num].mat = UnityEngine.Object.Instantiate(matInfos[num].oriMat);
			Material[] materials = matInfos[num].renderer.materials;
			materials[matInfos[num].matIdx] = matInfos[num].mat;
			matInfos[num].renderer.materials = materials;
		}
	}

	private string GetValidMaterialName(string matName)
	{
		if (!matName.EndsWith(".mat"))
		{
			matName += ".mat";
		}
		return matName;
	}

	public void ChangeMaterial(string matName)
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
			Material[] materials = matInfos[i].renderer.materials;
			materials[matInfos[i].matIdx] = matInfos[i].mat;
			matInfos[i].renderer.materials = materials;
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
			Texture texture = matInfos[i].oriMat.GetTexture(ShaderConst._MainTex);
			Texture texture2 = matInfos[i].oriMat.GetTexture(ShaderConst._BumpMap);
			Texture texture3 = matInfos[i].oriMat.GetTexture(ShaderConst._EmissionMap);
			if (texture != null)
			{
				matInfos[i].mat.SetTexture(ShaderConst._MainTex, texture);
			}
			if (texture2 != null)
			{
				matInfos[i].mat.SetTexture(ShaderConst._BumpMap, texture2);
			}
			if (texture3 != null)
			{
				matInfos[i].mat.SetTexture(ShaderConst._EmissionMap, texture3);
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

	public void SetMaterialPropertyFloat(int property, float value)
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
		BaseMaterialPropertyEvent item = new LerpMaterialPerpertyEvent(this, property, startValue, endValue, duration, type);
		events.Add(item);
	}

	public void TriggerAlphaLerpEvent(float startValue, float endValue, float duration, int type)
	{
		EnableTransparent();
		LerpMaterialAlphaEvent item = new LerpMaterialAlphaEvent(this, startValue, endValue, duration, type);
		events.Add(item);
	}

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
		float num = 0f;
		float endValue = 1f;
		if (isFadeOut)
		{
			num = GetOriginMatAlpha();
			endValue = 0f;
		}
		else
		{
			num = 0f;
			endValue = GetOriginMatAlpha();
		}
		LerpMaterialAlphaEvent item = new LerpMaterialAlphaEvent(this, num, endValue, duration, type);
		events.Add(item);
	}
}
