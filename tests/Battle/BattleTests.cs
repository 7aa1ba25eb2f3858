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
    }
}
