/*
 * Creates, tracks and ticks simplified skill instances, keyed by skill instance ID. StartSimpSkill
 * resolves the caster and target objects, the skill description and both data controllers, maps
 * the skill class to a SimpSkillType, then builds a SimpSkillStartParam and registers a new
 * instance. OnUpdate ticks every instance each frame and drops the ones that have ended, while
 * OnBreak forwards a break to a matching instance. A dictionary and a list hold the same instances
 * and are kept in step.
 */
using System.Collections.Generic;
using U1;
using UnityEngine;
using WELRODEX;

/// <summary>
/// 简易技能管理器
/// </summary>
public class BGSimpSkillMgr
{
    /// <summary>
    /// Fills the shared class-to-type table; because the table is static, every construction
    /// rewrites the same eight entries.
    /// </summary>
    public BGSimpSkillMgr()
    {
        s_simpSkillTypeMap[CSScene.CSST_MELEEATK] = (int)SimpSkillType.SimpSkillTypeMeleeAttack;
        s_simpSkillTypeMap[CSScene.CSST_SHOOTATK] = (int)SimpSkillType.SimpSkillTypeShootAttack;
        s_simpSkillTypeMap[CSScene.CSST_LIGHTNING] = (int)SimpSkillType.SimpSkillTypeLightning;
        s_simpSkillTypeMap[CSScene.CSST_GATHER] = (int)SimpSkillType.SimpSkillTypeGather;
        s_simpSkillTypeMap[CSScene.CSST_CURVE] = (int)SimpSkillType.SimpSkillTypeCurveShoot;
        s_simpSkillTypeMap[CSScene.CSST_REALSHOOTATK] = (int)SimpSkillType.SimpSkillTypeRealShootAttack;
        s_simpSkillTypeMap[CSScene.CSST_MULTSHOOTATK] = (int)SimpSkillType.SimpSkillTypeMultShootAttack;
        s_simpSkillTypeMap[CSScene.CSST_GUIDESHOOTATK] = (int)SimpSkillType.SimpSkillTypeGuideShootAttack;
    }

    /// <summary>
    /// Returns the instance held in U1G.s_simpSkillMgr, which need not be this one.
    /// </summary>
    public BGSimpSkillMgr GetInstance()
    {
        return U1G.s_simpSkillMgr;
    }

    /// <summary>
    /// Maps a SimpSkillType value to a new instance; any other value gives null.
    /// </summary>
    private SkillInstBase CreateSkillInst(int type)
    {
        switch(type)
        {
            case (int)SimpSkillType.SimpSkillTypeMeleeAttack:
                return new STMeleeAttack();
            case (int)SimpSkillType.SimpSkillTypeShootAttack:
                return new STShootAttack();
            case (int)SimpSkillType.SimpSkillTypeRealShootAttack:
                return new STRealShootAttack();
            case (int)SimpSkillType.SimpSkillTypeLightning:
                return new STLightningAttack();
            case (int)SimpSkillType.SimpSkillTypeMultShootAttack:
                return new STMultShootAttack();
            case (int)SimpSkillType.SimpSkillTypeCurveShoot:
                return new STCurveShootAttack();
            case (int)SimpSkillType.SimpSkillTypeGuideShootAttack:
                return new STGuideShootAttack();
            case (int)SimpSkillType.SimpSkillTypeGather:
                return new STGather();
        }
        return null;
    }

