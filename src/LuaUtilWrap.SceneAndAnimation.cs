/*
 * Adapts each LuaUtil method into a Lua C function. Every wrapper checks the exact argument count,
 * reads its arguments from the Lua stack by 1-based position and converts them to the C# parameter
 * types. It then calls the matching LuaUtil method and pushes any result back. The int each
 * wrapper returns tells Lua how many results were pushed: 1 for value-returning methods and 0 for
 * void ones. Lua numbers arrive as doubles, so int and float parameters come from narrowing casts,
 * and no state is kept between calls.
 */
using System;
using UnityEngine;
using LuaInterface;

public partial class LuaUtilWrap
{
    /// <summary>
    /// The attribute lets this static method be handed to native Lua as a LuaCSFunction callback
    /// under ahead-of-time compilation, where a managed delegate cannot otherwise be marshalled to
    /// native code.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int GetMousePointRaycastPointInTerrian(IntPtr L)
    {
        // Zero arguments are expected; the count is checked first, before anything is read from
        // the stack.
        LuaScriptMgr.CheckArgsCount(L, 0);
        Vector3 point = LuaUtil.GetMousePointRaycastPointInTerrian();
        LuaScriptMgr.Push(L, point);
        // One result, the Vector3 pushed above, is handed back to the Lua caller.
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int GetCameraPointRaycastPointInTerrian(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 0);
        // Same shape as the mouse variant, but the point comes from the camera's terrain raycast.
        Vector3 point = LuaUtil.GetCameraPointRaycastPointInTerrian();
        LuaScriptMgr.Push(L, point);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int IsMouseClickAtColliderObj(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        // Position 1 must hold a Collider, and it is cast to one here; LuaUtil returns false when
        // it is null.
        Collider collider = (Collider)LuaScriptMgr.GetUnityObject(L, 1, typeof(Collider));
        // Narrowing the Lua double to float keeps about seven significant digits, ample for a
        // distance threshold.
        float maxDistance = (float)LuaScriptMgr.GetNumber(L, 2);
        bool result = LuaUtil.IsMouseClickAtColliderObj(collider, maxDistance);
        LuaScriptMgr.Push(L, result);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int TerrainSampleHeight(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        // GetVector3 reads the Lua-side vector at position 1 into a Unity Vector3.
        Vector3 pos = LuaScriptMgr.GetVector3(L, 1);
        float height = LuaUtil.TerrainSampleHeight(pos);
        LuaScriptMgr.Push(L, height);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int ResLoadBinary(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        // The file name is passed through untouched; the "bin" argument is added inside LuaUtil,
        // not here.
        string fileName = LuaScriptMgr.GetLuaString(L, 1);
        string content = LuaUtil.ResLoadBinary(fileName);
        LuaScriptMgr.Push(L, content);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int CombinePath(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        string path1 = LuaScriptMgr.GetLuaString(L, 1);
        string path2 = LuaScriptMgr.GetLuaString(L, 2);
        // Argument order is kept: position 1 is the base path and position 2 the part appended to
        // it.
        string path = LuaUtil.CombinePath(path1, path2);
        LuaScriptMgr.Push(L, path);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int SceneLoadAddictive(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        string fileName = LuaScriptMgr.GetLuaString(L, 1);
        // The (int) cast truncates toward zero, so 2.9 becomes 2 and -2.9 becomes -2.
        int instanceId = (int)LuaScriptMgr.GetNumber(L, 2);
        LuaUtil.SceneLoadAddictive(fileName, instanceId);
        // Returning 0 means the Lua caller receives no values.
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int AddGSECameraDetector2MainCamera(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 0);
        LuaUtil.AddGSECameraDetector2MainCamera();
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int EnableHDR(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        // GetBoolean reads position 1 as a Lua boolean before it is forwarded through LuaUtil to
        // GameCamera.
        bool enable = LuaScriptMgr.GetBoolean(L, 1);
        LuaUtil.EnableHDR(enable);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int EnableWaterSurface(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        bool enable = LuaScriptMgr.GetBoolean(L, 1);
        LuaUtil.EnableWaterSurface(enable);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int EnableEnvFog(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        bool enable = LuaScriptMgr.GetBoolean(L, 1);
        // Fog mode is truncated like the other integer arguments, so 1.0 and 1.7 both arrive as 1.
        int fogMode = (int)LuaScriptMgr.GetNumber(L, 2);
        LuaUtil.EnableEnvFog(enable, fogMode);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int EnableBloom(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        bool enable = LuaScriptMgr.GetBoolean(L, 1);
        LuaUtil.EnableBloom(enable);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int EnableAntiAliaing(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        // In LuaUtil, true selects temporal antialiasing and false selects none; no other mode can
        // be chosen through this entry.
        bool enable = LuaScriptMgr.GetBoolean(L, 1);
        LuaUtil.EnableAntiAliaing(enable);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int EnablePostProcessLayer(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        bool enable = LuaScriptMgr.GetBoolean(L, 1);
        LuaUtil.EnablePostProcessLayer(enable);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int LoadSceneInfo(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        string sceneName = LuaScriptMgr.GetLuaString(L, 1);
        LuaUtil.LoadSceneInfo(sceneName);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int LoadStaticSceneInfo(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        string sceneName = LuaScriptMgr.GetLuaString(L, 1);
        LuaUtil.LoadStaticSceneInfo(sceneName);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int SceneLoadAddictiveAsync(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        string fileName = LuaScriptMgr.GetLuaString(L, 1);
        int instanceId = (int)LuaScriptMgr.GetNumber(L, 2);
        // The result is pushed with PushObject because AsyncOperation is a plain managed object,
        // not a UnityEngine.Object.
        AsyncOperation operation = LuaUtil.SceneLoadAddictiveAsync(fileName, instanceId);
        LuaScriptMgr.PushObject(L, operation);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int SceneUnload(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        string fileName = LuaScriptMgr.GetLuaString(L, 1);
        LuaUtil.SceneUnload(fileName);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int SceneSetFakeShadowColor(IntPtr L)
    {
        // Four numbers are read in the order red, green, blue and alpha, each truncated to int.
        LuaScriptMgr.CheckArgsCount(L, 4);
        int r = (int)LuaScriptMgr.GetNumber(L, 1);
        int g = (int)LuaScriptMgr.GetNumber(L, 2);
        int b = (int)LuaScriptMgr.GetNumber(L, 3);
        int alpha = (int)LuaScriptMgr.GetNumber(L, 4);
        LuaUtil.SceneSetFakeShadowColor(r, g, b, alpha);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int SetCurBattleScene(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        string sceneName = LuaScriptMgr.GetLuaString(L, 1);
        LuaUtil.SetCurBattleScene(sceneName);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int SceneLightingmapMode(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        // The mode number is truncated to int before it is forwarded.
        int lamMode = (int)LuaScriptMgr.GetNumber(L, 1);
        LuaUtil.SceneLightingmapMode(lamMode);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int RemoveSceneNormalMap(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        string sceneName = LuaScriptMgr.GetLuaString(L, 1);
        LuaUtil.RemoveSceneNormalMap(sceneName);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int AnimationPlayQueued(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        // Position 1 is read as a GameObject and position 2 as the clip name; the animation
        // wrappers below share this layout.
        GameObject go = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
        string clipName = LuaScriptMgr.GetLuaString(L, 2);
        LuaUtil.AnimationPlayQueued(go, clipName);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int AnimationPlay(IntPtr L)
    {
        // Five arguments are required, in the order object, clip name, speed, time and play mode;
        // play mode is read as a float to match LuaUtil's signature.
        LuaScriptMgr.CheckArgsCount(L, 5);
        GameObject go = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
        string clipName = LuaScriptMgr.GetLuaString(L, 2);
        float animationSpeed = (float)LuaScriptMgr.GetNumber(L, 3);
        float time = (float)LuaScriptMgr.GetNumber(L, 4);
        float playmode = (float)LuaScriptMgr.GetNumber(L, 5);
        LuaUtil.AnimationPlay(go, clipName, animationSpeed, time, playmode);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int AnimationStop(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        GameObject go = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
        string clipName = LuaScriptMgr.GetLuaString(L, 2);
        LuaUtil.AnimationStop(go, clipName);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int AnimationPause(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        GameObject go = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
        LuaUtil.AnimationPause(go);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int AnimationResume(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        GameObject go = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
        LuaUtil.AnimationResume(go);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int AnimationGetLength(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        GameObject go = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
        string clipName = LuaScriptMgr.GetLuaString(L, 2);
        float length = LuaUtil.AnimationGetLength(go, clipName);
        // The float length is pushed back as a Lua number.
        LuaScriptMgr.Push(L, length);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int AnimationIsLoop(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        GameObject go = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
        string clipName = LuaScriptMgr.GetLuaString(L, 2);
        bool isLoop = LuaUtil.AnimationIsLoop(go, clipName);
        LuaScriptMgr.Push(L, isLoop);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int AnimationSetLoop(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 3);
        GameObject go = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
        string clipName = LuaScriptMgr.GetLuaString(L, 2);
        // The third argument is read as a Lua boolean, not a number.
        bool loop = LuaScriptMgr.GetBoolean(L, 3);
        LuaUtil.AnimationSetLoop(go, clipName, loop);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int AnimationHasAnim(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        GameObject go = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
        string clipName = LuaScriptMgr.GetLuaString(L, 2);
        bool hasAnim = LuaUtil.AnimationHasAnim(go, clipName);
        LuaScriptMgr.Push(L, hasAnim);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int AnimationGetAllClipNames(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        GameObject go = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
        string[] clipNames = LuaUtil.AnimationGetAllClipNames(go);
        // The whole string array is pushed as a single value, so the wrapper still reports one
        // result.
        LuaScriptMgr.PushArray(L, clipNames);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int SetAnimationSpeed(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 3);
        GameObject go = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
        string clipName = LuaScriptMgr.GetLuaString(L, 2);
        float speed = (float)LuaScriptMgr.GetNumber(L, 3);
        // Speed is narrowed to float, and LuaUtil's boolean result is returned to Lua.
        bool result = LuaUtil.SetAnimationSpeed(go, clipName, speed);
        LuaScriptMgr.Push(L, result);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int RandomOffsetPlayAnimation(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        GameObject go = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
        string clipName = LuaScriptMgr.GetLuaString(L, 2);
        LuaUtil.RandomOffsetPlayAnimation(go, clipName);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int DateTimeGetNowHour(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 0);
        // The hour comes from the device's local clock, 0 to 23.
        int hour = LuaUtil.DateTimeGetNowHour();
        LuaScriptMgr.Push(L, hour);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int DateTimeGetNowMinute(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 0);
        // The minute, 0 to 59, is read with its own clock query, separate from the hour.
        int minute = LuaUtil.DateTimeGetNowMinute();
        LuaScriptMgr.Push(L, minute);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int ProfilerBegin(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        // The label string is read from position 1 and forwarded as is.
        string label = LuaScriptMgr.GetLuaString(L, 1);
        LuaUtil.ProfilerBegin(label);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int ProfilerEnd(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 0);
        LuaUtil.ProfilerEnd();
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int PlaneCreate(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        // Both lengths are narrowed from double to float.
        float lengthX = (float)LuaScriptMgr.GetNumber(L, 1);
        float lengthY = (float)LuaScriptMgr.GetNumber(L, 2);
        GameObject plane = LuaUtil.PlaneCreate(lengthX, lengthY);
        // The cast to UnityEngine.Object selects the Push overload for Unity objects.
        LuaScriptMgr.Push(L, (UnityEngine.Object)plane);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int SwitchSuperTextMeshColor(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 5);
        // Position 1 must be a SuperTextMesh; positions 2 to 5 are the color channels.
        SuperTextMesh textMesh = (SuperTextMesh)LuaScriptMgr.GetUnityObject(L, 1, typeof(SuperTextMesh));
        // Channels are truncated to int here and then to a byte inside LuaUtil, so 255.9 becomes
        // 255 and 256 becomes 0.
        int r = (int)LuaScriptMgr.GetNumber(L, 2);
        int g = (int)LuaScriptMgr.GetNumber(L, 3);
        int b = (int)LuaScriptMgr.GetNumber(L, 4);
        int alpha = (int)LuaScriptMgr.GetNumber(L, 5);
        LuaUtil.SwitchSuperTextMeshColor(textMesh, r, g, b, alpha);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int Matrix4x4Mul(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        // Matrices travel as .NET objects, so GetNetObject yields an object and the cast unboxes
        // it to Matrix4x4.
        Matrix4x4 mulL = (Matrix4x4)LuaScriptMgr.GetNetObject(L, 1, typeof(Matrix4x4));
        Matrix4x4 mulR = (Matrix4x4)LuaScriptMgr.GetNetObject(L, 2, typeof(Matrix4x4));
        Matrix4x4 result = LuaUtil.Matrix4x4Mul(mulL, mulR);
        // PushValue sends the struct result back by value, matching how the operands were read.
        LuaScriptMgr.PushValue(L, result);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int GetSubGameObjectByID(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        // The id is truncated to int before the lookup.
        int id = (int)LuaScriptMgr.GetNumber(L, 1);
        string childName = LuaScriptMgr.GetLuaString(L, 2);
        GameObject child = LuaUtil.GetSubGameObjectByID(id, childName);
        // The cast to UnityEngine.Object selects the Unity-object Push overload, as for the other
        // GameObject results.
        LuaScriptMgr.Push(L, (UnityEngine.Object)child);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int GetSubGameObject(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        GameObject fatherGo = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
        string childName = LuaScriptMgr.GetLuaString(L, 2);
        GameObject child = LuaUtil.GetSubGameObject(fatherGo, childName);
        LuaScriptMgr.Push(L, (UnityEngine.Object)child);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int GetWorldToCameraPosition(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        // BattleUtil converts the world position through LuaUtil, and the camera-space result is
        // pushed as a vector.
        Vector3 worldPos = LuaScriptMgr.GetVector3(L, 1);
        Vector3 cameraPos = LuaUtil.GetWorldToCameraPosition(worldPos);
        LuaScriptMgr.Push(L, cameraPos);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int ParticleSystemLength(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        // The argument is read as a Transform, not as a ParticleSystem component.
        Transform particle = (Transform)LuaScriptMgr.GetUnityObject(L, 1, typeof(Transform));
        float length = LuaUtil.ParticleSystemLength(particle);
        LuaScriptMgr.Push(L, length);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int GetEffectController(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        GameObject go = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
        // GetComponent yields the first BaseEffectController on the object, or null when none is
        // attached, and that value is pushed either way.
        BaseEffectController controller = LuaUtil.GetEffectController(go);
        LuaScriptMgr.Push(L, (UnityEngine.Object)controller);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int ApplyEffectScaleHierarchy(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        // The Transform at position 1 is forwarded as the root of the hierarchy.
        Transform transform = (Transform)LuaScriptMgr.GetUnityObject(L, 1, typeof(Transform));
        LuaUtil.ApplyEffectScaleHierarchy(transform);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int PlayParticleSystem(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        Transform transform = (Transform)LuaScriptMgr.GetUnityObject(L, 1, typeof(Transform));
        LuaUtil.PlayParticleSystem(transform);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int StopParticleSystem(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        Transform transform = (Transform)LuaScriptMgr.GetUnityObject(L, 1, typeof(Transform));
        LuaUtil.StopParticleSystem(transform);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int GObjTriggerAnimator(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        // Position 1 is the GameObject and position 2 the trigger name.
        GameObject self = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
        string trigger = LuaScriptMgr.GetLuaString(L, 2);
        LuaUtil.GObjTriggerAnimator(self, trigger);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int GetVector3Lerp(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 3);
        Vector3 source = LuaScriptMgr.GetVector3(L, 1);
        Vector3 target = LuaScriptMgr.GetVector3(L, 2);
        // t is narrowed to float; LuaUtil's Vector3.Lerp clamps it to 0..1.
        float t = (float)LuaScriptMgr.GetNumber(L, 3);
        Vector3 result = LuaUtil.GetVector3Lerp(source, target, t);
        LuaScriptMgr.Push(L, result);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int GetFromToQuaternion(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        // GetQuaternion reads the Lua-side rotations at positions 1 and 2.
        Quaternion source = LuaScriptMgr.GetQuaternion(L, 1);
        Quaternion target = LuaScriptMgr.GetQuaternion(L, 2);
        // The result turns source's forward axis toward target's, ignoring roll, as computed in
        // LuaUtil.
        Quaternion result = LuaUtil.GetFromToQuaternion(source, target);
        LuaScriptMgr.Push(L, result);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int QuaternionSlerp(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 3);
        Quaternion source = LuaScriptMgr.GetQuaternion(L, 1);
        Quaternion target = LuaScriptMgr.GetQuaternion(L, 2);
        // t is narrowed to float; Quaternion.Slerp clamps it to 0..1.
        float t = (float)LuaScriptMgr.GetNumber(L, 3);
        Quaternion result = LuaUtil.QuaternionSlerp(source, target, t);
        LuaScriptMgr.Push(L, result);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int IsSprite(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        // The argument is read as the base UnityEngine.Object so any Unity asset can be tested;
        // the Sprite check happens in LuaUtil.
        UnityEngine.Object unityObj = LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.Object));
        bool result = LuaUtil.IsSprite(unityObj);
        LuaScriptMgr.Push(L, result);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int IsUnityEditor(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 0);
        // Application.isEditor is true only when running inside the Unity editor.
        bool result = LuaUtil.IsUnityEditor();
        LuaScriptMgr.Push(L, result);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int UnityIsWin32InternalVersion(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 0);
        bool result = LuaUtil.UnityIsWin32InternalVersion();
        LuaScriptMgr.Push(L, result);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int GetPlatform(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 0);
        string platform = LuaUtil.GetPlatform();
        LuaScriptMgr.Push(L, platform);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int OpenCSLog(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 0);
        LuaUtil.OpenCSLog();
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int PlatformIsLowMemoryDevice(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 0);
        bool result = LuaUtil.PlatformIsLowMemoryDevice();
        LuaScriptMgr.Push(L, result);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int IsIOSOrTV(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 0);
        bool result = LuaUtil.IsIOSOrTV();
        LuaScriptMgr.Push(L, result);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int IsTVMode(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 0);
        bool result = LuaUtil.IsTVMode();
        LuaScriptMgr.Push(L, result);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int UnityIsDebugBuild(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 0);
        bool result = LuaUtil.UnityIsDebugBuild();
        LuaScriptMgr.Push(L, result);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int GetMachinePerformanceLevel(IntPtr L)
    {
        // The level is pushed as a Lua number.
        LuaScriptMgr.CheckArgsCount(L, 0);
        int level = LuaUtil.GetMachinePerformanceLevel();
        LuaScriptMgr.Push(L, level);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int IsMachineSupported(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 0);
        bool result = LuaUtil.IsMachineSupported();
        LuaScriptMgr.Push(L, result);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int GetGameVersion(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 0);
        // GetGameVersion and GetGameVersionString push the same Application.version string.
        string version = LuaUtil.GetGameVersion();
        LuaScriptMgr.Push(L, version);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int GetGameVersionForServer(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 0);
        // The server version is an int, so Lua receives a number rather than a string.
        int version = LuaUtil.GetGameVersionForServer();
        LuaScriptMgr.Push(L, version);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int GetGameVersionString(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 0);
        string version = LuaUtil.GetGameVersionString();
        LuaScriptMgr.Push(L, version);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int GameConfGetAuthEnv(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 0);
        string authEnv = LuaUtil.GameConfGetAuthEnv();
        LuaScriptMgr.Push(L, authEnv);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int GameConfGetAuthTag(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 0);
        string authTag = LuaUtil.GameConfGetAuthTag();
        LuaScriptMgr.Push(L, authTag);
        // As in every value-returning wrapper, exactly one value was pushed, so 1 is returned.
        return 1;
    }
}
