/*
 * Plays one timed, animated sprite effect at this object by drawing a decal each frame through a
 * renderer chosen from BGCUFastDecalCtrl. Awake resolves the renderer and turns frameName into a
 * list of atlas indices, and OnEnable rewinds the timers. Once the delay has passed, InitStartInfo
 * captures the starting pose once. Update then reads the curves at the normalized time within
 * duration to get color, scale, spin and offset, picks a facing rule from rendererType, advances
 * the frame sequence and draws.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using pmjo.FastDecals;

[AddComponentMenu("GS Fast Decals/Fast Decal Spawner")]
public class BGCUFastDecalSpawner : MonoBehaviour
{
    public BGCUFastDecalCtrl.FastDecalsAtlasRendererList renderer; // The renderer we want to display this sprite
    public float delay; // The time this sprite will take to appear
    public bool loop;
    public float duration = 1; // Duration of the sprite's animation
    public Vector3 localPosition = Vector3.zero;
    public BGCUFastDecalRendererType rendererType = BGCUFastDecalRendererType.STRETCHED_BILLBOARD;
    public Vector3 localRotation = new Vector3(90, 0, 0);
    public Vector3 anchor = Vector3.zero;
    public Vector2 size = new Vector2(5, 5);
    public AnimationCurve scale = new AnimationCurve(new Keyframe[2] { new Keyframe(0, 1), new Keyframe(1, 1) });
    public Gradient color = new Gradient();
    public Vector3 movePosition = Vector3.zero;
    public AnimationCurve moveTrail = new AnimationCurve(new Keyframe[2] { new Keyframe(0, 0), new Keyframe(1, 1) });
    public float rotationJitter;
    public float rotate; 
    public int frameCount = 1; // 序列帧数目
    public int frameTimes = 1;
    public string frameName; // 序列帧命名规则
    public bool follow = true;
    public float test;
    /// <summary>
    /// Atlas indices in playback order, built once in Awake; only entry 0 is used when frameCount
    /// is 1 or less.
    /// </summary>
    List<int> frameIdxList = new List<int>(); // 序列帧表

    /// <summary>
    /// Static switch for every spawner: while true, Update returns before advancing the timer, so
    /// effects freeze instead of skipping ahead.
    /// </summary>
    public static bool stopRendering = false;
    private FastDecalsAtlasRenderer fastDecalsAtlasRenderer;

    /// <summary>
    /// 旋转模式
    /// </summary>
    public enum BGCUFastDecalRendererType
    {
        BILLBOARD,
        STRETCHED_BILLBOARD,
        NORMAL,
        HORIZONTAL_BILLBOARD,
        VERTICAL_BILLBOARD
    }

    private Transform transform;
    private int index;
    private System.Random r = new System.Random();

    private float timer;
    private float frameTimer;
    private float frameInterval;
    private int lastFrameIdx;

    private Vector3 startPos;
    private Quaternion startRotation;
    private float startJitter;
    private bool init = false;
    
    private void Awake()
    {
        transform = GetComponent<Transform>();
        fastDecalsAtlasRenderer = BGCUFastDecalCtrl.Instance.GetRenderer(renderer);
        startPos = transform.position;

        if (fastDecalsAtlasRenderer == null)
        {
            GSELogBase.LogErr("BGCUFastDecalSpawner->fastDecalsAtlasRenderer = null");
            return;
        }

        if (frameCount <= 1)
        {
            int frameIdx = fastDecalsAtlasRenderer.atlas.GetIndexByName(frameName);
            frameIdxList.Add(frameIdx);
        }
        else
        {
            for (int i = 0; i < frameCount; i++)
            {
                // Names get a two-digit, one-based suffix: frameName "hit" with frameCount 3 looks
                // up hit01, hit02 and hit03.
                string frameName_idx = frameName + string.Format("{0:D2}", (i + 1));
                int frameIdx = fastDecalsAtlasRenderer.atlas.GetIndexByName(frameName_idx);
                frameIdxList.Add(frameIdx);
            }
        }
    }

    private void OnEnable()
    {
        timer = 0;
        lastFrameIdx = 0;
        frameTimer = 0;
        // Clearing init makes the first frame after the delay capture start position, rotation and
        // jitter again, so a reused object restarts from where it now sits.
        init = false;
    }

    private void InitStartInfo()
    {
        if (!init)
        {
            transform = GetComponent<Transform>();
            startPos = transform.position;
            startRotation = transform.rotation;
            // NextDouble is in [0, 1), so the jitter falls in [-rotationJitter, rotationJitter)
            // and stays fixed for this play.
            startJitter = (float)(2 * r.NextDouble() - 1) * rotationJitter;
            init = true;
        }
    }

    private void Update()
    {
        if (BGCUFastDecalSpawner.stopRendering)
        {
            return;
        }

        if (fastDecalsAtlasRenderer == null)
        {
            return;
        }

        timer += Time.deltaTime;
        if (timer < delay)
        {
            return;
        }

        InitStartInfo();

        if (!loop)
        {
            if (timer > delay + duration)
            {
                return;
            }
        }

        // Time since the delay, wrapped into one duration: delay 0.5, duration 2 and timer 3.1
        // give 0.6, so every curve is read at 0.3. Non-looping effects never wrap, because they
        // returned above.
        float startTime = (timer - delay) % duration;

        Color32 c = color.Evaluate(startTime / duration);
        float s = scale.Evaluate(startTime / duration);
        float a = rotate * (startTime / duration);
        // The trail turns with the object's current rotation even when follow is off, and
        // moveTrail scales it at the same normalized time.
        Vector3 trail = transform.rotation * movePosition * moveTrail.Evaluate(startTime / duration);

        Quaternion rotationY = Quaternion.Euler(localRotation.x, localRotation.y + 270, localRotation.z + startJitter + a);
        Quaternion finalRotation;

        // With no main camera the frame is skipped, although the timer has already advanced.
        if (Camera.main == null)
        {
            return;
        }

        Quaternion cameraRotation = Camera.main.transform.rotation;
        Vector3 cameraPos = Camera.main.transform.position;
        Quaternion parentRotation = transform.rotation;

        if (!follow)
        {
            parentRotation = startRotation;
        }

        switch (rendererType)
        {
            // The billboard, horizontal and vertical modes all take the camera's rotation, then
            // roll the sprite about its own z by localRotation.z plus jitter and spin.
            case BGCUFastDecalRendererType.BILLBOARD:
                Quaternion localRotationV = Quaternion.Euler(0, 0, localRotation.z + startJitter + a);
                Quaternion parentRotationV = Quaternion.Euler(cameraRotation.eulerAngles);
                finalRotation = parentRotationV * localRotationV;
                break;
            case BGCUFastDecalRendererType.STRETCHED_BILLBOARD:
                // Stretched mode keeps the parent's forward axis and rolls about it toward the
                // camera. axis2 is perpendicular to both the view direction and forward, and axis3
                // lies in their shared plane, perpendicular to forward.
                Vector3 p = parentRotation * Vector3.forward;
                Vector3 t = cameraPos - transform.position;
                Vector3 axis2 = Vector3.Cross(t, p);
                Vector3 axis3 = Vector3.Cross(axis2, p);
                float z = Vector3.Angle(parentRotation * Vector3.right, -axis3);
                // Vector3.Angle is unsigned (0 to 180), so the roll direction comes only from this
                // range test on the parent's Euler z.
                if (parentRotation.eulerAngles.z > 45 && parentRotation.eulerAngles.z < 225)
                {
                    z = -z;
                }
                Quaternion localRotationS = Quaternion.Euler(0, 0, z);
                finalRotation = parentRotation * localRotationS * rotationY;
                break;
            case BGCUFastDecalRendererType.HORIZONTAL_BILLBOARD:
                Quaternion localRotationH = Quaternion.Euler(0, 0, localRotation.z + startJitter + a);
                Quaternion parentRotationH = Quaternion.Euler(cameraRotation.eulerAngles);
                finalRotation = parentRotationH * localRotationH;
                break;
            case BGCUFastDecalRendererType.VERTICAL_BILLBOARD:
                Quaternion localRotationVB = Quaternion.Euler(0, 0, localRotation.z + startJitter + a);
                Quaternion parentRotationVB = Quaternion.Euler(cameraRotation.eulerAngles);
                finalRotation = parentRotationVB * localRotationVB;
                break;
            case BGCUFastDecalRendererType.NORMAL:
                finalRotation = parentRotation * rotationY;
                break;
            default:
                finalRotation = parentRotation * rotationY;
                break;
        }
        // localPosition is added in world axes without rotation, while the anchor offset is
        // rotated and scaled by half the current scale value.
        Vector3 centerPos = transform.position + localPosition + trail + parentRotation * anchor * s * 0.5f;
        if (!follow)
        {
            centerPos = startPos + localPosition + trail + parentRotation * anchor * s * 0.5f;
        }

        // 序列帧，在持续时间内，序列帧轮播frameTimes次
        if (frameCount <= 1)
        {
            index = frameIdxList[0];
        }
        else
        {
            index = frameIdxList[lastFrameIdx];
            // Each frame lasts duration / frameTimes / frameCount; duration 1, frameTimes 2 and
            // frameCount 5 give 0.1 s, so the sequence plays twice per duration.
            frameInterval = (duration / frameTimes) / frameCount;
            frameTimer += Time.deltaTime;

            if (frameTimer >= frameInterval)
            {
                // The index drawn this frame was read before this advance. Resetting to 0 rather
                // than subtracting drops leftover time, so each frame shows for at least one
                // interval.
                lastFrameIdx = (lastFrameIdx + 1) % frameCount;
                frameTimer = 0;
            }
        }

        fastDecalsAtlasRenderer.DrawDecal(centerPos, size * s, index, c, finalRotation);
    }
}
