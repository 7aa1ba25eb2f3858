/*
 * Base for a unit's presentation parts. The constructor copies the cache's gameObject and
 * transform, and the Enable setter stores the flag and calls OnEnable or OnDisable. OnUpdateInvoke
 * runs OnUpdate only while enabled, so subclasses override the virtual hooks and leave the gating
 * to this class.
 */
using UnityEngine;

/// <summary>
/// 单位表现模块基类：由BGCUCompCache创建并驱动（OnAwake/OnStart/OnEnable/OnUpdateInvoke...）
/// </summary>
public class BGCUCompElement
{
    public BGCUCompCache compCache;
    // 构造时缓存，compCache被置空后仍可使用
    public GameObject gameObject;
    public Transform transform;

    private bool mEnable = true;

    public BGCUCompElement(BGCUCompCache compCache)
    {
        this.compCache = compCache;
        if (compCache != null)
        {
            gameObject = compCache.gameObject;
            transform = compCache.transform;
        }
    }

    public bool Enable
    {
        get { return mEnable; }
        set
        {
            // The hook runs on every assignment, even when the value does not change.
            mEnable = value;
            if (value)
                OnEnable();
            else
                OnDisable();
        }
    }

    public virtual void OnAwake()
    {
    }

    public virtual void OnStart()
    {
    }

    public virtual void OnEnable()
    {
    }

    public virtual void OnDisable()
    {
    }

    public virtual void OnDestroy()
    {
    }

    public virtual void OnUpdate()
    {
    }

    public void OnUpdateInvoke()
    {
        if (!mEnable)
            return;
        OnUpdate();
    }
}
