using System.Collections.Generic;
using WELRODEX;
using Xunit;

namespace Game.Tests.Battle
{
    [Collection("Lua")]
    public class BattleTests
    {
        static Dictionary<int, double> Speed(double v)
        {
            return new Dictionary<int, double> { { BattleFixture.MSPD, v }, { BattleFixture.ACC, 100 } };
        }

        [Fact]
        public void B1_UnitsOfTwoTeamsCloseInAndRemovalDropsThem()
        {
            using (BattleFixture f = new BattleFixture())
            {
                BattleFixture.AddUnitDesc(100, 0.5);
                CSBattleUnit a = f.AddUnit(1, 100, 1, -10, 0, Speed(4));
                CSBattleUnit b = f.AddUnit(2, 100, 2, 10, 0, Speed(4));
                Assert.Equal(2, f.mgr.GetUnitCount());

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
    

        [Fact]
        public void B5_DamageSkillInRangeLowersHpAndRaisesUnitDeadAtZero()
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
                Assert.Equal(0, f.EventCount(2, 987858));

                f.Tick(1.0 / 15, 45);
                Assert.Equal(0, f.Attr(2, BattleFixture.HP));
                Assert.Equal(1, f.EventCount(2, 987858));
            }
        }
    }
}
