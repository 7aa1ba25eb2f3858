/*
 * Provides static helpers that Lua reaches through LuaUtilWrap. Terrain raycasts and height
 * samples are handed to MapMgr, and HDR, bloom and antialiasing switches go to
 * GameCamera.Instance. Child-object lookups and world-to-camera conversion are handed to
 * BattleUtil and UtilTool. Path, time, vector, quaternion, matrix and version answers are computed
 * here from Unity and .NET calls. The only shared state is the static tempPoint, which each
 * collider click test overwrites.
 */
using UnityEngine;
using System;
using UnityEngine.Rendering.PostProcessing;
using DG.Tweening;
using UnityEngine.UI;

/// <summary>
/// All members are static and are called by class name from LuaUtilWrap.
/// </summary>
public class LuaUtil:BaseLua
{
    #region 终端操作

    /// <summary>
    /// Scratch holder for the last terrain hit found by IsMouseClickAtColliderObj; being static, it
    /// is shared by all callers and keeps only the most recent result.
    /// </summary>
    static Vector3 tempPoint = Vector3.zero;
    /// <summary>
    /// Delegates entirely to MapMgr; the returned point is what IsMouseClickAtColliderObj measures
    /// its distance from.
    /// </summary>
    public static Vector3 GetMousePointRaycastPointInTerrian()
    {
        return WELLANO.Map.MapMgr.GetMousePointRaycastPointInTerrain();
    }

    public static Vector3 GetCameraPointRaycastPointInTerrian()
    {
        return WELLANO.Map.MapMgr.GetCameraPointRaycastPointInTerrain();
    }
    
    public static bool IsMouseClickAtColliderObj(Collider collider, float maxDistance)
    {
        // A null collider returns false before any raycast is made, so tempPoint keeps its
        // previous value.
        if (collider == null)
        {
            return false;
        }
        tempPoint = GetMousePointRaycastPointInTerrian();
        // Distance is measured to the bounds center, not the collider surface, and the test is
        // strictly less-than: a hit at (3,0,4) with the center at the origin is 5 away, so
        // maxDistance 5 gives false and 5.01 gives true.
        if (Vector3.Distance(tempPoint, collider.bounds.center) < maxDistance)
            return true;
        return false;
    }

    public static float TerrainSampleHeight(Vector3 pos)
    {
        return WELLANO.Map.MapMgr.TerrainSampleHeight(pos);
    }

    public static string ResLoadBinary(string fileName)
    {
        // Adds the fixed second argument "bin" and returns LoadMapText's text result unchanged.
        return WELLANO.Resource.ResMgr.LoadMapText(fileName,"bin");
    }

    public static string CombinePath(string path1, string path2)
    {
        // If path2 is rooted, Path.Combine returns path2 alone; otherwise it joins the two with
        // the platform separator, so "maps" and "a.bin" become "maps/a.bin" on Unix-style paths.
        return System.IO.Path.Combine(path1, path2);
    }

    #endregion

    //买断编辑模式工具相关
    public static void SceneLoadAddictive(string fileName, int instanceId)
    {
    }

    public static void AddWELLANOCameraDetector2MainCamera()
    {
    }

    public static void EnableHDR(bool enable)
    {
        GameCamera.Instance.EnableHDR(enable);
    }

    public static void EnableWaterSurface(bool enable)
    {
    }

    public static void EnableEnvFog(bool enable, int fogMode)
    {
        
    }

    public static void EnableBloom(bool enable)
    {
        GameCamera.Instance.EnableBloom(enable);
    }

    public static void EnableAntiAliaing(bool enable)
    {
        // Only two modes are reachable from here: true selects temporal antialiasing and false
        // turns antialiasing off.
        if (enable)
            GameCamera.Instance.SetAntiAliaingMode(PostProcessLayer.Antialiasing.TemporalAntialiasing);
        else
            GameCamera.Instance.SetAntiAliaingMode(PostProcessLayer.Antialiasing.None);
    }

    public static void EnablePostProcessLayer(bool enable)
    {

    }

    public static void LoadSceneInfo(string sceneName)
    {
    }
    public static void LoadStaticSceneInfo(string sceneName)
    {
    }

    public static UnityEngine.AsyncOperation SceneLoadAddictiveAsync(string fileName, int instanceId)
    {
        return null;
    }

    public static void SceneUnload(string fileName)
    {

    }

    public static void SceneSetFakeShadowColor(int r, int g, int b, int a)
    {
    }

    public static void SetCurBattleScene(string sceneName)
    {
    }

    public static void SceneLightingmapMode(int lamMode)
    {
    }

    public static void RemoveSceneNormalMap(string sceneName)
    {
    }

    public static void AnimationPlayQueued(GameObject go, string clipName)
    {
    }

    public static void AnimationPlay(GameObject go, string clipName, float animationSpeed, float time, float playmode)
    {

    }

    public static void AnimationStop(GameObject go, string clipName)
    {

    }

    public static void AnimationPause(GameObject go)
    {

    }

    public static void AnimationResume(GameObject go)
    {

    }

    public static float AnimationGetLength(GameObject go, string clipName)
    {
        return 0f;
    }

    public static bool AnimationIsLoop(GameObject go, string clipName)
    {
        return false;
    }

    public static void AnimationSetLoop(GameObject go, string clipName, bool loop)
    {
    }

    public static bool AnimationHasAnim(GameObject go, string clipName)
    {
        return false;
    }

    public static string[] AnimationGetAllClipNames(GameObject go)
    {
        return null;
    }

    public static bool SetAnimationSpeed(GameObject go, string clipName, float speed)
    {
        return false;
    }

