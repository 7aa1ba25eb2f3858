/*
 * Runs xUnit facts for the battle simulation. Most facts wrap a BattleFixture in using, register
 * descriptors through its static helpers or the local AddBuffDesc, and add units. They then
 * advance time with Tick at 1/15 s a frame. Finally they check attributes and event counts read
 * back from Lua, or the state of the managers. The two facts without a fixture undo their shared
 * changes in finally blocks, either resetting the game DB or restoring the log flag.
 */
using System.Collections.Generic;
using WELRODEX;
using Xunit;

namespace Game.Tests.Battle
{
    /// <summary>
    /// xUnit runs the tests of one collection one at a time. These tests need that because
    /// CSGameObjMgr, CSCGameDB, the CSAttrContainer dictionaries and the log flag are static state
    /// that all of them touch.
    /// </summary>
    [Collection("Lua")]
    public class BattleTests
    {
        /// <summary>
        /// Attribute map for AddUnit that sets MSPD to v and ACC to 100; the movement facts use it
        /// to give their units a speed.
        /// </summary>
        static Dictionary<int, double> Speed(double v)
        {
            return new Dictionary<int, double> { { BattleFixture.MSPD, v }, { BattleFixture.ACC, 100 } };
        }

        /// <summary>
        /// The units start 20 apart and walk at speed 4. Fifteen frames of 1/15 s make one second,
        /// so each should cover about 4 and end near x = -6 or x = 6, within 0.5 either side.
        /// </summary>
        [Fact]
        public void UnitsOfTwoTeamsCloseInAndRemovalDropsThem()
        {
            using (BattleFixture f = new BattleFixture())
            {
                BattleFixture.AddUnitDesc(100, 0.5);
                CSBattleUnit a = f.AddUnit(1, 100, 1, -10, 0, Speed(4));
                CSBattleUnit b = f.AddUnit(2, 100, 2, 10, 0, Speed(4));
                Assert.Equal(2, f.mgr.GetUnitCount());

                // Both destinations are read before the first tick, so each unit heads for the
                // other's starting point rather than its moving position.
                a.Movement.MoveToPos(b.GetCurPos());
                b.Movement.MoveToPos(a.GetCurPos());
                f.Tick(1.0 / 15, 15);

                Assert.InRange(a.GetCurPos().x, -6.5, -5.5);
                Assert.InRange(b.GetCurPos().x, 5.5, 6.5);

                f.mgr.RemoveUnit(1);
                Assert.Null(f.mgr.GetUnitByID(1));
                Assert.Equal(1, f.mgr.GetUnitCount());
            }
        }
    

        /// <summary>
        /// Unit 2 stands 2 from unit 1, inside the skill's range of 3 and the default SKILL_RANGE
        /// of 2. The asserts expect 20 damage a hit: HP is 30 after 3 frames, and 0 rather than -10
        /// after 48 frames (3.2 s), time for three hits at a one-second cooldown.
        /// </summary>
        [Fact]
        public void DamageSkillInRangeLowersHpAndRaisesUnitDeadAtZero()
        {
            using (BattleFixture f = new BattleFixture())
            {
                // skill 1000: fired at the current target (trigger 11), stage effect 1 = damage, 100% of attack
                BattleFixture.AddSkillDesc(1000, 3, 1, 11, 1, 10000);
                BattleFixture.AddUnitDesc(100, 0.5, 1000);
                BattleFixture.AddUnitDesc(200, 0.5);
                f.AddUnit(1, 100, 1, 0, 0, new Dictionary<int, double> { { BattleFixture.ATK, 30 } });
                f.AddUnit(2, 200, 2, 2, 0, new Dictionary<int, double> { { BattleFixture.HP, 50 }, { BattleFixture.HP_MAX, 50 }, { BattleFixture.DEF, 10 } });

                f.Tick(1.0 / 15, 3);
                Assert.Equal(30, f.Attr(2, BattleFixture.HP));
                // Code 987858 must be absent from unit 2's queue while it lives and appear exactly
                // once after its HP reaches 0.
                Assert.Equal(0, f.EventCount(2, 987858));

                f.Tick(1.0 / 15, 45);
                Assert.Equal(0, f.Attr(2, BattleFixture.HP));
                Assert.Equal(1, f.EventCount(2, 987858));
            }
        }

