/*
 * Walks a transform tree depth first from the given node. On each node whose name contains
 * anchorName, it sets the scale to one and the rotation to identity, in world or local space as
 * isGlobal chooses.
 */
using UnityEngine;

[System.Serializable]
public class ResetAnchorPoint : MonoBehaviour {

    public string anchorName;//把要重置的锚点名称填写进去  
    public Transform target;//拖进去可以不用抓实时数据 

    public bool isGlobal = true;

    /// <summary>  
    /// 从给定节点开始遍历，把名称匹配的节点的旋转和缩放重置  
    /// </summary>  
    /// <param name="node"></param>  
    public void ResetAnchor(Transform node) {

        // An empty anchorName matches every node.
        if (node.name.Contains(anchorName))
        {
            if (isGlobal)
            {
                node.transform.rotation = Quaternion.identity;
            }
            else
            {
                node.transform.localRotation = Quaternion.identity;
            }
            node.transform.localScale = Vector3.one;
        }
        foreach (Transform child in node)
        {
            ResetAnchor(child);
        }
    }  
}
