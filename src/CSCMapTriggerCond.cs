/*
 * Serializable record holding a condition of type WELRODEX.MAP_TRIGGER_COND plus four integer and
 * four float parameters.
 */
using System;
using UnityEngine;
using FxAmazingBinary;

[Serializable]
public class CSCMapTriggerCond
{
    public WELRODEX.MAP_TRIGGER_COND cond;
    public int int1;
    public int int2;
    public int int3;
    public int int4;
    public float float1;
    public float float2;
    public float float3;
    public float float4;
}
