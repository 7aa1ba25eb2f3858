/*
 * Sets up a headless battle for the tests. The constructor initialises GSEG, sets the map centre,
 * registers scene 1 in CSCGameDB, loads the Lua helpers and creates the CSGameObjMgr. Descriptors
 * go statically into the CSCGameDB singleton and must be registered before AddUnit is called for
 * their resID. AddUnit creates the unit, pins its Lua tables, writes its attributes and then calls
 * PinTableFromLua. Tick drives the manager's update passes, and Dispose resets the shared static
 * state.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
using WELRODEX;

namespace Game.Tests.Battle
{
    // A battle as Lua sets one up: descriptors added to CSCGameDB, per-unit tables pinned with
    // gse_pin_array before PinTableFromLua, unit attributes written into the pinned attribute table,
    // the event queue read back from Lua.
    public class BattleFixture : IDisposable
    {
        /// <summary>
        /// Passed to CreateInst; the query test hands the same id to LuaUtil.SetCurrentRaceID
        /// before calling BattleLogicUtil.
        /// </summary>
        public const int RaceID = 7;
        // unit attribute ids (*)
        public const int HP = 1, HP_MAX = 4, ATK = 7, DEF = 8, MSPD = 10, HIT = 28, COOLDOWN_SPD = 32, BLOCK_RADIUS = 37,
            ACC = 11, VISION_RANGE = 38, RADIUS = 40, TEAM_IDX = 52, SKILL_RANGE = 53, ASPD_MUL2 = 240;
        public readonly LuaScriptMgr lua = new LuaScriptMgr();
        public readonly CSGameObjMgr mgr;

        public BattleFixture()
        {
            GSEG.Init();
            CSDataUtil.SetMapCenter(0, 0, 1000, 1000);
            CSCSceneDesc scene = new CSCSceneDesc();
            scene.id = 1;
            scene.monster_active_distance = 1000;
            CSCGameDB.GetInstance().AddSceneDesc(1, scene);
            // sizes gives each pinned slot its array length. Slot 1, the attribute table, has 241
            // entries, enough for ids up to ASPD_MUL2 = 240. In slot 10, the event queue, q[1]
            // holds the index after the last entry, so writing 2 marks it empty and Events scans
            // q[2] through q[q[1] - 1]. PinField pins only slots 1, 6 and 10 and writes the team
            // into entry 52, TEAM_IDX.
            lua.DoString(@"
                U = {}
                local sizes = { [1] = 241, [2] = 9, [3] = 25, [4] = 5, [5] = 8, [6] = 21, [8] = 8, [9] = 16,
                                [10] = 4096, [11] = 8, [13] = 16, [14] = 4 }
                function PinUnit(id)
                    local u = {}
                    for slot, size in pairs(sizes) do u[slot] = gse_pin_array(slot, size) end
                    u[10][1] = 2
                    U[id] = u
                end
                function PinField(id, team)
                    local u = {}
                    for _, slot in ipairs({ 1, 6, 10 }) do u[slot] = gse_pin_array(slot, sizes[slot]) end
                    u[1][52] = team
                    u[10][1] = 2
                    U[id] = u
                end
                -- how many times the code stands in one unit's event queue
                function Events(id, code)
                    local q, out, i = U[id][10], {}, 2
                    while i < q[1] do
                        if q[i] == code then out[#out + 1] = i end
                        i = i + 1
                    end
                    return #out
                end");
            mgr = CSGameObjMgr.CreateInst(RaceID, 1, 0, null, 1, "flat", 1);
        }

        /// <summary>
        /// Registers a soldier descriptor and an empty attribute descriptor under resID in the
        /// CSCGameDB singleton, where they stay until Dispose. Priorities count down from the skill
        /// count: for skills 1000 and 1001 they are 2 and 1, so the first listed ranks highest.
        /// </summary>
        public static void AddUnitDesc(int resID, double radius, params int[] skills)
        {
            CSCUnitSDesc desc = new CSCUnitSDesc();
            desc.id = resID;
            desc.radius = radius;
            desc.unit_type = CSCEUNITCATETYPE.SOLDIERUNIT;
            for (int i = 0; i < skills.Length; i++)
            {
                desc.skills[i] = skills[i];
                desc.skills_priorities[i] = skills.Length - i;
            }
            CSCGameDB.GetInstance().AddUnitSDesc(resID, desc);
            CSCUnitAttrDesc attr = new CSCUnitAttrDesc();
            attr.id = resID;
            CSCGameDB.GetInstance().AddUnitAttrDesc(resID, attr);
        }

        // A one-stage skill whose stage (id skillID * 100 + 1) applies the given effect to the target.
        public static void AddSkillDesc(int skillID, double range, double cooldown, int triggerEvent, int effectType, params int[] effectParams)
        {
            // The effect parameters are copied into eight zeroed slots, so absent ones read 0 and
            // more than eight make CopyTo throw; only the first four reach the stage. Example:
            // AddSkillDesc(1000, 3, 1, 11, 1, 10000) gives stage 100001 with effect_param1 10000
            // and the other three 0.
            CSCSkillSDesc skill = new CSCSkillSDesc();
            skill.id = skillID;
            skill.range = range;
            skill.cooldown = cooldown;
            skill.trigger_event = triggerEvent;
            skill.target_filter = 128 | 4;
            CSCGameDB.GetInstance().AddSkillSDesc(skillID, skill);
            CSCSkillStageDesc stage = new CSCSkillStageDesc();
            stage.id = skillID * 100 + 1;
            stage.hit_count = 1;
            stage.target_filter = 128 | 4;
            stage.effect_type = effectType;
            int[] p = new int[8];
            effectParams.CopyTo(p, 0);
            stage.effect_param1 = p[0];
            stage.effect_param2 = p[1];
            stage.effect_param3 = p[2];
            stage.effect_param4 = p[3];
            stage.armor_eff_mods = new CSArmorEffectMod[0];
            CSCGameDB.GetInstance().AddSkillStageDesc(stage.id, stage);
        }

        // Adds, pins and bears a unit with the given attributes (* ids).
        public CSBattleUnit AddUnit(int netID, int resID, int team, double x, double y, Dictionary<int, double> attrs = null, Func<CSGameObjMgr.AddUnitParam, CSGameObjMgr.AddUnitParam> setup = null)
        {
            // setup receives the filled defaults and its return value replaces them, so it can
            // override any field.
            CSGameObjMgr.AddUnitParam p = new CSGameObjMgr.AddUnitParam();
            p.netID = netID;
            p.resID = resID;
            p.teamIdx = team;
            p.posX = x;
            p.posZ = y;
            p.radius = 0.5;
            p.skillRange = 2;
            p.visionRange = 20;
            p.playerIdx = 1;
            // 1 % 2 + 1 = 2 and 2 % 2 + 1 = 1; a team 3 would also target team 2.
            p.targetTeamFilter = team % 2 + 1;     // the other team
            p.targetFilter = 4 | 8;                 // units and buildings
            if (setup != null) p = setup(p);
            CSBattleUnit u = mgr.AddUnit(p);
            // Must come before every SetAttr, which indexes U[netID][1], a table that only PinUnit
            // creates.
            lua.DoString("PinUnit(" + netID + ")");
            // These defaults mirror the AddUnitParam values. Caller attrs are written afterwards
            // and win, as SKILL_RANGE 5 does in the bullet test.
            SetAttr(netID, TEAM_IDX, team);
            SetAttr(netID, RADIUS, 0.5);
            SetAttr(netID, BLOCK_RADIUS, 0.5);
            SetAttr(netID, VISION_RANGE, 20);
            SetAttr(netID, SKILL_RANGE, 2);
            SetAttr(netID, ASPD_MUL2, 1);
            SetAttr(netID, COOLDOWN_SPD, 10000);
            if (attrs != null)
            {
                foreach (KeyValuePair<int, double> kv in attrs)
                {
                    SetAttr(netID, kv.Key, kv.Value);
                }
            }
            // Pinning waits until every attribute is written; OnBornDelayFinish is then called
            // without any tick in between.
            u.PinTableFromLua();
            mgr.OnBornDelayFinish(netID);
            return u;
        }

        public void SetAttr(int netID, int attr, double v)
        {
            // InvariantCulture keeps 0.5 as 0.5. A comma decimal would make the chunk read x =
            // 0,5, which Lua takes as assigning 0 and discarding 5.
            lua.DoString("U[" + netID + "][1][" + attr + "] = " + v.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }

        public double Attr(int netID, int attr)
        {
            return (double)lua.DoString("return U[" + netID + "][1][" + attr + "]")[0];
        }

        public int EventCount(int netID, int code)
        {
            // Lua numbers come back boxed as double, so the value is unboxed as double before the
            // int cast; unboxing it straight to int would throw InvalidCastException.
            return (int)(double)lua.DoString("return Events(" + netID + ", " + code + ")")[0];
        }

        /// <summary>
        /// Runs the manager passes in this fixed order every frame. The tests pass dt = 1/15, so 15
        /// frames make one simulated second.
        /// </summary>
        public void Tick(double dt, int frames)
        {
            for (int i = 0; i < frames; i++)
            {
                mgr.UpdateUnitsTargetLogic(dt);
                mgr.UpdateUnitsAI(dt);
                mgr.UpdateUnitsSkill(dt);
                mgr.UpdateUnitsBuff(dt);
                mgr.UpdateUnits(dt);
                mgr.UpdateSpellField(dt);
            }
        }

        /// <summary>
        /// Resets the static state that every test shares: the manager, the attribute dictionaries,
        /// the game DB and Lua.
        /// </summary>
        public void Dispose()
        {
            CSGameObjMgr.OnGameRestart();
            CSAttrContainer.DictResetAll();
            CSCGameDB.GetInstance().OnGameRestart();
            LuaScriptMgr.OnGameRestart();
        }
    }
}