        /// <summary>
        /// Seventy-five frames make 5 s, room for about five firings at a one-second cooldown. With
        /// trigger_count_limit 2, only two land, so 10 ATK takes HP from 100 to 80.
        /// </summary>
        [Fact]
        public void TriggeredSkillStopsFiringAtItsTriggerCountLimit()
        {
            using (BattleFixture f = new BattleFixture())
            {
                // skill 1000: fired at the current target once a second, at most twice
                BattleFixture.AddSkillDesc(1000, 3, 1, 11, 1, 10000);
                CSCGameDB.GetInstance().GetSkillSDesc(1000).trigger_count_limit = 2;
                BattleFixture.AddUnitDesc(100, 0.5, 1000);
                BattleFixture.AddUnitDesc(200, 0.5);
                CSBattleUnit a = f.AddUnit(1, 100, 1, 0, 0, new Dictionary<int, double> { { BattleFixture.ATK, 10 } });
                f.AddUnit(2, 200, 2, 2, 0, new Dictionary<int, double> { { BattleFixture.HP, 100 }, { BattleFixture.HP_MAX, 100 } });

                f.Tick(1.0 / 15, 75);
                Assert.Equal(2, a.SkillInstPool.GetSkillTriggerCount(1000));
                Assert.Equal(80, f.Attr(2, BattleFixture.HP));
            }
        }

        /// <summary>
        /// Units 2 and 3 are both 3 along x from unit 1, and SKILL_RANGE is raised to 5 to match
        /// the skill. The sum of their HP shows how many hits landed, whichever unit took them.
        /// </summary>
        [Fact]
        public void BulletStageHitsOneUnitOfThoseSideBySideInItsPath()
        {
            using (BattleFixture f = new BattleFixture())
            {
                // skill 1000's stage is a bullet (stage type 3) flying 10 a second for up to 2 s
                BattleFixture.AddSkillDesc(1000, 5, 1, 11, 1, 10000);
                CSCSkillStageDesc stage = CSCGameDB.GetInstance().GetSkillStageDesc(100001);
                stage.stage_type = 3;
                stage.stage_param1 = 10;
                stage.stage_param2 = 2000;
                BattleFixture.AddUnitDesc(100, 0.5, 1000);
                BattleFixture.AddUnitDesc(200, 0.5);
                CSCUnitCDesc c = Game.Tests.Units.UnitPresentationTests.Row<CSCUnitCDesc>();
                c.id = 200;
                CSCGameDB.GetInstance().AddUnitCDesc(200, c);
                Dictionary<int, double> hp = new Dictionary<int, double> { { BattleFixture.HP, 100 }, { BattleFixture.HP_MAX, 100 } };
                f.AddUnit(1, 100, 1, 0, 0, new Dictionary<int, double> { { BattleFixture.ATK, 30 }, { BattleFixture.SKILL_RANGE, 5 } });
                f.AddUnit(2, 200, 2, 3, 0, hp);
                // With units 0.6 apart on y and a radius of 0.5 each, their circles overlap across
                // the line from unit 1 at the origin.
                f.AddUnit(3, 200, 2, 3, 0.6, hp);

                f.Tick(1.0 / 15, 8);
                // Their 200 HP minus one hit of 30 is 170, so exactly one hit landed in the 8
                // frames.
                Assert.Equal(170, f.Attr(2, BattleFixture.HP) + f.Attr(3, BattleFixture.HP));
            }
        }
    

        /// <summary>
        /// Registers a buff with a single effect in effects[0]. The parameters are padded to four
        /// zeroed slots, so absent ones read 0, more than four make CopyTo throw, and only the
        /// first two are used.
        /// </summary>
        static void AddBuffDesc(int buffID, double durationMs, int maxLayer, int effectType, int trigger, params int[] effectParams)
        {
            CSCBuffSDesc buff = new CSCBuffSDesc();
            buff.id = buffID;
            buff.duration = durationMs;
            buff.max_layer = maxLayer;
            buff.target_base = 2;
            buff.InitArr(1, 0);
            CSCBuffEffectDesc e = new CSCBuffEffectDesc();
            e.type = effectType;
            e.trigger = trigger;
            int[] p = new int[4];
            effectParams.CopyTo(p, 0);
            e.param1 = p[0];
            e.param2 = p[1];
            buff.effects[0] = e;
            CSCGameDB.GetInstance().AddBuffSDesc(buffID, buff);
        }

