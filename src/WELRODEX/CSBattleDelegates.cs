/*
 * Declares the delegate types used for skill-break checks and hatred target filtering, plus four
 * callbacks taking two ints and returning bool that Lua supplies.
 */
namespace WELRODEX
{
    // 引导技能打断检查：返回 false 时打断
    public delegate bool CheckSkillBreakFunc(CSBUCSkillInst inst, CSBattleUnit target);

    // 仇恨目标筛选
    public delegate FilterType FilterTargetFunc(CSBattleUnit unit);

    // 由 Lua 传入的回调（CSGameObjMgr 的 lua* 字段）
    public delegate bool CSharpAITemplatesHelper(int param0, int param1);
    public delegate bool CSharpSkillEffectHelper(int param0, int param1);
    public delegate bool CSharpBuffEffectTriggerHelper(int param0, int param1);
    public delegate bool CSharpBuffEffectRemoveHelper(int param0, int param1);
}
