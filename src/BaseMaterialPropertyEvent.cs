/*
 * Base for timed material property changes; BGCUMaterialController calls Update each frame, then
 * Finish once IsDone returns true, and removes the event.
 */
using UnityEngine;

public abstract class BaseMaterialPropertyEvent
{
    public IMaterialPropertyController matCtrl;
    public int property;

    // 不允许通过无参构造函数调用
    protected BaseMaterialPropertyEvent()
    {

    }

    //实现事件更新
    public abstract void Update(float deltaTime);

    public abstract bool IsDone();

    public abstract void Finish();
}