        /// <summary>
        /// Three adds against max_layer 2 leave two layers, so speed is 10 + 2 × 5 = 20. Sixteen
        /// frames, about 1.07 s, outlast the 1000 ms of both buffs, which returns speed to 10,
        /// attribute 68 to 0 and the Lua buff count to 0.
        /// </summary>
        [Fact]
        public void BuffStacksLayersChangesAttributeAndExpires()
        {
            using (BattleFixture f = new BattleFixture())
            {
                // buff 500: 1 s, up to 2 layers, on add (trigger 0) effect 2 adds 5 move speed a layer
                AddBuffDesc(500, 1000, 2, 2, 0, BattleFixture.MSPD, 5);
                AddBuffDesc(510, 1000, 1, 48, 0, 300);          // effect 48 adds 300 health absorb (attribute 68)
                BattleFixture.AddUnitDesc(100, 0.5);
                CSBattleUnit u = f.AddUnit(1, 100, 1, 0, 0, Speed(10));

                u.BuffCtrl.AddBuff(500, 0, u, 1, 0, 1);
                u.BuffCtrl.AddBuff(500, 0, u, 1, 0, 1);
                u.BuffCtrl.AddBuff(500, 0, u, 1, 0, 1);
                Assert.Equal(2, u.BuffCtrl.GetBuffLayer(500));
                Assert.Equal(20, f.Attr(1, BattleFixture.MSPD));
                // the current-buff table Lua reads: count, then buff id and layer
                Assert.Equal(new object[] { 1.0, 500.0, 2.0 }, f.lua.DoString("local b = U[1][6] return b[1], b[2], b[3]"));
                u.BuffCtrl.AddBuff(510, 0, u, 1, 0, 1);
                Assert.Equal(300, f.Attr(1, 68));

                f.Tick(1.0 / 15, 16);
                Assert.False(u.BuffCtrl.HasBuff(500));
                Assert.Equal(10, f.Attr(1, BattleFixture.MSPD));
                Assert.Equal(0, f.Attr(1, 68));
                Assert.Equal(0.0, f.lua.DoString("return U[1][6][1]")[0]);
            }
        }
    

        /// <summary>
        /// Attribute 70 stays 1 through all 10 frames of the 2000 ms buff. ATK ending at 5 rather
        /// than a multiple of 5 shows that the effect was applied once, not every frame.
        /// </summary>
        [Fact]
        public void BuffTrigger3FiresOnceWhileTheCastersAttribute70StaysPositive()
        {
            using (BattleFixture f = new BattleFixture())
            {
                AddBuffDesc(520, 2000, 1, 4, 3, BattleFixture.ATK, 5);     // effect 4 adds 5 attack
                BattleFixture.AddUnitDesc(100, 0.5);
                CSBattleUnit u = f.AddUnit(1, 100, 1, 0, 0, new Dictionary<int, double> { { 70, 1 } });

                u.BuffCtrl.AddBuff(520, 0, u, 1, 0, 1);
                f.Tick(1.0 / 15, 10);
                Assert.True(u.BuffCtrl.HasBuff(520));
                Assert.Equal(5, f.Attr(1, BattleFixture.ATK));
            }
        }
    

