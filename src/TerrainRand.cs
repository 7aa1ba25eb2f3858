/*
 * Stores a spawn count, a prefab and a maximum random rotation for each axis; it also runs in edit
 * mode.
 */
using UnityEngine;

[ExecuteInEditMode]
public class TerrainRand : MonoBehaviour
{
    public int count = 1000;
    //生成预制
    public GameObject prefab;
    //随机旋转X轴最大值
    public float randomRotationX;
    //随机旋转Y轴最大值
    public float randomRotationY;
    //随机旋转Z轴最大值
    public float randomRotationZ;
}
