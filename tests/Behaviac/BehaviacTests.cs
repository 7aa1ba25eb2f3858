/*
 * Tests the behaviour-tree AI that units run in battle. Each test initialises Behaviac with an
 * empty name and every flag off, registers unit descriptors that opt into the C# AI with a named
 * tree, adds units to a BattleFixture, runs fifteen ticks of 1/15 s (one simulated second), then
 * checks where units ended up or how many events one raised. The helpers all write to the
 * CSCGameDB singleton, so the tests call InitBehaviac before registering descriptors and adding
 * units.
 */
using System.Collections.Generic;
using Game.Tests.Battle;
using WELRODEX;
using Xunit;

namespace Game.Tests.Behaviac
{
    [Collection("Lua")]
    public class BehaviacTests
    {
        /// <summary>
        /// Registers the descriptor through BattleFixture, reads it back from the singleton, turns
        /// on use_csharp and sets the red-monster tree name; callers get the descriptor back to set
        /// further fields, as the passive-monster test does.
        /// </summary>
        static CSCUnitSDesc AddAIUnitDesc(int resID, string redTree)
        {
            BattleFixture.AddUnitDesc(resID, 0.5);
            CSCUnitSDesc desc = CSCGameDB.GetInstance().GetUnitSDesc(resID);
            desc.use_csharp = 1;
            desc.bt_name_monster_red = redTree;
            return desc;
        }

        // unit attributes Lua keeps up to date (CSGSU2 CSATTR_*)
        const int TIME_SINCE_LAST_BE_ATTACK = 54, TIME_SINCE_LAST_ATTACK = 62;
        /// <summary>
        /// The hero's resource ID comes from the game's constant, so units added with it report
        /// IsHeroUnit.
        /// </summary>
        const int HeroResID = (int)CSConstDefine.CS_CONSTVAL.HeroUnitID;
        // event code of CSBUCEventQueue.LuaCSEID_RESET_TARGET_POS
        const int RESET_TARGET_POS = 987749;

        /// <summary>
        /// Builds the attribute map a unit is added with: movement speed v and acceleration fixed
        /// at 100; tests add more attribute keys to the returned dictionary.
        /// </summary>
        static Dictionary<int, double> Speed(double v)
        {
            return new Dictionary<int, double> { { BattleFixture.MSPD, v }, { BattleFixture.ACC, 100 } };
        }

        // an aggressive monster at the origin and, 8 to its right, a unit of the other team
        static CSBattleUnit AddMonsterAndTarget(BattleFixture f)
        {
            CSCGameDB.GetInstance().InitBehaviac("", false, false, false, false, false, false, 0);
            AddAIUnitDesc(100, "NormalRedBTree");
            BattleFixture.AddUnitDesc(200, 0.5);
            // Arguments are net ID, resource ID, team, x, y: the monster is on team 2 at the
            // origin and the target on team 1 at (8, 0).
            CSBattleUnit monster = f.AddUnit(1, 100, 2, 0, 0, Speed(4));
            f.AddUnit(2, 200, 1, 8, 0);
            return monster;
        }

        [Fact]
        public void MonsterBuildsItsTreeAndTheTickMovesItToTheTarget()
        {
            using (BattleFixture f = new BattleFixture())
            {
                CSBattleUnit monster = AddMonsterAndTarget(f);
                Assert.NotNull(monster.behaviacAI);

                f.Tick(1.0 / 15, 15);

                // Passing needs the monster to cover at least 2 of the 8 units toward the target
                // within the second, without going past it.
                Assert.InRange(monster.GetCurPos().x, 2, 8);
            }
        }

        // NormNPC stops on every tick; with no name the replacement is "NormalTree", which no tree
        // has, so the unit is left without a tree and stands
        [Theory]
        [InlineData("NormNPC")]
        [InlineData("")]
        public void ReplacedAIStopsTheChase(string btName)
        {
            using (BattleFixture f = new BattleFixture())
            {
                CSBattleUnit monster = AddMonsterAndTarget(f);
                CSCSkillStageDesc stage = new CSCSkillStageDesc();
                stage.bt_name = btName;

                // The AI is replaced before the first tick, so the monster never starts its chase;
                // the two null arguments are the caster-side parameters this effect is given here.
                new CSSkillEffectReplaceAI().ApplyBySkill(null, null, monster, new CSPoint2D(0, 0), stage);
                f.Tick(1.0 / 15, 15);

                // A stationary monster stays within half a unit of where it was placed.
                Assert.InRange(monster.GetCurPos().x, -0.5, 0.5);
            }
        }

