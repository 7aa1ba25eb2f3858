/*
 * A struct, so it is copied on assignment. It groups the caster and target objects and IDs, skill
 * data, target point and skill instance.
 */
using UnityEngine;
using WELRODEX;

/// <summary>
/// 简易技能启动参数
/// </summary>
public struct SimpSkillStartParam
{
    public BGSimpSkillMgr simpSkillMgr;
    public GameObject casterObj;
    public GameObject targetObj;
    public CSCSkillCDesc skillCDesc;
    public int casterNetID;
    public int targetNetID;
    public int skillID;
    public int casterObjID;
    public int targetObjID;
    public CSPoint2D targetPosSvr;
    public SkillInstBase skillInst;
}