    public void StartSimpSkill(int casterObjID , int targetObjID , int skillID , int skillInstID , int skillSkinID , CSPoint2D targetPosSvr)
    {
        var casterObj = BGObjectInstanceIDManager.GetInstance().GetObjectByInstanceID(casterObjID);
        var targetObj = BGObjectInstanceIDManager.GetInstance().GetObjectByInstanceID(targetObjID);
        // A missing caster or target ends the call silently, and so does a missing description,
        // component cache or data controller below.
        if(casterObj == null || targetObj == null)
        {
            return;
        }
        // A description found for skillSkinID replaces the base one, but startParam.skillID keeps
        // the base ID, which STShootAttack uses to look up stages.
        var skillCDesc = CSCGameDB.GetInstance().GetSkillCDesc(skillID);
        var skinedSkillCDesc = CSCGameDB.GetInstance().GetSkillCDesc(skillSkinID);
        if(skinedSkillCDesc != null)
        {
            skillCDesc = skinedSkillCDesc;
        }
        if (skillCDesc == null)
        {
            return;

        }

        BGCUCompCache casterComCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(casterObjID);
        BGCUCompCache targetComCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(targetObjID);
        if(casterComCache == null || targetComCache == null)
        {
            return;
        }
        var casterDataCtrl = casterComCache.CDataController;
        var targetDataCtrl = targetComCache.CDataController;
        if(casterDataCtrl == null || targetDataCtrl == null)
        {
            return;
        }
        int type;
        // An unmapped skill class becomes -1 and is rejected, as is any value outside 0 to 7;
        // CSST_SHOOTATK, for example, maps to SimpSkillTypeShootAttack and goes on.
        if (!s_simpSkillTypeMap.TryGetValue(skillCDesc.skillClass , out type)) type = -1;
        
        if(type < 0 || type >= 8)
        {
            return;
        }

        SimpSkillStartParam startParam = new SimpSkillStartParam();
        startParam.simpSkillMgr = this;
        startParam.casterObj = casterObj;
        startParam.skillCDesc = skillCDesc;

        startParam.casterNetID = casterDataCtrl.netID;
        startParam.targetNetID = targetDataCtrl.netID;
        startParam.targetObj = targetObj;
        startParam.skillID = skillID;
        startParam.casterObjID = casterObj.GetInstanceID();
        startParam.targetObjID = targetObj.GetInstanceID();
        startParam.targetPosSvr = targetPosSvr;

        if (startParam.casterObj == null || startParam.targetObj == null || startParam.skillCDesc == null)
        {
            return;
        }

        SkillInstBase inst = CreateSkillInst(type);
        if (inst != null)
        {
            startParam.skillInst = inst;
            // Init gets the start parameters and both object and net IDs before the instance is
            // registered.
            inst.Init(skillInstID, startParam , casterObjID, targetObjID,  casterDataCtrl.netID , targetDataCtrl.netID);
            // A repeated skillInstID replaces the old instance in both collections; the old one is
            // dropped here without OnEnd or OnBreak being called.
            if (!skillInsts.ContainsKey(skillInstID))
            {
                skillInstList.Add(inst);
                skillInsts.Add(skillInstID, inst);
            }
            else
            {
                skillInstList.Remove(skillInsts[skillInstID]);
                skillInstList.Add(inst);
                skillInsts[skillInstID] = inst;
            }
        }
    }

    /// <summary>
    /// Drops all instances without ending them; OnGameRestart goes through here.
    /// </summary>
    public void Realease()
    {
        skillInsts.Clear();
        skillInstList.Clear();
    }

    public void OnUpdate()
    {
        // Walks backwards so that removing the current element does not skip the next one.
        for (int i = skillInstList.Count - 1; i >= 0; --i)
        {
            SkillInstBase inst = skillInstList[i];
            // Each instance is ticked with Unity's frame delta before its end check, so an
            // instance that ends during this tick is removed in the same pass.
            inst.OnUpdate(Time.deltaTime);
            if (inst.IsEnd())
            {
                skillInstList.Remove(inst);
                skillInsts.Remove(inst.skillInstID);
            }
        }
    }

    public void OnGameRestart()
    {
        Realease();
    }

    public void OnBreak(int casterNetID , int skillInstID)
    {
        SkillInstBase inst = null;
        skillInsts.TryGetValue(skillInstID, out inst);
        // The break is ignored unless the stored instance was cast by the given caster net ID.
        if (inst != null && inst.casterNetID == casterNetID)
        {
            inst.OnBreak();
        }
    }


    /// <summary>
    /// skillInsts gives lookup by instance ID and skillInstList gives the update order;
    /// StartSimpSkill and OnUpdate change both together.
    /// </summary>
    Dictionary<int, SkillInstBase> skillInsts = new Dictionary<int, SkillInstBase>();
    List<SkillInstBase> skillInstList = new List<SkillInstBase>();
    private List<int> valueToBeRemove = new List<int>();
    /// <summary>
    /// Maps a skill class to a SimpSkillType value; filled by the constructor.
    /// </summary>
    static Dictionary<int, int> s_simpSkillTypeMap = new Dictionary<int, int>();
    delegate AsyncEventBase SimpSkillFunc(SimpSkillStartParam param);
}