        [Fact]
        public void HeroReachingThePositionLuaSetDropsItOnce()
        {
            using (BattleFixture f = new BattleFixture())
            {
                CSCGameDB.GetInstance().InitBehaviac("", false, false, false, false, false, false, 0);
                CSBattleUnit hero = AddHero(f, 1, 0, 0);
                Assert.True(hero.IsHeroUnit());

                // The target is 0.3 from a hero at the origin, so the hero is already there when
                // ticking starts.
                hero.behaviacAI.SetPosTarget(0, 0.3, false);   // within the hero's radius
                f.Tick(1.0 / 15, 15);

                // Across all fifteen ticks, exactly one reset event for net ID 1 shows the
                // position is dropped when reached, not re-signalled every tick.
                Assert.Equal(1, f.EventCount(1, RESET_TARGET_POS));
            }
        }

        static CSBattleUnit AddHero(BattleFixture f, int netID, double x, double y)
        {
            AddAIUnitDesc(HeroResID, null);
            // An empty weapon type under ID 1 is registered before the hero unit is created.
            CSCGameDB.GetInstance().AddWeaponTypeDesc(1, new CSCWeaponTypeDesc());
            return f.AddUnit(netID, HeroResID, 1, x, y, Speed(4));
        }

        [Fact]
        public void PetFarFromTheHeroIsBroughtToIt()
        {
            using (BattleFixture f = new BattleFixture())
            {
                CSCGameDB.GetInstance().InitBehaviac("", false, false, false, false, false, false, 0);
                AddHero(f, 1, 0, 0);
                AddAIUnitDesc(100, null);       // no bt_name_pet: NormalPetBTree
                // The pet starts 20 units from the hero on the same team; the lambda marks it as a
                // pet before the unit is built.
                CSBattleUnit pet = f.AddUnit(2, 100, 1, 20, 0, Speed(4), p => { p.isPet = true; return p; });

                f.Tick(1.0 / 15, 15);

                // The pet must end up within 3 units of the hero at the origin after starting 20
                // units away.
                Assert.InRange(pet.GetCurPos().x, -3, 3);
            }
        }

        [Fact]
        public void NpcWithoutTargetFollowsTheHero()
        {
            using (BattleFixture f = new BattleFixture())
            {
                CSCGameDB.GetInstance().InitBehaviac("", false, false, false, false, false, false, 0);
                AddHero(f, 1, 10, 0);
                CSCNPCDesc npcDesc = new CSCNPCDesc();
                npcDesc.id = 5;
                npcDesc.npc_ai_tree = "NormNPCfollowTree";
                CSCGameDB.GetInstance().AddNPCDesc(5, npcDesc);
                AddAIUnitDesc(100, null);
                // npcid 5 links the unit to the NPC descriptor above, whose tree follows the hero
                // standing at (10, 0).
                CSBattleUnit npc = f.AddUnit(2, 100, 1, 0, 0, Speed(4), p => { p.isNPC = true; p.npcid = 5; return p; });

                f.Tick(1.0 / 15, 15);

                // Passing needs the NPC to have moved at least 2 toward the hero without passing
                // it.
                Assert.InRange(npc.GetCurPos().x, 2, 10);
            }
        }

        [Fact]
        public void PassiveMonsterChasesOnlyWhileRecentlyInCombat()
        {
            using (BattleFixture f = new BattleFixture())
            {
                CSCGameDB.GetInstance().InitBehaviac("", false, false, false, false, false, false, 0);
                CSCUnitSDesc desc = AddAIUnitDesc(100, "NormalRedBTree");
                // The passive flag plus a yellow tree gives the monster a second tree besides the
                // red one.
                desc.is_passive_monster = 1;
                desc.bt_name_monster_yellow = "NormalYellowBTree";
                BattleFixture.AddUnitDesc(200, 0.5);
                Dictionary<int, double> hit = Speed(4);
                // One second since it was last hit marks this monster as recently in combat; 100
                // seconds on both timers marks the other one as calm.
                hit[TIME_SINCE_LAST_BE_ATTACK] = 1;
                hit[TIME_SINCE_LAST_ATTACK] = 100;
                Dictionary<int, double> calm = Speed(4);
                calm[TIME_SINCE_LAST_BE_ATTACK] = 100;
                calm[TIME_SINCE_LAST_ATTACK] = 100;
                CSBattleUnit hitMonster = f.AddUnit(1, 100, 2, 0, 0, hit);
                // The two monster–target pairs are 30 apart on y, and each target sits 8 to the
                // right of its monster, so each monster has its own target.
                CSBattleUnit calmMonster = f.AddUnit(2, 100, 2, 0, 30, calm);
                f.AddUnit(3, 200, 1, 8, 0);
                f.AddUnit(4, 200, 1, 8, 30);

                f.Tick(1.0 / 15, 15);

                Assert.InRange(hitMonster.GetCurPos().x, 2, 8);
                Assert.InRange(calmMonster.GetCurPos().x, -0.5, 0.5);
            }
        }
    }
}