    public static void RandomOffsetPlayAnimation(GameObject go, string clipName)
    {
    }

    public static int DateTimeGetNowHour()
    {
        // Local clock hour, 0 to 23; hour and minute come from separate DateTime.Now reads, so
        // calls at 10:59:59.999 and just after can yield 10 and 0.
        return DateTime.Now.Hour;
    }

    public static int DateTimeGetNowMinute()
    {
        return DateTime.Now.Minute;
    }

    public static void ProfilerBegin(string label)
    {

    }

    public static void ProfilerEnd()
    {

    }

    public static GameObject PlaneCreate(float lengthX, float lengthY)
    {
        return null;
    }

    //切换字体颜色
    public static void SwitchSuperTextMeshColor(SuperTextMesh sp, int r, int g, int b, int a)
    {
        var c = new Nk.ColorInfo();
        // Each channel is truncated to its low 8 bits in the default unchecked context, so 300
        // becomes 44 and -1 becomes 255.
        c.color = new Color32((byte)r, (byte)g, (byte)b, (byte)a);
        // A new segment carrying the color is pushed, then the mesh's current text is fed into
        // that segment.
        var seg = sp.PushSegment(c);
        seg.PushString(sp.text);
    }

    public static Matrix4x4 Matrix4x4Mul(Matrix4x4 mulL, Matrix4x4 mulR)
    {
        // Unity composes right to left: transforming a point by the result applies mulR first,
        // then mulL.
        return mulL * mulR;
    }

    public static GameObject GetSubGameObjectByID(int id, string childName)
    {
        return WELLANO.Battle.BattleUtil.GetSubGameObjectByID(id, childName);
    }

    public static GameObject GetSubGameObject(GameObject fatherGo, string childName)
    {
        return WELLANO.Misc.UtilTool.GetSubGameObject(fatherGo, childName);
    }

    public static Vector3 GetWorldToCameraPosition(Vector3 worldPos)
    {
        return WELLANO.Battle.BattleUtil.GetWorldToCameraPosition(worldPos);
    }

    public static float ParticleSystemLength(Transform particle)
    {
        return 0f;
    }

    public static BaseEffectController GetEffectController(GameObject go)
    {
        return go.GetComponent<BaseEffectController>();
    }

    public static void ApplyEffectScaleHierarchy(Transform transform)
    {

    }

    public static void PlayParticleSystem(Transform transform)
    {
        
    }

    public static void StopParticleSystem(Transform transform)
    {
        
    }

    public static void GObjTriggerAnimator(GameObject self, string trigger)
    {
        
    }

    public static Vector3 GetVector3Lerp(Vector3 source, Vector3 target, float t)
    {
        // Vector3.Lerp clamps t to 0..1, so t of 1.5 returns target and -0.5 returns source.
        return Vector3.Lerp(source, target, t);
    }

    public static Quaternion GetFromToQuaternion(Quaternion source, Quaternion target)
    {
        // Only the forward axes of the two rotations are compared, so any roll about forward is
        // ignored.
        Vector3 from = source * Vector3.forward;
        Vector3 to = target * Vector3.forward;

        var transformQuaternion = Quaternion.FromToRotation(source * Vector3.forward, target * Vector3.forward);
        Vector3 axis; float angle;
        transformQuaternion.ToAngleAxis(out angle, out axis);

        // Forward axes within about 0.8 degrees of each other (dot above 0.9999) return the
        // identity rotation.
        if (Vector3.Dot(from, to) > 0.9999f)
        {
            transformQuaternion = Quaternion.identity;
        }
        else
        {
            var newAxis = Vector3.Cross(from, to);
            // Builds a rotation about from×to, folding angles above 180 into 360 minus the angle;
            // for source identity and target yawed 90 degrees, from is (0,0,1), to is (1,0,0),
            // angle is 90 and the axis is (0,1,0), a 90 degree turn about up.
            transformQuaternion = Quaternion.AngleAxis(angle < 180 ? angle : 360f - angle, newAxis);
        }

        return transformQuaternion;
    }

    public static Quaternion QuaternionSlerp(Quaternion source, Quaternion target, float t)
    {
        // Quaternion.Slerp clamps t to 0..1.
        return Quaternion.Slerp(source, target, t);
    }

    public static bool IsSprite(UnityEngine.Object UnityObj)
    {
        // The is test is false for null as well as for any object that is not a Sprite.
        if (UnityObj is Sprite)
            return true;
        return false;
    }

#region LunarServer Tools
    public static bool IsUnityEditor()
    {
        return Application.isEditor;
    }

    public static bool UnityIsWin32InternalVersion()
    {
        return false;
    }

    public static string GetPlatform()
    {
        return "";
    }

    public static void OpenCSLog()
    {
        
    }

    public static bool PlatformIsLowMemoryDevice()
    {
        return false;
    }

    public static bool IsIOSOrTV()
    {
        return false;
    }

    public static bool IsTVMode()
    {
        return false;
    }

    public static bool UnityIsDebugBuild()
    {
        return false;
    }

    public static int GetMachinePerformanceLevel()
    {
        return 0;
    }

    public static bool IsMachineSupported()
    {
        return false;
    }

    public static string GetGameVersion()
    {
        // GetGameVersion and GetGameVersionString both return Application.version, the version
        // string set in Unity's Player Settings.
        return Application.version;
    }

    public static int GetGameVersionForServer()
    {
        return 0;
    }

    public static string GetGameVersionString()
    {
        return Application.version;
    }

    public static string GameConfGetAuthEnv()
    {
        return null;
    }

    public static string GameConfGetAuthTag()
    {
        return null;
    }
#endregion
}
