/*
 * Looks up a glow particle node by a fixed child path under the given transform and caches it, so
 * later calls return the cached node without searching again.
 */
using UnityEngine;

/// <summary>
/// 控制矿物控件的波粒子和球体粒子特效的隐藏
/// </summary>

class UIMineHideParticle {
    public Transform mGlowParticleTrans = null;
    public string strPathName = "MineModel/model/r_youjing01_01/r_youjing01_01_liudong/root_liu/bone002/ui_r_youjing01_fx_glow";

    /// <summary>
    /// 获取球体波粒子节点
    /// </summary>
    public Transform GetParticleTrans(Transform transNode)
    {
        if (mGlowParticleTrans == null && transNode != null)
        {
            mGlowParticleTrans = transNode.Find(strPathName);
        }
        return mGlowParticleTrans;
    }
}
