/// <summary>
/// 角色特效事件ID（BGEventParticleInfo.id，在预制体上配置，BGParticleController.TriggerEvent按它查找）
/// </summary>
public enum BGParticleEventID
{
}