        /// <summary>
        /// Unit 1 targets team 2, and only units. Unit 2 at distance 1 is an ally and unit 3 at 2
        /// is a building, so unit 4 at 3 is the nearest that qualifies. Unit 5 at 5 takes over once
        /// unit 4 is removed.
        /// </summary>
        [Fact]
        public void TargetIsNearestEnemyThatPassesTheTeamAndUnitFilters()
        {
            using (BattleFixture f = new BattleFixture())
            {
                BattleFixture.AddUnitDesc(100, 0.5);
                BattleFixture.AddUnitDesc(300, 0.5);
                CSCGameDB.GetInstance().GetUnitSDesc(300).unit_type = 1;     // not a soldier: a building in the grid
                CSBattleUnit a = f.AddUnit(1, 100, 1, 0, 0);
                // Replaces the 4 | 8 that AddUnit set, so the enemy building no longer passes.
                a.SetTargetFilter(4);                                            // units only
                f.AddUnit(2, 100, 1, 1, 0);                                      // ally, nearest
                f.AddUnit(3, 300, 2, 2, 0);                                      // enemy building
                f.AddUnit(4, 100, 2, 3, 0);
                f.AddUnit(5, 100, 2, 5, 0);

                f.Tick(1.0 / 15, 1);
                Assert.Equal(4, a.GetCurTarget().netID);

                f.mgr.RemoveUnit(4);
                f.Tick(1.0 / 15, 30);
                Assert.Equal(5, a.GetCurTarget().netID);
            }
        }
    

        /// <summary>
        /// CSAttrContainer's Dict tables are static and DictResetAll in Dispose clears them, so
        /// each test must set them again before adding its unit.
        /// </summary>
        [Fact]
        public void AttributeIsBaseTimesMultiplierClampedAndCarriesCurrentHp()
        {
            using (BattleFixture f = new BattleFixture())
            {
                // HP_MAX (4) = base 204 x (1 + mul 104 / 10000); HP (1) is capped by HP_MAX and follows its growth
                CSAttrContainer.DictCalcGroupSet(BattleFixture.HP_MAX, 204, 104);
                CSAttrContainer.DictAttr2BaseSet(204, BattleFixture.HP_MAX);
                CSAttrContainer.DictAttr2BaseSet(104, BattleFixture.HP_MAX);
                CSAttrContainer.DictMax2CurSet(BattleFixture.HP_MAX, BattleFixture.HP);
                CSAttrContainer.DictMaxSet(BattleFixture.HP, BattleFixture.HP_MAX);
                BattleFixture.AddUnitDesc(100, 0.5);
                CSBattleUnit u = f.AddUnit(1, 100, 1, 0, 0, new Dictionary<int, double> {
                    { BattleFixture.HP, 80 }, { BattleFixture.HP_MAX, 100 }, { 204, 100 } });

                // Multiplier 104 set to 5000 gives HP_MAX 100 × (1 + 5000 / 10000) = 150, and HP
                // rises by the same 50, from 80 to 130.
                u.AttrContainer.SetVal(104, 5000);
                Assert.Equal(150, u.AttrContainer.GetVal(BattleFixture.HP_MAX));
                Assert.Equal(130, u.AttrContainer.GetVal(BattleFixture.HP));

                // Writes outside 0..HP_MAX are clamped: 999 reads back as 150 and -5 as 0.
                u.AttrContainer.SetVal(BattleFixture.HP, 999);
                Assert.Equal(150, u.AttrContainer.GetVal(BattleFixture.HP));
                u.AttrContainer.SetVal(BattleFixture.HP, -5);
                Assert.Equal(0, u.AttrContainer.GetVal(BattleFixture.HP));
            }
        }
    

        /// <summary>
        /// Unit 1 walks from (-5, 0) to (5, 0) through ally unit 2, which stands at the origin.
        /// Sixty frames (4 s) at speed 4 cover 16, more than the straight 10 plus a detour.
        /// </summary>
        [Fact]
        public void MoverGoesRoundAStandingUnitAndTeleports()
        {
            using (BattleFixture f = new BattleFixture())
            {
                BattleFixture.AddUnitDesc(100, 0.5);
                CSBattleUnit a = f.AddUnit(1, 100, 1, -5, 0, Speed(4));
                f.AddUnit(2, 100, 1, 0, 0);
                f.Tick(1.0 / 15, 1);

                a.Movement.MoveToPos(new CSPoint2D(5, 0));
                double closest = 99;
                for (int i = 0; i < 60; i++)
                {
                    f.Tick(1.0 / 15, 1);
                    // Unit 2 is at the origin, so this length is the distance between the two
                    // centres; 0.95 sits just under the radii sum 0.5 + 0.5.
                    closest = System.Math.Min(closest, a.GetCurPos().Length());
                }
                Assert.InRange(closest, 0.95, 1.2);     // kept the two radii apart from the standing unit
                Assert.InRange(a.GetCurPos().x, 4.9, 5.1);

                // The teleport is checked exactly, with no tolerance, after one tick.
                a.Movement.TeleportToPos(0, 8);
                f.Tick(1.0 / 15, 1);
                Assert.Equal(8, a.GetCurPos().y);
            }
        }
    

