/*
 * Base class for one running skill instance: Init stores the caster and target IDs, resets the
 * flags, then calls the OnInit and OnBegin hooks in that order. OnUpdate advances skillEvent each
 * frame and calls OnEnd once it finishes, unless isLightning holds the instance open.
 */
using UnityEngine;
using WELRODEX;

public class SkillInstBase
{
    protected SimpSkillStartParam param;
    public int skillInstID;
    public int casterObjID;
    public int targetObjID;
    public int casterNetID;
    public int targetNetID;

    //子类应该还会有更多信息，比如进度
    protected AsyncEventBase skillEvent;

    bool isEnd;

    protected GameObject lightningInst;
    protected LineEffectController lineEffCtrl;
    public bool isLightning;

    public virtual void Init(int skillInstID, SimpSkillStartParam param, int casterObjID, int targetObjID,int casterNetID,int targetNetID)
    {
        this.skillInstID = skillInstID;
        this.param = param;
        this.casterObjID = casterObjID;
        this.targetObjID = targetObjID;

        this.casterNetID = casterNetID;
        this.targetNetID = targetNetID;

        isLightning = false;
        isEnd = false;
        OnInit();
        OnBegin();
    }

    public virtual void OnInit()
    {

    }

    public virtual void OnBegin()
    {

    }

    /// <summary>
    /// Marks the instance ended so later OnUpdate calls do nothing, then destroys the event and
    /// stops the caster's skill sound.
    /// </summary>
    public virtual void OnEnd()
    {
        isEnd = true;
        skillEvent.Destroy();
        SkillTemplateUtil.StopSkillSound(param.casterObj, param.skillCDesc);
    }

    public bool IsEnd()
    {
        return isEnd;
    }

    public virtual void OnUpdate(float deltaTime)
    {
        if (isEnd) return;

        if (skillEvent != null)
        {
            skillEvent.OnUpdate(deltaTime);

            if (skillEvent.IsFinished() && !isLightning)
            {
                OnEnd();
            }
        }
    }
    /// <summary>
    /// Interruption runs the same teardown as normal completion.
    /// </summary>
    public virtual void OnBreak()
    {
        OnEnd();
    }
    /// <summary>
    /// Caches the object's LineEffectController; a null object leaves any previously cached
    /// controller in place.
    /// </summary>
    public void SetLinghtningInst(GameObject obj)
    {
        lightningInst = obj;
        if (lightningInst != null)
        {
            lineEffCtrl = lightningInst.GetComponent<LineEffectController>();
        }
    }

}
