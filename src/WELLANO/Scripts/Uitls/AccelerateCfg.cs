/*
 * Holds speed-profile settings as plain public fields plus an enum choice, with no behaviour of
 * its own, so whatever reads it must interpret the values.
 */
namespace WELLANO.Scripts.Uitls
{
    public class AccelerateCfg
    {
        /// <summary>
        /// 减速
        /// </summary>
        public enum MoveType {

            /// <summary>
            /// Values start at 1, so the enum's default zero names no member.
            /// </summary>
            DEC = 1,

            AVG_DEC = 2,

            INC_AVG_DEC = 3
        }

        /// <summary>
        /// 加减速距离
        /// </summary>
        public float distance;
        /// <summary>
        /// 加速时间
        /// </summary>
        public float increaseTime;
        /// <summary>
        /// 匀减速时间
        /// </summary>
        public float avgTime;
        /// <summary>
        /// 减速时间
        /// </summary>
        public float decreaseTime;
        /// <summary>
        /// 初速度
        /// </summary>
        public float initSpeed;
        /// <summary>
        /// 保护速度
        /// </summary>
        public float protectSpeed;
        /// <summary>
        /// 匀减速加速度
        /// </summary>
        public float decreaseAcc;
        /// <summary>
        /// 加速时的加速度
        /// </summary>
        public float increaseAcc;

        /// <summary>
        /// The initializer keeps new instances off that unnamed zero value, selecting the
        /// three-phase profile unless changed.
        /// </summary>
        public MoveType type = MoveType.INC_AVG_DEC;
    }
}
