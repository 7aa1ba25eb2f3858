/*
 * Two tests of LineEffectController on a LineRenderer between two unit objects whose anchor child
 * sits at the unit's origin, so an anchor's position equals its unit's. In the first, a line
 * marked WillActive becomes Actived on its first 1/30 s tick with five points from attacker to
 * target. It then follows the target when it moves, and under DirectlyHide it goes from WillDie to
 * Dead with no points in one tick. The second checks that under WidthDecrease a dying line keeps
 * its last point at the target's old position.
 */
using Game.Tests.Battle;
using Game.Tests.Units;
using UnityEngine;
using Xunit;

namespace Game.Tests.Effects
{
    // A lightning line, added at run time, runs from its attacker's anchor to its target's (found by
    // their instance IDs, as the lightning skill sets them), follows them, and ends with no points.
    [Collection("player")]
    public class LineEffectTests
    {
        [Fact]
        public void LineFollowsAttackerAndTargetThenDiesToNoPoints()
        {
            using (BattleFixture f = UnitPresentationTests.NewBattle())
            {
                var atker = NewUnitObject("atker", "weapon_01");
                atker.transform.position = new Vector3(1f, 1f, 0f);
                var target = NewUnitObject("target", "Bip01 Spine1");
                target.transform.position = new Vector3(6f, 1f, 0f);
                var go = new GameObject("lightning");
                // The LineRenderer is read with GetComponent right after, so adding the controller
                // must bring one with it.
                var ctrl = go.AddComponent<LineEffectController>();
                var line = go.GetComponent<LineRenderer>();
                line.sharedMaterial = new Material(Shader.Find("Efx/Lightning"));
                ctrl.linePointCount = 5;
                ctrl.amplitudeStart = 0.4f;
                ctrl.amplitudeEnd = 0.4f;
                ctrl.freshFrameRate = 10f;
                ctrl.SetAtker(atker.GetInstanceID());
                ctrl.AddTarget(target.GetInstanceID(), "Bip01 Spine1");
                ctrl.UpdateState(LineEffectState.WillActive);

                HeadlessPlayer.Tick(1f / 30f);
                Assert.Equal(LineEffectState.Actived, ctrl.state);
                Assert.Equal(5, line.positionCount);
                Assert.Equal(atker.transform.position, line.GetPosition(0));
                Assert.Equal(target.transform.position, line.GetPosition(4));
                for (int i = 1; i < 4; i++)
                    Assert.InRange(line.GetPosition(i).y, 1f - 0.2f, 1f + 0.4f);

                target.transform.position = new Vector3(1f, 1f, 8f);
                HeadlessPlayer.Tick(1f / 30f);
                Assert.Equal(target.transform.position, line.GetPosition(4));
                // The length follows the moved target: from (1, 1, 0) to (1, 1, 8) is 8.
                Assert.Equal(8f, ctrl.GetLineLength(), 4);

                ctrl.UpdateDisappearMode(DisappearMode.DirectlyHide);
                ctrl.UpdateState(LineEffectState.WillDie);
                // With DirectlyHide a single tick takes the line from WillDie to Dead and clears
                // all its points.
                HeadlessPlayer.Tick(1f / 30f);
                Assert.Equal(LineEffectState.Dead, ctrl.state);
                Assert.Equal(0, line.positionCount);
            }
        }

        // A line fading out keeps the end where its target was when it began to die.
        [Fact]
        public void DyingLineKeepsItsEndWhileTheTargetMoves()
        {
            using (BattleFixture f = UnitPresentationTests.NewBattle())
            {
                var atker = NewUnitObject("atker", "weapon_01");
                atker.transform.position = new Vector3(1f, 1f, 0f);
                var target = NewUnitObject("target", "Bip01 Spine1");
                target.transform.position = new Vector3(6f, 1f, 0f);
                var go = new GameObject("lightning");
                var ctrl = go.AddComponent<LineEffectController>();
                var line = go.GetComponent<LineRenderer>();
                line.sharedMaterial = new Material(Shader.Find("Efx/Lightning"));
                ctrl.freshFrameRate = 10f;
                ctrl.SetAtker(atker.GetInstanceID());
                ctrl.AddTarget(target.GetInstanceID(), "Bip01 Spine1");
                ctrl.UpdateState(LineEffectState.WillActive);
                HeadlessPlayer.Tick(1f / 30f);

                // The fade is set to last 0.5 s, far longer than the two 1/30 s ticks below, so
                // the line is still Dying when checked.
                ctrl.UpdateDisappearMode(DisappearMode.WidthDecrease);
                ctrl.UpdateDisappearDuration(0.5f);
                ctrl.UpdateState(LineEffectState.WillDie);
                HeadlessPlayer.Tick(1f / 30f);
                // Moved only after the first dying tick; the last point must stay at (6, 1, 0)
                // rather than follow to (1, 1, 8).
                target.transform.position = new Vector3(1f, 1f, 8f);
                HeadlessPlayer.Tick(1f / 30f);
                Assert.Equal(LineEffectState.Dying, ctrl.state);
                Assert.Equal(new Vector3(6f, 1f, 0f), line.GetPosition(line.positionCount - 1));
            }
        }

        // A unit object registered and initialised as Lua does, its anchor a child at its origin.
        static GameObject NewUnitObject(string name, string anchor)
        {
            var go = new GameObject(name);
            new GameObject(anchor).transform.SetParent(go.transform, false);
            U1G.s_objIDMgr.AddObject(go);
            LuaObjectUtil.GObjInitAsUnit(go.GetInstanceID(), 101, 0, 0);
            return go;
        }
    }
}
