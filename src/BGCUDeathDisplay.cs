/*
 * Picks and plays a unit's death effect. Init runs once from the constructor and fills a map from
 * death reason to effect row. The rows come from the unit effect table at unitID*100 through
 * unitID*100+12, where unitID is the skin ID when one is set. OnDead turns a damage reason into a
 * death reason, picks an effect class name, and gets a display object from DeathDisplayUtil. It
 * then fills that object's config and calls its Init. OnUpdate ticks the display each frame until
 * OnDisable or a later OnDead clears it.
 */
using System.Collections.Generic;
using UnityEngine;

public class BGCUDeathDisplay : BGCUCompElement
{
    /// <summary>
    /// Read only in Init, for the resource and skin IDs.
    /// </summary>
    private BGCUDataController dataCtrl;

    /// <summary>
    /// Death reason to effect row. Key 0 is the unit's own row unitID*100. Key 10 starts as table
    /// row 1. Other keys come from the death_reason of rows 1 to 12.
    /// </summary>
    private Dictionary<int, CSCUnitEffectCDesc> deathDesc = new Dictionary<int, CSCUnitEffectCDesc>();
    /// <summary>
    /// The display currently playing. Null means OnUpdate has nothing to tick.
    /// </summary>
    private DeathDisplayBase ddEvent = null;

    public BGCUDeathDisplay(BGCUCompCache compCache) : base(compCache)
    {
        this.Init();
    }

    public override void OnDestroy()
    {
        this.compCache = null;

    }

    public override void OnDisable()
    {
        this.ddEvent = null;
    }

    private void Init()
    {
        this.deathDesc.Clear();
        this.ddEvent = null;
        this.dataCtrl = this.compCache.CDataController;
        // Example: resID 1203 with skinResID 0 reads rows 120300 to 120312. With skinResID 4501 it
        // reads rows 450100 to 450112 instead.
        int unitID = this.dataCtrl.resID;

        if (this.dataCtrl.skinResID > 0)
        {
            unitID = this.dataCtrl.skinResID;
        }

        // Row unitID*100 is stored under key 0 whatever its own death_reason is. OnDead falls back
        // to it when a reason has no class.
        CSCUnitEffectCDesc cd0 = CSCGameDB.GetInstance().GetUnitEffectCDesc(unitID * 100);
        // 如果系统表有配置 并且有删除的死亡方式
        if (!this.deathDesc.ContainsKey(10))
        {
            // The map was just cleared, so this check always passes and table row 1 seeds reason
            // 10. A unit row with death_reason 10 in the loop below replaces it.
            CSCUnitEffectCDesc ucd = CSCGameDB.GetInstance().GetUnitEffectCDesc(1);
            if (ucd != null)
            {
                this.deathDesc.Add(10, ucd);
            }
        }

        if (cd0 != null)
        {
            if (!this.deathDesc.ContainsKey(0))
            {
                this.deathDesc.Add(0, cd0);
            }
            else
            {
                this.deathDesc[0] = cd0;
            }
        }

        // Rows are read in order, so when two rows share a death_reason the later one wins.
        // Example: if rows 120303 and 120307 both give reason 2, row 120307 is kept. A row with
        // death_reason 0 replaces cd0.
        for (int i = 1; i <= 12; i++)
        {
            CSCUnitEffectCDesc cd = CSCGameDB.GetInstance().GetUnitEffectCDesc(unitID * 100 + i);
            if (cd != null)
            {
                if (!this.deathDesc.ContainsKey(cd.death_reason))
                {
                    this.deathDesc.Add(cd.death_reason, cd);
                }
                else
                {
                    this.deathDesc[cd.death_reason] = cd;
                }
            }
        }
    }

    public void OnDead(int dmgReason, int deadEffectID, int unitEffectQualityLevel, int physicsQualityLevel, int displayPriority, float moveDuration, int killerU3dObjID, int killerNetID)
    {
        int deathReason = DeathDisplayUtil.DmgReason2DeathReason(dmgReason);
        // Applies only at physics quality 3 or higher. Reason 1 becomes 0, so the unit's default
        // row is looked up.
        if (physicsQualityLevel >= 3 && deathReason == 1)
        {
            //只有弹道数据才有真实的死亡方式，这里偷偷转了一下
            //死亡方式为消失
            deathReason = 0;
        }
        // A row can exist with a null uefxclass. In that case the fallbacks below still run.
        string ddClass = null;
        if (this.deathDesc.ContainsKey(deathReason))
        {
            ddClass = this.deathDesc[deathReason].uefxclass;
        }

        int newDebugID = 0;
        // Fallbacks in order: 5 gives Devour, 6 and 10 give Disappear, and anything else uses the
        // default row with the reason reset to 0. If there is no default row, ddClass stays null
        // and nothing plays.
        if (ddClass == null)
        {
            if (deathReason == 5)
            {
                ddClass = "Devour";
            }
            else if (deathReason == 6)//血量归零的隐形死亡也显示为消失
            {
                ddClass = "Disappear";
                // Example: deadEffectID 1206 gives 1206 % 100 == 6, so row 1206 becomes the config
                // desc below when reason 6 has no map entry.
                if (deadEffectID > 0 && deadEffectID % 100 == 6)
                {
                    newDebugID = deadEffectID;
                }
            }
            else if (deathReason == 10)
            {
                ddClass = "Disappear";
            }
            else if (this.deathDesc.ContainsKey(0))
            {
                deathReason = 0;
                ddClass = this.deathDesc[deathReason].uefxclass;
            }
        }

        if (ddClass == null)
        {
            this.ddEvent = null;
        }
        else
        {
            // If the class name yields no display, ddEvent stays null and nothing is configured.
            this.ddEvent = DeathDisplayUtil.GetDeathDisplay(ddClass);
        }

        if (this.ddEvent != null)
        {
            // Desc priority is the map entry for the final reason, then the row from newDebugID,
            // then null. For example, the Devour fallback with no entry for 5 gets a null desc.
            if (this.deathDesc.ContainsKey(deathReason))
            {
                this.ddEvent.config.desc = this.deathDesc[deathReason];
            }
            else if (newDebugID > 0)
            {
                this.ddEvent.config.desc = CSCGameDB.GetInstance().GetUnitEffectCDesc(newDebugID);
            }
            else
            {
                this.ddEvent.config.desc = null;
            }
            // All config fields are set before Init so that Init sees this death's values.
            this.ddEvent.config.u3dObj = this.gameObject;
            this.ddEvent.config.unitEffectQualityLevel = unitEffectQualityLevel;
            this.ddEvent.config.displayPriority = displayPriority;
            this.ddEvent.config.moveDuration = moveDuration;
            this.ddEvent.config.killerU3dObjID = killerU3dObjID;
            this.ddEvent.config.killerNetID = killerNetID;
            this.ddEvent.Init();
        }
    }

    public override void OnUpdate()
    {
        if (this.ddEvent != null)
        {
            this.ddEvent.OnUpdate(Time.deltaTime);
        }
    }
}
