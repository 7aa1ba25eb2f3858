/*
 * Drives a _Transparent float on this object's renderer through a MaterialPropertyBlock, so no
 * material is changed or copied.
 */
using UnityEngine;

public class ObjectTransparentCtrl : GSEMonoBehaviour
{
	private Renderer meshRenderer;

	private Material mat;

	private MaterialPropertyBlock propertyBlock;

	/// <summary>
	/// Prefers a SkinnedMeshRenderer on this object, then one on a child, then a MeshRenderer in
	/// the same order; the result is cached, and a null result is searched for again on the next
	/// access.
	/// </summary>
	public Renderer MeshRenderer
	{
		get
		{
			if (meshRenderer == null && base.gameObject != null)
			{
				meshRenderer = base.gameObject.GetComponent<SkinnedMeshRenderer>();
				if (meshRenderer == null)
				{
					meshRenderer = base.gameObject.GetComponentInChildren<SkinnedMeshRenderer>();
				}
			}
			if (meshRenderer == null && base.gameObject != null)
			{
				meshRenderer = base.gameObject.GetComponent<MeshRenderer>();
				if (meshRenderer == null)
				{
					meshRenderer = base.gameObject.GetComponentInChildren<MeshRenderer>();
				}
			}
			return meshRenderer;
		}
	}

	public Material Mat
	{
		get
		{
			if (mat == null && MeshRenderer != null)
			{
				mat = MeshRenderer.material;
			}
			return mat;
		}
	}

	private void OnEnable()
	{
		propertyBlock = new MaterialPropertyBlock();
	}

	private void SetPropertyFloat(int key, float value)
	{
		if (!(MeshRenderer == null))
		{
			if (propertyBlock == null)
			{
				propertyBlock = new MaterialPropertyBlock();
			}
			// Reads the current block first, so values set earlier on this renderer are kept.
			MeshRenderer.GetPropertyBlock(propertyBlock);
			propertyBlock.SetFloat(key, value);
			MeshRenderer.SetPropertyBlock(propertyBlock);
		}
	}

	private void SetMaterialPropertyFloat(string property, float value)
	{
		SetPropertyFloat(Shader.PropertyToID(property), value);
	}

	/// <summary>
	/// Clamps to 0..1, so 1.4 is written as 1 and -0.2 as 0.
	/// </summary>
	public void SetTransparent(float value)
	{
		if (value < 0f)
		{
			value = 0f;
		}
		if (value > 1f)
		{
			value = 1f;
		}
		SetMaterialPropertyFloat("_Transparent", value);
	}

	private void Update()
	{
	}
}
