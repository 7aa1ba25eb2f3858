using UnityEngine;
using Xunit;

namespace Game.Tests.UI
{
    // I19: the battle UI's main-city model, as Lua drives UIBattleMainModelLogic: the whole model goes
    // on the UI layer, and a new trigger clears the ones still pending.
    [Collection("player")]
    public class ModelLogicTests
    {
        static AnimatorControllerParameter Trigger(string name)
        {
            return new AnimatorControllerParameter { name = name, type = AnimatorControllerParameterType.Trigger };
        }

        [Fact]
        public void I19_MainModelGoesOnTheLayerAndPlaysOnlyTheLastTrigger()
        {
            HeadlessPlayer.Reset();
            GameObject model = new GameObject("main_city");
            GameObject part = new GameObject("tower");
            part.transform.SetParent(model.transform, false);
            new GameObject("flag").transform.SetParent(part.transform, false);
            Animator anim = model.AddComponent<Animator>();
            anim.runtimeAnimatorController = new RuntimeAnimatorController { parameters = new[] { Trigger("open"), Trigger("close") } };
            UIBattleMainModelLogic logic = model.AddComponent<UIBattleMainModelLogic>();

            logic.InitModel("UI");
            Assert.Equal(5, model.layer);
            Assert.Equal(5, part.transform.Find("flag").gameObject.layer);

            logic.PlayAnim("open");
            Assert.True(anim.GetBool("open"));
            logic.PlayAnim("close");
            Assert.True(anim.GetBool("close"));
            Assert.False(anim.GetBool("open"));
        }
    }
}
