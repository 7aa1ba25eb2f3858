/*
 * Overrides the creation, per-frame update and state-change hooks with empty bodies, so a building
 * given this bar does nothing on any of these calls.
 */
using DG.Tweening;
using UnityEngine;

public class UIBuildingHealthBar : UIHealthBarBase
{
    //模型对应血条槽模板
    public static string TemplateBuildingHealthBar = "Prefab/UIPrefab/UIBattle/OverHead_FD/template_health_bar_building_fd";

    #region public方法
    public override void Create(Camera renderCamera, int unitNetId, float apearDelay) 
    {
    }

    //刷新血条
    public override void Update()
    {
    }

    //改变血条状态类型
    public override void ChangeHealthBarState(int hpBarState, float bfTime)
    { 
    }
    #endregion
}
