/*
 * Integer codes for camera modes: normal, and idle or moving building.
 */
namespace WELRODEX
{
    class U2CameraState
    {
        public const int NORM = 0;
        public const int BUILDING_IDLE = 1;
        public const int BUILDING_MOVING = 2;
    }
}
