/*
 * Fields only, with no behavior: an id, two Vector3 values, three floats and a flag, all public
 * and mutable.
 */
using UnityEngine;

// 战斗摄像机的机位配置(BattleCameraController.OnCameraConfig)
public class CameraConfig
{
    public int id;
    public Vector3 pos;
    public Vector3 euler_angle;
    public float move_speed;
    public float continue_minute;
    public float reduce_rate;
    public bool skill_move;
}