        /// <summary>
        /// The field sits at the origin with buff 600 reaching 3. Unit 2 at distance 1 takes
        /// damage, unit 3 at 6 keeps 100, and the caster at -8 is out of reach. After 23 frames,
        /// about 1.53 s, the field is expected gone.
        /// </summary>
        [Fact]
        public void SpellFieldHurtsEnemiesAroundItWhileItLivesThenGoes()
        {
            using (BattleFixture f = new BattleFixture())
            {
                // buff 600: ticks every 200 ms (trigger 1), effect 1 deals 100% attack to enemies within 3 of the field
                AddBuffDesc(600, 0, 1, 1, 1, 10000);
                CSCBuffSDesc buff = CSCGameDB.GetInstance().GetBuffSDesc(600);
                buff.interval = 200;
                buff.range_type = 1;
                buff.range_param1 = 3;
                buff.target_filter = 128 | 4;
                buff.armor_eff_mods = new CSArmorEffectMod[0];
                BattleFixture.AddUnitDesc(100, 0.5);
                CSBattleUnit caster = f.AddUnit(1, 100, 1, -8, 0, new Dictionary<int, double> { { BattleFixture.ATK, 5 } });
                f.AddUnit(2, 100, 2, 1, 0, new Dictionary<int, double> { { BattleFixture.HP, 100 }, { BattleFixture.HP_MAX, 100 } });
                f.AddUnit(3, 100, 2, 6, 0, new Dictionary<int, double> { { BattleFixture.HP, 100 }, { BattleFixture.HP_MAX, 100 } });

                // Summoning must put code 987866 in the caster's queue once, before any tick.
                caster.SummonCtrl.SummonSpellField(new List<int> { 600 }, 1.0, new CSPoint2D(0, 0), new CSPoint2D(1, 0), false, 0, 0, 0);
                Assert.Equal(1, f.EventCount(1, 987866));
                // PinField gives the field its own Lua tables under id 900 for team 1, with only
                // slots 1, 6 and 10 pinned, before they are bound.
                f.lua.DoString("PinField(900, 1)");
                caster.SummonCtrl.SpellFieldPinTableFromLua(1, 900);

                f.Tick(1.0 / 15, 8);
                // The field at the origin lies about 1.41 from (1, 1), inside the radius-2 circle.
                Assert.Single(f.mgr.SpellFieldMgr.GetSpellFiledInCircle(new CSPoint2D(1, 1), 2));
                Assert.True(f.Attr(2, BattleFixture.HP) < 100);
                Assert.Equal(100, f.Attr(3, BattleFixture.HP));

                f.Tick(1.0 / 15, 15);
                Assert.Equal(1, f.EventCount(1, 987867));
                Assert.Empty(f.mgr.SpellFieldMgr.GetSpellFiledInCircle(new CSPoint2D(1, 1), 2));
            }
        }
    

