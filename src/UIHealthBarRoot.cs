/*
 * Builds, once, the shared scene root that all overhead health bars and fly fonts are parented to,
 * and fills the static path and node tables indexed by HpBarType and FlyFontType. The preload
 * methods call InitRootCanvas first, then look up a prefab path and a parent node, and warm the
 * object pool with the requested number of instances. Subclasses also get mCurUnitPos, the
 * position at which a newly built bar or font is placed.
 */
using UnityEngine;

/*************** 血条基类 ***************/
public abstract class UIHealthBarRoot : UIDisplayBase
{    
    /// <summary>
    /// Set through SetCurrentUnitPos; subclasses place newly built bars and fly fonts at this world
    /// position.
    /// </summary>
    protected Vector3 mCurUnitPos = Vector3.zero;

    /// <summary>
    /// 设置单位位置
    /// </summary>
    public void SetCurrentUnitPos(Vector3 pos)
    {
        mCurUnitPos = pos;
    }

    // 血条根节点资源路径
    static string HealthBarRootName = "Prefab/UIPrefab/UIBattle/OverHead/health_bar_root";
    /// <summary>
    /// Indexed by HpBarType for the four bar kinds; eFlyFontRt has no slot here.
    /// </summary>
    static string[] arrHpPath = new string[4];
    static string[] arrFlyFontPath = new string[4];


    // 角色头顶信息节点路径
    public static Transform[] arrHpNode = new Transform[5];
    // 头顶tips节点
    public static Transform topTipsNode = null;

    public static void InitRootCanvas()
    {
        // mUnitBarRoot being set is the only guard, so repeated calls from every Create and
        // preload do nothing after the first.
        if (mUnitBarRoot == null)
        {
            arrHpPath[(int)HpBarType.eHeroHp] = UIHeroHealthBar.TemplateHeroHealthBar;
            arrHpPath[(int)HpBarType.ePetHp] = UIPetHealthBar.TemplatePetHealthBar;
            arrHpPath[(int)HpBarType.eMonsterHp] = UIMonsterHealthBar.TemplateMonsterHealthBar;
            arrHpPath[(int)HpBarType.eBuildingHp] = UIBuildingHealthBar.TemplateBuildingHealthBar;

            arrFlyFontPath[(int)FlyFontType.eAttackCrit] = UIAttackCritFlyFont.AttackCritFlyFont;
            arrFlyFontPath[(int)FlyFontType.eAttackMiss] = UIAttackMissFlyFont.AttackMissFlyFont;
            arrFlyFontPath[(int)FlyFontType.eNormalHarm] = UINormalHarmFlyFont.NormalHarmFlyFont;
            arrFlyFontPath[(int)FlyFontType.eNormalHeal] = UINormalHealFlyFont.NormalHealFlyFont;

            mUnitBarRoot = BGObjectPoolManager.Instance.InstantiateObejctFromBundle(HealthBarRootName, "ui_health_bar").transform;
            arrHpNode[(int)HpBarType.eHeroHp] = mUnitBarRoot.Find("hero_node");
            arrHpNode[(int)HpBarType.ePetHp] = mUnitBarRoot.Find("unit_node");
            arrHpNode[(int)HpBarType.eMonsterHp] = mUnitBarRoot.Find("unit_node");
            arrHpNode[(int)HpBarType.eBuildingHp] = mUnitBarRoot.Find("building_node");
            arrHpNode[(int)HpBarType.eFlyFontRt] = mUnitBarRoot.Find("flyfont_node");
            topTipsNode = mUnitBarRoot.Find("top_tips_node");
            mUnitBarRoot.position = Vector3.zero;
        }
    }

    /// <summary>
    /// 血条结构更新（在场景初始化的时候，预加载血条资源）
    /// </summary>
    public static void PreloadHealthBar(int type, int count)
    {
        InitRootCanvas();
        if (mUnitBarRoot != null)
        {
            // type is an HpBarType value passed as an int.
            string hpBarPath = arrHpPath[type];
            Transform trNode = arrHpNode[type];
            // A missing path or missing child node is logged and skipped.
            if (hpBarPath == null || trNode == null)
            {
                GSELogBase.LogErr("[PreloadHealthBar] hpBarPath = null, type = " + type);
                return;
            }
            PreloadPoolObject(hpBarPath, trNode, count);
        }
    }

    /// <summary>
    /// 飘字预加载
    /// </summary>
    public static void PreloadFlyFont(int type, int count)
    {
        InitRootCanvas();
        if (mUnitBarRoot != null)
        {
            string hpBarPath = arrFlyFontPath[type];
            // Every fly font kind shares the one fly font node.
            Transform trNode = arrHpNode[(int)HpBarType.eFlyFontRt];
            if (hpBarPath == null || trNode == null)
            {
                GSELogBase.LogErr("[PreloadHealthBar] hpBarPath = null, type = " + type);
                return;
            }
            PreloadPoolObject(hpBarPath, trNode, count);
        }
    }

    /// <summary>
    /// 预加载到对象池
    /// </summary>
    public static void PreloadPoolObject(string rsPath, Transform trNode, int count)
    {
        // Creates all instances first, then returns every one but the last to the pool through
        // Destroy and deactivates the last instead. For count 3, objects 0 and 1 go back and
        // object 2 stays inactive under trNode. A count of 0 creates nothing.
        GameObject[] arrGo = new GameObject[count];
        for (int i = 0; i < count; i++)
        {
            GameObject go = BGObjectPoolManager.Instance.InstantiateObejctFromBundle(rsPath, "ui_health_bar", true, BGPoolEntry.ResType.RT_HealthBar);
            go.transform.SetParent(trNode);
            go.transform.localScale = Vector3.one;
            go.transform.position = Vector3.zero;

            CanvasGroup goGroup = go.GetComponent<CanvasGroup>();
            if (goGroup != null)
            {
                // Zero alpha keeps the instance invisible while it sits in the scene.
                goGroup.alpha = 0f;
            }
            arrGo[i] = go;
        }

        for (int i = 0; i < count - 1; i++)
        {
            BGObjectPoolManager.Instance.Destroy(arrGo[i]);
        }
        if (count > 0)
        {
            arrGo[count - 1].SetActive(false);
        }
    }

    // 飘字类型
    public enum FlyFontType
    {
        eAttackCrit = 0,
        eAttackMiss,
        eNormalHarm,
        eNormalHeal,
    }

    // 血条类型
    public enum HpBarType
    {
        eHeroHp = 0,
        ePetHp,
        eMonsterHp,
        eBuildingHp,
        eFlyFontRt,
    }

    public static Transform mUnitBarRoot = null;
}
