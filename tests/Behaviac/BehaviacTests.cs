using System.Collections.Generic;
using Game.Tests.Battle;
using WELRODEX;
using Xunit;

namespace Game.Tests.Behaviac
{
    [Collection("Lua")]
    public class BehaviacTests
    {
        static CSCUnitSDesc AddAIUnitDesc(int resID, string redTree)
        {
            BattleFixture.AddUnitDesc(resID, 0.5);
            CSCUnitSDesc desc = CSCGameDB.GetInstance().GetUnitSDesc(resID);
            desc.use_csharp = 1;
            desc.bt_name_monster_red = redTree;
            return desc;
        }

        static Dictionary<int, double> Speed(double v)
        {
            return new Dictionary<int, double> { { BattleFixture.MSPD, v }, { BattleFixture.ACC, 100 } };
        }

        [Fact]
        public void A1_MonsterBuildsItsTreeAndTheTickMovesItToTheTarget()
        {
            using (BattleFixture f = new BattleFixture())
            {
                CSCGameDB.GetInstance().InitBehaviac("", false, false, false, false, false, false, 0);
                AddAIUnitDesc(100, "NormalRedBTree");
                BattleFixture.AddUnitDesc(200, 0.5);
                CSBattleUnit monster = f.AddUnit(1, 100, 2, 0, 0, Speed(4));
                f.AddUnit(2, 200, 1, 8, 0);
                Assert.NotNull(monster.behaviacAI);

                f.Tick(1.0 / 15, 15);

                Assert.InRange(monster.GetCurPos().x, 2, 8);
            }
        }
    }
}
