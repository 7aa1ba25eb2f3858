/*
 * Replaces the materials on the first SkinnedMeshRenderer under this object with materials loaded
 * from a path, carrying over each original slot's main, normal and emission textures. InitData
 * finds the renderer and snapshots its materials once. ChangeMaterial destroys the previous
 * replacements before building new ones, so repeated calls always copy textures from that
 * snapshot. OnDisable puts the snapshot back, destroys the replacements and clears the cached
 * renderer, so the next change finds and snapshots it again.
 */
using UnityEngine;

public class UIModelChangeMaterial : MonoBehaviour
{
    //单位的Trans
    private Transform mUnitTrans;
    //单位的SkinnedMeshRenderer
    private SkinnedMeshRenderer mRender;
    //【原SkinnedMeshRenderer】作用在单位的旧材料
    private Material[] mOldMtrls;
    //【新SkinnedMeshRenderer】作用在单位的新材料
    private Material[] mNewMtrls;

    /// <summary>
    /// 更换单位材料接口
    /// </summary>
    /// <param name="newMtrlPath">新材料路径</param>
    public void ChangeMaterial(string newMtrlPath)
    {
        DetoryNewMaterials();
        // When no SkinnedMeshRenderer is found, the error is logged and the current materials are
        // left as they are.
        if (!InitData())
        {
            return;
        }

        Texture mainTex;
        Texture normalMap;
        Texture emissionMap;
        Material newMaterial;
        // One new material per original slot, index for index.
        mNewMtrls = new Material[mOldMtrls.Length]; 
        for (int i = 0; i < mOldMtrls.Length; i++)
        {
            mainTex = mOldMtrls[i].GetTexture(ShaderConst._MainTex);
            normalMap = mOldMtrls[i].GetTexture(ShaderConst._BumpMap);
            emissionMap = mOldMtrls[i].GetTexture(ShaderConst._EmissionMap);
            newMaterial = (Material)BGObjectPoolManager.Instance.InstantiateObject(newMtrlPath);
            newMaterial.SetTexture(ShaderConst._MainTex, mainTex);
            newMaterial.SetTexture(ShaderConst._BumpMap, normalMap);
            newMaterial.SetTexture(ShaderConst._EmissionMap, emissionMap);
            mNewMtrls[i] = newMaterial;
        }
        mRender.materials = mNewMtrls;
    }

    //需要变换材料的单位初始化数据
    private bool InitData()
    {
        if (mUnitTrans == null)
        {
            mUnitTrans = this.transform;
        }
        if (mRender == null)
        {
            mRender = mUnitTrans.GetComponentInChildren<SkinnedMeshRenderer>();
            if (mRender == null)
            {
                GSELogBase.LogErr("UIModelChangeMaterial InitData false, mUnitTrans:  " + mUnitTrans.gameObject.name + " not have SkinnedMeshRenderer component");
                return false;
            }
            mOldMtrls = mRender.materials;
        }
        return true;
    }

    //释放单位资源
    private void ReleaseData()
    {
        if (mRender != null)
        {
            // The originals are restored before the replacements are destroyed, so the renderer is
            // not left pointing at destroyed materials.
            mRender.materials = mOldMtrls;
        }
        DetoryNewMaterials();

        mRender = null;
        mUnitTrans = null;
    }

    //销毁材料
    private void DetoryNewMaterials()
    {
        if (mNewMtrls != null)
        {
            for (int i = 0; i < mNewMtrls.Length; i++)
            {
                BGObjectPoolManager.Instance.Destroy(mNewMtrls[i], -1);
            }
            mNewMtrls = null;
        }
    }

    private void Start()
    {
    }

    private void Update()
    {
    }

    private void OnDisable()
    {
        ReleaseData();
    }
}
