/*
 * Serializable records for character effects: one pairs an anchor name with a particle object, the
 * other maps an event id to one effect to enable and one to disable.
 */
using System;
using UnityEngine;

[Serializable]
public class BGSubParticleInfo
{
    public string anchorPoint;
    public GameObject particle;
    [NonSerialized]
    public Transform anchorPointTransform;
}

/// <summary>
/// 用于角色特效事件，启用一个特效事件的同时，关闭或打开其他特效事件
/// </summary>
[Serializable]
public class BGEventParticleInfo
{
    public BGParticleEventID id;
    public GameObject enableParticle;//需要启用的特效
    public GameObject disableParticle;//需要关闭的特效
}
