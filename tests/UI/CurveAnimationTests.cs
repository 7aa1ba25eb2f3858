/*
 * Moves an object from (10,10,5) toward an end transform at (30,50,0) along a linear curve and
 * steps the player in 0.01 s frames.
 */
using UnityEngine;
using Xunit;

namespace Game.Tests.UI
{
    // A curve animation moves toward its end transform by the curve's value and reports its end once.
    [Collection("player")]
    public class CurveAnimationTests
    {
        [Fact]
        public void PositionFollowsCurveAndEndsOnce()
        {
            HeadlessPlayer.Reset();
            var end = new GameObject("end");
            end.transform.localPosition = new Vector3(30, 50, 0);
            var go = new GameObject("moving");
            go.transform.localPosition = new Vector3(10, 10, 5);
            // Inactive while the component is configured, so its Awake and OnEnable wait until the
            // curve and end are set.
            go.SetActive(false);
            var anim = go.AddComponent<UIAnimationCurvePosition>();
            anim.animCurve = AnimationCurve.Linear(0, 0, 1, 1);
            anim.endTransform = end.transform;
            int ends = 0;
            anim.onAnimationEnd = t => ends++;
            go.SetActive(true);

            // 0.01 + 0.49 = 0.5 s on a linear curve puts x halfway, 20, and y at 30, while z reads
            // 0 rather than the halfway 2.5.
            HeadlessPlayer.Tick(0.01f);
            HeadlessPlayer.Run(0.49f, 0.01f);
            Assert.Equal(20f, go.transform.localPosition.x, 1);
            Assert.Equal(30f, go.transform.localPosition.y, 1);
            Assert.Equal(0f, go.transform.localPosition.z);
            // Past the curve's end the callback has fired once and x sits on the end's 30.
            HeadlessPlayer.Run(1f, 0.01f);
            Assert.Equal(1, ends);
            Assert.Equal(30f, go.transform.localPosition.x, 1);
        }
    }
}