        /// <summary>
        /// The expected values fit max_layer 2 + 1 = 3 and duration 1000 × (1 + 5000 / 10000) =
        /// 1500 in the modifier's copy. The descriptor in CSCGameDB keeps 2 and 1000.
        /// </summary>
        [Fact]
        public void PlayerModifierChangesItsOwnCopyOfADescriptor()
        {
            AddBuffDesc(700, 1000, 2, 2, 0, BattleFixture.MSPD, 5);
            BattleFixture.AddUnitDesc(701, 0.5);
            BattleFixture.AddSkillDesc(702, 3, 1, 1, 0);
            try
            {
                CSPlayerGameDBModifier modifier = new CSPlayerGameDBModifier();
                modifier.ModifyBuffSDesc(700, "max_layer", 1, 0, 0);
                modifier.ModifyBuffSDesc(700, "duration", 0, 5000, 0);
                modifier.ModifyUnitSDesc(701, "wander_radius", 4, 0, 0);     // int fields
                modifier.ModifySkillSDesc(702, "trigger_count_limit", 2, 0, 0);
                modifier.ModifyBuffSDescEffectParam(700, 1, 2, 3, 0);              // the one effect's param2: 5 + 3
                Assert.Equal(4, modifier.GetUnitSDesc(701).wander_radius);
                Assert.Equal(2, modifier.GetSkillSDesc(702).trigger_count_limit);

                CSCBuffSDesc mine = modifier.GetBuffSDesc(700);
                Assert.Equal(3, mine.max_layer);
                Assert.Equal(1500, mine.duration);
                Assert.Equal(BattleFixture.MSPD, mine.effects[0].param1);
                Assert.Equal(8, mine.effects[0].param2);
                CSCBuffSDesc shared = CSCGameDB.GetInstance().GetBuffSDesc(700);
                Assert.Equal(2, shared.max_layer);
                Assert.Equal(1000, shared.duration);
            }
            finally
            {
                // No fixture resets the game DB here, so this keeps descriptors 700 to 702 out of
                // later tests, even when an assert fails.
                CSCGameDB.GetInstance().OnGameRestart();
            }
        }
    

        /// <summary>
        /// In check mode each server line is compared with the client's; frame end against frame
        /// END is reported, so the comparison is case-sensitive. Lines go out prefixed LB: and
        /// ending in a newline, and GetLogMD5 hashes them as lowercase hex without stopping later
        /// writes.
        /// </summary>
        [Fact]
        public void BattleLogWritesItsFileAndCheckerFlagsAMismatchWithTheServer()
        {
            // s_OpenCSLog is static; it is saved here and restored in finally so that other tests
            // see it unchanged.
            bool was = CSCLog.s_OpenCSLog;
            CSCLog.s_OpenCSLog = true;
            CSCLog log = new CSCLog();
            try
            {
                GSEFileUtil.Init();
                log.SetConf("42");
                log.EnableLog(true);
                log.OpenLog(1);
                log.SetCheckMode((int)CSE_INFOCHECK_ACTION.CSE_INFOCHECK_CHECK);
                log.LogBtl("unit {0} hp {1}", 3, 50);
                log.AddCheckInfoResOne(1, "unit {0} hp {1}");
                Assert.Null(log.GetCheckError());
                log.LogBtl("frame end");
                log.AddCheckInfoResOne(2, "frame END");
                Assert.Contains("frame end, frame END", log.GetCheckError());
                // the MD5 of the lines written so far, still in the writer's buffer; a later line still lands
                string written = "LB:unit 3 hp 50\nLB:frame end\n";
                Assert.Equal(System.Convert.ToHexString(System.Security.Cryptography.MD5.HashData(System.Text.Encoding.UTF8.GetBytes(written))).ToLowerInvariant(), log.GetLogMD5());
                log.LogBtl("after md5");
                string file = log.logFileName;
                log.CloseLog();
                Assert.Equal(written + "LB:after md5\n", System.IO.File.ReadAllText(file));
                System.IO.File.Delete(file);

                // waiting for the server: its line for the client's last line matches, and so does the next
                CSCLog wait = new CSCLog();
                wait.SetLogLevel(1);
                wait.SetCheckMode((int)CSE_INFOCHECK_ACTION.CSE_INFOCHECK_WAIT);
                wait.LogBtl("first");
                wait.AddCheckInfoResOne(1, "first");
                wait.LogBtl("second");
                wait.AddCheckInfoResOne(2, "second");
                Assert.Null(wait.GetCheckError());
            }
            finally
            {
                CSCLog.s_OpenCSLog = was;
            }
        }
    

