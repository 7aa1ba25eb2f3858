/*
 * Each frame, redraws the attached LineRenderer as a two-point line. It runs from this object's
 * origin along its local z axis for lineTotalLength, in world or local coordinates to match
 * useWorldSpace.
 */
using UnityEngine;

// 简单直线特效：沿本地 z 轴拉出 lineTotalLength 长(本地单位)的线，长度由 BreathEffectController 设置
[RequireComponent(typeof(LineRenderer))]
public class SimpleLineEffectController : MonoBehaviour
{
    public float lineTotalLength = 10f;

    private void Update()
    {
        LineRenderer line = gameObject.GetComponent<LineRenderer>();
        Vector3 end = new Vector3(0, 0, lineTotalLength);
        line.positionCount = 2;
        line.SetPosition(0, line.useWorldSpace ? transform.position : Vector3.zero);
        line.SetPosition(1, line.useWorldSpace ? transform.TransformPoint(end) : end);
    }
}
