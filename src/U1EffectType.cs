// 特效类型
public enum U1EffectType
{
    EAT_START
}