        /// <summary>
        /// After SetCurrentRaceID with the fixture's race, BattleLogicUtil answers from this
        /// battle. For the unknown id 99 it gives a position with x 0 and a null unit.
        /// </summary>
        [Fact]
        public void QueryFacadeAnswersForTheCurrentBattleAndDefaultsForUnknownUnits()
        {
            using (BattleFixture f = new BattleFixture())
            {
                BattleFixture.AddUnitDesc(100, 0.5);
                f.AddUnit(1, 100, 2, 3, 4);
                LuaUtil.SetCurrentRaceID(BattleFixture.RaceID);

                CSPoint2D pos = BattleLogicUtil.GetUnitCurPos(1);
                Assert.Equal(3, pos.x);
                Assert.Equal(4, pos.y);
                Assert.Equal(2, BattleLogicUtil.GetUnitTeamIdx(1));
                Assert.False(BattleLogicUtil.UnitDead(1));
                Assert.Equal(0, BattleLogicUtil.GetUnitCurPos(99).x);
                Assert.Null(BattleLogicUtil.GetUnit(99));
            }
        }
    

        /// <summary>
        /// RemoveBuff(501, 2) leaves one of three layers. ClearBuff takes only 503, which has
        /// can_clear 1. ClearNoForerverBuff then takes 501 but keeps 502, whose negative duration
        /// outlasts 30 frames until RemoveBuffImmediately.
        /// </summary>
        [Fact]
        public void BuffRemovalRules_LayersForeverBuffsAndDispel()
        {
            using (BattleFixture f = new BattleFixture())
            {
                AddBuffDesc(501, 1000, 3, 2, 0, BattleFixture.MSPD, 1);
                AddBuffDesc(502, -1, 1, 2, 0, BattleFixture.ATK, 1);      // negative duration: never runs out
                AddBuffDesc(503, 1000, 1, 2, 0, BattleFixture.DEF, 1);
                CSCGameDB.GetInstance().GetBuffSDesc(503).can_clear = 1;
                BattleFixture.AddUnitDesc(100, 0.5);
                CSBattleUnit u = f.AddUnit(1, 100, 1, 0, 0);
                u.BuffCtrl.AddBuff(501, 0, u, 1, 0, 3);
                u.BuffCtrl.AddBuff(502, 0, u, 1, 0, 1);
                u.BuffCtrl.AddBuff(503, 0, u, 1, 0, 1);

                u.BuffCtrl.RemoveBuff(501, 2);
                Assert.Equal(1, u.BuffCtrl.GetBuffLayer(501));
                u.BuffCtrl.ClearBuff();                                     // dispels only what can be cleared
                Assert.True(u.BuffCtrl.HasBuff(501));
                Assert.False(u.BuffCtrl.HasBuff(503));
                u.BuffCtrl.ClearNoForerverBuff();
                Assert.False(u.BuffCtrl.HasBuff(501));
                Assert.True(u.BuffCtrl.HasBuff(502));
                Assert.Equal(1, f.Attr(1, BattleFixture.ATK));
                f.Tick(1.0 / 15, 30);
                Assert.True(u.BuffCtrl.HasBuff(502));
                u.BuffCtrl.RemoveBuffImmediately(502);
                Assert.Equal(0, f.Attr(1, BattleFixture.ATK));
                Assert.Equal(0.0, f.lua.DoString("return U[1][6][1]")[0]);
            }
        }

        /// <summary>
        /// Triggering state 2 sets U[1][11][2] to 1 and stores 7 as its data at index 1. Fifteen
        /// frames, 1 s of simulated time, pass the 0.5 handed to TriggerSpecialState, and both then
        /// read 0.
        /// </summary>
        [Fact]
        public void SpecialStateIsClearedInTheSharedTableWhenItsTimeRunsOut()
        {
            using (BattleFixture f = new BattleFixture())
            {
                BattleFixture.AddUnitDesc(100, 0.5);
                CSBattleUnit u = f.AddUnit(1, 100, 1, 0, 0);
                u.StateCtrl.TriggerSpecialState(2, 0.5, u, 1, 7);
                Assert.Equal(1.0, f.lua.DoString("return U[1][11][2]")[0]);
                Assert.Equal(7, u.StateCtrl.GetSpecialStateData(2, 1));

                f.Tick(1.0 / 15, 15);
                Assert.Equal(0, u.StateCtrl.GetSpecialStateData(2, 1));
                Assert.Equal(0.0, f.lua.DoString("return U[1][11][2]")[0]);
            }
        }

