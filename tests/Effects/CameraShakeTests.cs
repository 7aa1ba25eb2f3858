/*
 * Sets up a battle with one hero unit, a camera tagged MainCamera and a hero game object
 * initialised as that unit, then reads the camera offset from the hero's BGCUCompCache after one
 * frame. A CameraShakeEvent of 0.4 s is then enabled. For four frames of 1/15 s the offset may
 * differ only on x and y, by at most 0.1, and must differ on at least one of those frames. Six
 * more frames take the run past the duration, after which the offset must equal the first one
 * exactly.
 */
using Game.Tests.Battle;
using UnityEngine;
using Xunit;

namespace Game.Tests.Effects
{
    // A camera-shake effect jitters the hero's camera offset for its duration, then puts it back.
    [Collection("player")]
    public class CameraShakeTests
    {
        const int HeroResID = WELRODEX.CSConstDefine.CS_CONSTVAL.HeroUnitID;

        /// <summary>
        /// Steps the battle fixture and the player by 1/15 s, then runs U1G's update and late
        /// update in that order, so each check sees a whole frame.
        /// </summary>
        static void Frame(BattleFixture f)
        {
            f.Tick(1.0 / 15, 1);
            HeadlessPlayer.Tick(1f / 15);
            U1G.OnUpdate();
            U1G.OnLateUpdate();
        }

        [Fact]
        public void ShakeMovesTheHerosCameraOffsetThenRestoresIt()
        {
            HeadlessPlayer.Reset();
            new GameObject("u1main").AddComponent<UILuaCrashEditorWnd>();
            var cam = new GameObject("camera");
            cam.tag = "MainCamera";
            cam.AddComponent<Camera>();
            using (BattleFixture f = new BattleFixture())
            {
                LuaUtil.SetCurrentRaceID(BattleFixture.RaceID);
                BattleFixture.AddUnitDesc(HeroResID, 0.5);
                CSCUnitCDesc c = new CSCUnitCDesc();
                c.id = HeroResID;
                c.scale = 1;
                c.height = 2;
                c.res_prefix = "";
                c.hit_efx = "";
                c.respath = "";
                CSCGameDB.GetInstance().AddUnitCDesc(HeroResID, c);
                CSCGameDB.GetInstance().AddWeaponTypeDesc(1, new CSCWeaponTypeDesc());
                f.AddUnit(1, HeroResID, BattleLogicUtil.myTeamIdx, 0, 0);
                GameObject hero = new GameObject("hero");
                U1G.s_objIDMgr.AddObject(hero);
                LuaObjectUtil.GObjInitAsUnit(hero.GetInstanceID(), HeroResID, 1, 0);
                BGCUCompCache cache = hero.GetComponent<BGCUCompCache>();
                Frame(f);
                Vector3 offset = cache.CameraOffSet;

                var efx = new GameObject("shake_efx");
                // Kept inactive while its fields are set, so Unity calls the component's Awake and
                // OnEnable only once duration and intensity are in place.
                efx.SetActive(false);
                CameraShakeEvent shake = efx.AddComponent<CameraShakeEvent>();
                shake.duration = 0.4f;
                shake.intensity = 1f;
                efx.SetActive(true);

                bool moved = false;
                for (int i = 0; i < 4; i++)
                {
                    Frame(f);
                    Vector3 d = cache.CameraOffSet - offset;
                    Assert.InRange(Mathf.Abs(d.x), 0f, 0.1f);
                    Assert.InRange(Mathf.Abs(d.y), 0f, 0.1f);
                    Assert.Equal(0f, d.z);
                    moved |= d != Vector3.zero;
                }
                Assert.True(moved);

                for (int i = 0; i < 6; i++)
                    Frame(f);
                Assert.Equal(offset, cache.CameraOffSet);
            }
        }
    }
}
