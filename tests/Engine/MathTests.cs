// Rules of the engine stand-in's math that the project's jobs rest on.
using UnityEngine;
using Xunit;

namespace Game.Tests.Engine
{
    public class MathTests
    {
        static void Near(Vector3 expected, Vector3 actual)
        {
            Assert.True((expected - actual).magnitude < 1e-4f, "expected " + expected + " got " + actual);
        }

        [Fact]
        public void EulerRotatesZThenXThenY()
        {
            Near(Vector3.right, Quaternion.Euler(0, 90, 0) * Vector3.forward);
            Near(Vector3.down, Quaternion.Euler(90, 0, 0) * Vector3.forward);
            Quaternion composed = Quaternion.AngleAxis(40, Vector3.up) * Quaternion.AngleAxis(30, Vector3.right) * Quaternion.AngleAxis(50, Vector3.forward);
            Assert.True(Quaternion.Euler(30, 40, 50) == composed);
        }

        [Fact]
        public void EulerAnglesRoundTripInto0To360()
        {
            Near(new Vector3(330, 200, 350), Quaternion.Euler(-30, 200, -10).eulerAngles);
            Near(new Vector3(90, 20, 0), Quaternion.Euler(90, 20, 0).eulerAngles);
        }

        [Fact]
        public void LookRotationFacesForwardWithUpKept()
        {
            Near(new Vector3(0, 90, 0), Quaternion.LookRotation(Vector3.right).eulerAngles);
            Near(Vector3.right, Quaternion.LookRotation(Vector3.forward, Vector3.right) * Vector3.up);
            Near(Vector3.forward, Quaternion.FromToRotation(Vector3.up, Vector3.forward) * Vector3.up);
        }

        [Fact]
        public void SlerpTakesTheShortArc()
        {
            Near(new Vector3(0, 45, 0), Quaternion.Slerp(Quaternion.identity, Quaternion.Euler(0, 90, 0), 0.5f).eulerAngles);
            Near(new Vector3(0, 315, 0), Quaternion.Slerp(Quaternion.identity, Quaternion.Euler(0, 270, 0), 0.5f).eulerAngles);
        }

        [Fact]
        public void TrsAppliesScaleRotationTranslationAndInverts()
        {
            Quaternion q = Quaternion.Euler(30, 40, 50);
            Matrix4x4 m = Matrix4x4.TRS(new Vector3(1, 2, 3), q, new Vector3(2, 3, 4));
            Vector3 p = new Vector3(0.5f, -1, 7);
            Near(q * new Vector3(1, -3, 28) + new Vector3(1, 2, 3), m.MultiplyPoint(p));
            Near(p, m.inverse.MultiplyPoint(m.MultiplyPoint(p)));
            Assert.True(m.inverse * m == Matrix4x4.identity);
        }

        [Fact]
        public void CurveIsHermiteBetweenKeysAndClampedOutside()
        {
            AnimationCurve ease = new AnimationCurve(new Keyframe(0, 0), new Keyframe(1, 1));
            Assert.Equal(0.15625f, ease.Evaluate(0.25f), 5);
            Assert.Equal(1f, ease.Evaluate(3f));
            Assert.Equal(1f, AnimationCurve.Linear(0, 0, 2, 4).Evaluate(0.5f), 5);
        }

        [Fact]
        public void IntRangeExcludesMaxFloatRangeStaysInside()
        {
            for (int i = 0; i < 2000; i++)
            {
                Assert.InRange(Random.Range(0, 2), 0, 1);
                Assert.InRange(Random.Range(-1f, 1f), -1f, 1f);
            }
        }
    }
}