        /// <summary>
        /// The long prepare_time keeps the skill in progress. Buff 1 must be on unit 2 after 2
        /// frames, and BreakAll must remove it with no tick in between.
        /// </summary>
        [Fact]
        public void StiffnessThatASkillPutsOnItsTargetEndsWhenTheSkillIsBroken()
        {
            using (BattleFixture f = new BattleFixture())
            {
                AddBuffDesc(1, 0, 1, 2, 0, BattleFixture.DEF, 0);            // the stiffness buff
                BattleFixture.AddSkillDesc(1000, 3, 1, 11, 1, 10000);
                CSCSkillSDesc skill = CSCGameDB.GetInstance().GetSkillSDesc(1000);
                skill.attacktime = 3;
                skill.stiffness_time = 5;
                CSCGameDB.GetInstance().GetSkillStageDesc(100001).prepare_time = 2000;
                BattleFixture.AddUnitDesc(100, 0.5, 1000);
                CSBattleUnit a = f.AddUnit(1, 100, 1, 0, 0);
                CSBattleUnit b = f.AddUnit(2, 100, 2, 2, 0, new Dictionary<int, double> { { BattleFixture.HP, 50 }, { BattleFixture.HP_MAX, 50 } });

                f.Tick(1.0 / 15, 2);
                Assert.True(b.BuffCtrl.HasBuff(1));
                a.SkillInstPool.BreakAll();
                Assert.False(b.BuffCtrl.HasBuff(1));
            }
        }

        /// <summary>
        /// Unit 1 at the origin facing +x is the caster. The stage descriptor is passed straight to
        /// FindTargetBySkillWithStage and never registered in CSCGameDB.
        /// </summary>
        [Fact]
        public void StageAreas_RectAndSectorFindOnlyUnitsInsideThem()
        {
            using (BattleFixture f = new BattleFixture())
            {
                BattleFixture.AddUnitDesc(100, 0.5);
                CSBattleUnit a = f.AddUnit(1, 100, 1, 0, 0);
                f.AddUnit(2, 100, 2, 3, 0);      // ahead
                f.AddUnit(3, 100, 2, 3, 2);      // ahead, off to the side
                f.AddUnit(4, 100, 2, -3, 0);     // behind
                f.AddUnit(5, 100, 2, 1, 3);      // near, but wide of the facing
                CSCSkillStageDesc stage = new CSCSkillStageDesc();
                stage.target_filter = 128 | 4;
                int count;

                stage.range_type = 2;            // rect 2 wide, 8 long, centred ahead
                stage.range_param1 = 2;
                stage.range_param2 = 8;
                // The rect centred on (4, 0) along +x spans x 0..8 and y -1..1. Unit 2 at (3, 0)
                // is inside, unit 3 at y 2 is too wide, unit 4 at x -3 is behind, and unit 5 at y
                // 3 is out.
                CSBattleUnit[] found = CSSkillTargetProc.FindTargetBySkillWithStage(out count, stage, a, a, new CSPoint2D(4, 0), new CSPoint2D(1, 0));
                Assert.Equal(new[] { 2 }, Ids(found, count));

                stage.range_type = 3;            // sector of radius 5, 90 degrees, facing +x
                stage.range_param1 = 5;
                stage.range_param2 = 90;
                // The sector spans 45 degrees either side of +x. Unit 3 at (3, 2) is about 33.7
                // degrees off and 3.6 away, so it is found. Unit 5 at (1, 3) is about 71.6 degrees
                // off and is left out, though only 3.16 away.
                found = CSSkillTargetProc.FindTargetBySkillWithStage(out count, stage, a, a, new CSPoint2D(0, 0), new CSPoint2D(1, 0));
                Assert.Equal(new[] { 2, 3 }, Ids(found, count));
            }
        }

        /// <summary>
        /// Copies the first count ids and sorts them, so the asserts ignore the search order and
        /// any slots past count.
        /// </summary>
        static int[] Ids(CSBattleUnit[] units, int count)
        {
            int[] ids = new int[count];
            for (int i = 0; i < count; i++)
            {
                ids[i] = units[i].netID;
            }
            System.Array.Sort(ids);
            return ids;
        }
    }
}
