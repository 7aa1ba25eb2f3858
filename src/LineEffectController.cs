/*
 * Draws a jittering line with a LineRenderer from an attacker anchor to one or more target
 * anchors, with optional animated appearing and disappearing. Each frame, Update first pushes the
 * main line's endpoints, state and timing settings into child sublines and runs their UpdateAll,
 * then runs its own. UpdateAll resolves the endpoints through UpdateLineParams and steps the state
 * machine. During transitions a ChangeMode_Base trigger redraws the line; once Actived, the line
 * redraws itself and rescales its texture. Endpoints come from inspector Transforms or from object
 * ids and anchor names set by SetAtker and AddTarget, and the inspector Transforms take priority
 * while they are set.
 */
using DG.Tweening;
using System;
using System.Collections.Generic;
using UnityEngine;
using Random = UnityEngine.Random;

public enum AppearMode
{
    DirectlyShow,
    WidthIncrease,
    LengthIncrease_Start,
    LengthIncrease_End
}

public enum DisappearMode
{
    DirectlyHide,
    WidthDecrease,
    LengthDecrease_Start,
    LengthDecrease_End
}

/// <summary>
/// Lifecycle stepped in UpdateAll. InActive skips all work. WillActive becomes Activing when an
/// appear trigger exists, or goes straight to Actived. Actived draws every frame. WillDie, Dying
/// and Dead mirror this for disappearing, and Dead keeps the line hidden.
/// </summary>
public enum LineEffectState
{
    InActive,
    WillActive,
    Activing,
    Actived,
    WillDie,
    Dying,
    Dead
}

[RequireComponent(typeof(LineRenderer))]
public class LineEffectController : GSEMonoBehaviour
{
    private LineRenderer lRenderer;

    private LineRenderer LRenderer
    {
        get
        {
            if (lRenderer == null)
            {
                lRenderer = this.gameObject.GetComponent<LineRenderer>();
            }
            return lRenderer;
        }
    }

    private Material mat;

    private Material Mat
    {
        get
        {
            if (mat == null)
            {
                // Reading LineRenderer.material gives this renderer its own material instance, so
                // the _LWRatio set in UpdateScaleUV affects only this line.
                mat = LRenderer.material;
            }
            return mat;
        }
    }

    /// <summary>
    /// Inspector endpoints. While atkerTrans is set, it overrides the id-based attacker in
    /// UpdateLineParams, and a non-empty tragetsTrans rebuilds the target list every frame.
    /// </summary>
    public Transform atkerTrans;
    public Transform[] tragetsTrans;
    /// <summary>
    /// Id and anchor-name pairs that are resolved to Transforms again every frame; lastPos keeps
    /// the last good position for frames where the Transform is missing.
    /// </summary>
    private PointInfo atker   = new PointInfo();
    private List<PointInfo> targets = new List<PointInfo>();

    public float amplitudeStart;
    public float amplitudeEnd;
    /// <summary>
    /// Points per segment, counting both ends; UpdateLineParams raises anything below 2 to 2.
    /// </summary>
    public int linePointCount = 2;

    /// <summary>
    /// Noise refreshes per second. freshTimer counts down to the next refresh, and isFresh tells
    /// the next draw to regenerate the cached noise.
    /// </summary>
    public float freshFrameRate;
    private float freshTimer;
    private bool  isFresh = true;

    /// <summary>
    /// lineTotalLength is the straight attacker-to-target distance, and lineRealTotalLength is that
    /// distance stretched by the texture ratios; only the single-target path sets them.
    /// </summary>
    private float lineTotalLength;
    private float lineRealTotalLength;
    /// <summary>
    /// Drawn start and end points computed by UpdateLineParams and read by the renderer code and
    /// the appear/disappear triggers.
    /// </summary>
    private Vector3 realStart = Vector3.zero;
    private List<Vector3> realEnds = new List<Vector3>();

    public float startWidth = 1;
    public float endWidth   = 1;

    /// <summary>
    /// Clamped to 0..1 and used to stretch the drawn line beyond its endpoints; with several
    /// targets they are forced back to 0 and 1.
    /// </summary>
    public float textureStartRatio;
    public float textureEndRatio = 1;
    /// <summary>
    /// World length the texture spans once; UpdateScaleUV divides the drawn length by it.
    /// </summary>
    public float textureStandardLength = 10;

    public AppearMode appearMode;
    public float       appearDuration;
    /// <summary>
    /// Running appear animation, non-null only between WillActive and Actived, and released by its
    /// done callback or DeleteAppearTrigger.
    /// </summary>
    private ChangeMode_Base _appearTrigger;

    public DisappearMode disappearMode = DisappearMode.WidthDecrease;
    public float disappearDuration = 0.25f;
    private ChangeMode_Base _disappearTrigger;

    public  LineEffectState    state;
    public  bool     autoRun;
    /// <summary>
    /// Only a main line runs UpdateAll from its own Update; a subline with main false is driven by
    /// its parent and is drawn offset by its position relative to it.
    /// </summary>
    public  bool     main = true;
    /// <summary>
    /// Fraction, clamped to 0..1, of a subline's offset that is applied at the target ends; the
    /// start always gets the full offset.
    /// </summary>
    public  float    subOffsetScale = 0.5f;

    private List<LineEffectController> sublines = new List<LineEffectController>();
    /// <summary>
    /// Cached vertical noise, one list per segment. The first and last entries hold endpoint
    /// values, and the interior entries hold offsets that are reused until the next refresh.
    /// </summary>
    private List<List<float>> amplitudeValue = new List<List<float>>();
    
    private void Start()
    {
        // This is float division, so a freshFrameRate of 0 gives positive infinity; the timer then
        // never expires and the noise drawn first is kept.
        freshTimer = 1 / freshFrameRate;
        // Only direct children are collected, and only once, so sublines added later are not
        // picked up.
        for (int i = 0; i < transform.childCount; i++)
        {
            LineEffectController child = transform.GetChild(i).GetComponent<LineEffectController>();
            if (child != null)
            {
                sublines.Add(child);
            }
        }

        UpdateSubLinesParams();
    }

    private void OnEnable()
    {
        // Enabling with autoRun restarts the appear sequence; without it, the state has to come
        // from UpdateState or a parent line.
        if (autoRun)
        {
            state = LineEffectState.WillActive;
        }
    }

    private void OnDisable()
    {
        // Sublines are cleared first. Clear sets InActive, so UpdateAll returns early until the
        // line is started again.
        for (int i = 0; i < sublines.Count; i++)
        {
            sublines[i].Clear();
        }
        Clear();
    }

    public void Clear()
    {
        atker.Clear();
        targets.Clear();
        state = LineEffectState.InActive;
        LRenderer.positionCount = 0;
        lineTotalLength = 0;
        lineRealTotalLength = 0;
    }

    /// <summary>
    /// Falls back to the "root" anchor when the named one is missing. widthMultiplier is taken from
    /// the attacker object's x scale times endWidth even if no anchor resolves.
    /// </summary>
    public void SetAtker(int atkId, string atkNodeName = "weapon_01")
    {
        Transform atkTrans = LineEffectCommonFunc.GetTransformWithAnchorName(atkId, atkNodeName);

        GameObject atkParent = BGObjectInstanceIDManager.GetInstance().GetObjectByInstanceID(atkId);
        if(atkParent != null && LRenderer != null)
        {
            LRenderer.widthMultiplier = atkParent.transform.localScale.x * endWidth;
        }

        if (atkTrans == null)
        {
            atkNodeName = "root";
            atkTrans = LineEffectCommonFunc.GetTransformWithAnchorName(atkId , atkNodeName);
        }

        if (atkTrans != null)
        {
            atker.trans = atkTrans;
            atker.id = atkId;
            atker.nodeName = atkNodeName;
            atker.lastPos = Vector3.zero;

            // Clearing the inspector attacker stops it from overriding this id-based attacker in
            // UpdateLineParams.
            atkerTrans = null;
        }
        else
        {
            atker.Clear();
        }
    }

    public void ClearAllTargets()
    {
        targets.Clear();
    }

    /// <summary>
    /// Tries the given anchor, then "chest01", then "root", and appends the first one found.
    /// Targets accumulate until ClearAllTargets, and nothing is added if no anchor resolves.
    /// </summary>
    public void AddTarget(int tarId , string tarNodeName = "Bip01 Spine1")
    {
        Transform tarTrans = LineEffectCommonFunc.GetTransformWithAnchorName(tarId, tarNodeName);
        
        if (tarTrans == null)
        {
            tarNodeName = "chest01";
            tarTrans = LineEffectCommonFunc.GetTransformWithAnchorName(tarId , tarNodeName);
        }

        if (tarTrans == null)
        {
            tarNodeName = "root";
            tarTrans = LineEffectCommonFunc.GetTransformWithAnchorName(tarId, tarNodeName);
        }

        if (tarTrans != null)
        {
            PointInfo target = new PointInfo()
            {
                trans    = tarTrans,
                id       = tarId,
                nodeName = tarNodeName,
                lastPos  = Vector3.zero
            };
            targets.Add(target);
            // The inspector array has to be empty, or UpdateLineParams would rebuild the targets
            // from it and drop this one.
            ClearAllTargets_Editor();
        }
    }

    public void ClearAllTargets_Editor()
    {
        if (tragetsTrans.Length > 0)
        {
            Array.Clear(tragetsTrans,0, tragetsTrans.Length);
            tragetsTrans = new Transform[0];
        }
    }

    private void SetAtker_Editor(Transform atkTrans, string atkNodeName = "weapon_01")
    {
        if (atkTrans != null)
        {
            atkerTrans = atkTrans;
        }
        else
        {
            atkerTrans = null;
        }
    }


    private void SetTargetCount_Editor(int count)
    {
        tragetsTrans = new Transform[count];
    }

    private void AddTarget_Editor(int index , Transform tarTrans , string tarNodeName = "Bip01 Spine1")
    {
        // A null transform leaves its slot empty.
        if (tarTrans != null)
        {
            tragetsTrans.SetValue(tarTrans, index);
        }
    }

    public void UpdateState(LineEffectState effectState)
    {
        this.state = effectState;
    }

    public void UpdateAppearMode(AppearMode m)
    {
        this.appearMode = m;
    }

    public void UpdateAppearDuration(float dur)
    {
        this.appearDuration = dur;
    }

    public void UpdateDisappearMode(DisappearMode m)
    {
        this.disappearMode = m;
    }

    public void UpdateDisappearDuration(float dur)
    {
        this.disappearDuration = dur;
    }

    private void Update()
    {
        // Sublines get this frame's state and endpoints before their UpdateAll runs, and only then
        // does the main line update itself.
        UpdateSubLinesParams();
        UpdateSubLines();
        if (main)
        {
            UpdateAll();
        }
    }

    private void UpdateAll()
    {
        if (state == LineEffectState.InActive)
        {
            return;
        }
        
        // Counts down to the next noise refresh; isFresh stays true until a draw in the Actived
        // state uses it up.
        freshTimer -= Time.deltaTime;
        if (freshTimer <= 0)
        {
            isFresh = true;
            freshTimer = 1 / freshFrameRate;
        }

        //更新信息，数据，计算长度等
        bool command = UpdateLineParams();
        // When endpoints can't be resolved or the stretched line is longer than 40 units, the line
        // is hidden and the state machine does not advance this frame.
        if (!command || GetLineLength() > 40)
        {
            LRenderer.positionCount = 0;
            return;
        }

        // A mode with no animation, or a zero duration, jumps straight to the final state in the
        // same frame.
        if (state == LineEffectState.WillActive)
        {
            if (appearMode == AppearMode.DirectlyShow || appearDuration == 0)
            {
                state = LineEffectState.Actived;
            }
        }

        if (state == LineEffectState.WillDie)
        {
            if (disappearMode == DisappearMode.DirectlyHide || disappearDuration == 0)
            {
                state = LineEffectState.Dead;
            }
        }

        // Each helper checks the state itself, so this chain can take a line from WillActive
        // through Activing to Actived in one frame if the trigger finishes on its first update.
        CreateAppearTrigger();
        if (state == LineEffectState.Activing)
        {
            UpdateAppear();
        }

        if (state == LineEffectState.Actived)
        {
            DeleteAppearTrigger();
        }

        CreateDisappearTrigger();
        if (state == LineEffectState.Dying)
        {
            UpdateDisappear();
        }
        if(state == LineEffectState.Dead)
        {
            // Dead keeps the component updating but empty; only Clear returns it to InActive.
            DeleteDisappearTrigger();

            LRenderer.positionCount = 0;
        }

        // During Activing and Dying the trigger's callbacks draw the line, so only Actived draws
        // here.
        if (state == LineEffectState.Actived)
        {
            UpdateScaleUV();
            UpdateLineRenderer();
        }
    }

    /// <summary>
    /// Used to freeze a single target's end at its last position while the line is going away.
    /// </summary>
    private bool IsEnding()
    {
        return state == LineEffectState.WillDie || state == LineEffectState.Dying || state == LineEffectState.Dead;
    }

    private bool UpdateLineParams()
    {
        // Otherwise the attacker anchor is looked up again from its id and node name every frame,
        // so it follows the object as it moves.
        if (atkerTrans != null)
        {
            atker.trans = atkerTrans;
            atker.id = -1;
            atker.nodeName = LineEffectCommonParams.AttackerNodeName;
            atker.lastPos = Vector3.zero;
        }
        else
        {
            atker.trans = LineEffectCommonFunc.GetTransformWithAnchorName(atker.id, atker.nodeName);
        }

        // A non-empty inspector array replaces the target list every frame; otherwise the id-based
        // targets are resolved again, and an empty list means there is nothing to draw.
        if (tragetsTrans.Length != 0)
        {
            targets.Clear();
            for (int i = 0; i != tragetsTrans.Length; ++i)
            {
                PointInfo target = new PointInfo()
                {
                    trans = tragetsTrans[i],
                    id = -1,
                    nodeName = LineEffectCommonParams.TargetNodeName,
                    lastPos = Vector3.zero
                };
                targets.Add(target);
            }
        }
        else
        {
            if (targets.Count == 0)
            {
                return false;
            }
            targets.ForEach(target => 
            {
                target.trans = LineEffectCommonFunc.GetTransformWithAnchorName(target.id, target.nodeName);
            });
        }

        // A subline's start gets its full offset from the main line, and a missing attacker falls
        // back to its last good position.
        Vector3 start = Vector3.zero;
        if (atker.trans != null && main)
        {
            start = atker.trans.position;
        }
        else if (atker.trans != null && !main)
        {
            start = atker.trans.position + getSubTransformOffset();
        }
        else
        {
            start = atker.lastPos;
        }
        // Vector3.zero also means "no position", so an attacker exactly at the world origin hides
        // the line too.
        if (start == Vector3.zero)
        {
            return false;
        }
        atker.lastPos = start;

        realStart = start;
        realEnds.Clear();

        if (targets.Count == 1)
        {
            PointInfo target = targets[0];
            Vector3 end = Vector3.zero;
            // While ending, the end stays where the target was last seen instead of following it.
            if (IsEnding())
            {
                end = target.lastPos;
            }
            else if(target.trans != null && main)
            {
                end = target.trans.position;
            }
            else if(target.trans != null && !main)
            {
                end = target.trans.position + getSubTransformOffset() * Mathf.Clamp01(subOffsetScale);
            }
            else
            {
                end = target.lastPos;
            }

            if (end == Vector3.zero)
            {
                return false;
            }
            target.lastPos = end;

            Vector3 deltaPos = end - start;
            lineTotalLength = deltaPos.magnitude;
            textureStartRatio = Mathf.Clamp01(textureStartRatio);
            textureEndRatio = Mathf.Clamp01(textureEndRatio);
            // With distance 10, textureStartRatio 0.1 and textureEndRatio 0.9, the real length is
            // 10 × (1 + 0.1 + 0.1) = 12. realStart then sits 1.2 behind the attacker and realEnd
            // 10.8 ahead, 0.8 past the target. With ratios 0 and 1 the line runs exactly from
            // attacker to target.
            lineRealTotalLength = lineTotalLength * (1f + textureStartRatio + (1f - textureEndRatio));
            realStart = start - deltaPos.normalized * lineRealTotalLength * textureStartRatio;
            Vector3 realEnd = realStart + deltaPos.normalized * lineRealTotalLength;
            realEnds.Add(realEnd);
            linePointCount = linePointCount >= 2 ? linePointCount : 2;
        }
        else if (targets.Count > 1)
        {
            // Several targets chain into one path, start, then target 0, then target 1 and so on,
            // with no stretching, so the ratios are reset.
            textureStartRatio = 0;
            textureEndRatio = 1;
            for (int i = 0; i != targets.Count; ++i)
            {
                PointInfo target = targets[i];
                Vector3 end = Vector3.zero;
                if (target.trans != null && main)
                {
                    end = target.trans.position;
                }
                else if(target.trans != null && !main)
                {
                    end = target.trans.position + getSubTransformOffset() * Mathf.Clamp01(subOffsetScale);
                }
                else
                {
                    end = target.lastPos;
                }
                if (end == Vector3.zero)
                {
                    return false;
                }
                target.lastPos = end;
                realEnds.Add(end);
            }
            linePointCount = linePointCount >= 2 ? linePointCount : 2;
        }
        return true;
    }

    private void UpdateLineRenderer()
    {
        if (LRenderer == null)
        {
            return;
        }
        else
        {
            SetLineRendererPositions(LRenderer, realStart, realEnds);
            // Clearing isFresh makes later draws reuse this frame's noise until freshTimer sets it
            // again.
            isFresh = false;
        } 
    }

    /// <summary>
    /// Builds a path from startPos through each end in turn. Each segment is split into
    /// linePointCount - 1 equal steps, and the interior points get vertical noise from the cache.
    /// </summary>
    private void SetLineRendererPositions(LineRenderer line, Vector3 startPos, List<Vector3> endPoses)
    {
        if (line == null)
        {
            return;
        }
        if (endPoses.Count == 0)
        {
            if (line.positionCount != 0)
                line.positionCount = 0;
            return;
        }
        // A refresh clears the whole cache, so fresh lists are built below.
        if(isFresh)
        {
            amplitudeValue.Clear();
        }

        List<Vector3> allPoints = new List<Vector3>();
        allPoints.Add(startPos);
        Vector3 preEndPos = startPos;
        Vector3 preStartPos = startPos;

        for (int i = 0; i != endPoses.Count; ++i)
        {
            Vector3 endPos = endPoses[i];

            Vector3 deltaPos = endPos - preEndPos;
            // A segment 8 long with linePointCount 5 gives steps of 2, which places the interior
            // points at 2, 4 and 6.
            float standardLengthMags = deltaPos.magnitude / (linePointCount - 1);

            if (amplitudeValue.Count <= i + 1)
            {
                amplitudeValue.Add(new List<float>());
            }
            if (amplitudeValue[i].Count == 0)
            {
                amplitudeValue[i].Add(amplitudeStart);
            }
            else
            {
                amplitudeValue[i][0] = amplitudeStart;
            }

            for (int j = 1; j < ( linePointCount - 1 ); j++)
            {
                float amplitudeNoise = 0;
                if (isFresh)
                {
                    // Noise runs from minus half to the full local amplitude, so it leans upward.
                    // With amplitudeStart 0, amplitudeEnd 1 and linePointCount 5, j = 1..3 give
                    // amplitudes 0.2, 0.4 and 0.6, and ranges [-0.1, 0.2], [-0.2, 0.4] and [-0.3,
                    // 0.6].
                    float curAmplitude = Mathf.Lerp(amplitudeStart , amplitudeEnd , j / (float)linePointCount);
                    amplitudeNoise = Random.Range(-Mathf.Abs(curAmplitude) * 0.5f, Mathf.Abs(curAmplitude));
                    amplitudeValue[i].Add(amplitudeNoise);
                }
                else
                {
                    // The cache is read by index, so linePointCount has to stay the same between
                    // refreshes.
                    amplitudeNoise = amplitudeValue[i][j];
                }

                preStartPos += (deltaPos.normalized * standardLengthMags);
                // The offset is along world Y only, whatever the line's direction.
                allPoints.Add(preStartPos + new Vector3(0 , amplitudeNoise, 0));
            }

            if ((amplitudeValue[i].Count - 1) < (linePointCount - 1))
            {
                amplitudeValue[i].Add(amplitudeEnd);
            }
            else
            {
                amplitudeValue[i][linePointCount - 1] = amplitudeStart;
            }

            // Both trackers move to the segment end, so the next segment starts exactly there.
            preStartPos = endPos;
            preEndPos = endPos;
            allPoints.Add(endPos);
        }

        // The total is 1 + segments × (linePointCount - 1) points.
        line.positionCount = allPoints.Count;
        for (int i = 0; i < allPoints.Count; i++)
        {
            Vector3 point = allPoints[i];
            SetLinePosition(line, i, point);
        }
    }

    private void SetLinePosition(LineRenderer line, int index, Vector3 pos)
    {
        if (line == null)
        {
            return;
        }

        // Points are computed in world space and converted into this object's space for a
        // local-space renderer.
        if (line.useWorldSpace)
        {
            line.SetPosition(index, pos);
        }
        else
        {
            line.SetPosition(index, transform.InverseTransformPoint(pos));
        }
    }

    //设置贴图的缩放
    private void UpdateScaleUV()
    {
        var totalLength = LineEffectCommonFunc.GetTotalLenght(realStart, realEnds);
        var scaleFactor = totalLength / textureStandardLength;

        float scale = (startWidth + endWidth) * 0.5f;
        // A drawn length of 20 with textureStandardLength 10 gives 2; widths of 1 and 1 average to
        // 1, so _LWRatio is 2. Wider lines get a smaller ratio.
        Mat.SetFloat("_LWRatio", scaleFactor / scale);
    }

    //将主线特效的参数传递给子线
    private void UpdateSubLinesParams()
    {
        for (int i = 0; i < sublines.Count; i++)
        {
            // Inspector transforms are passed on only when the attacker and the targets are both
            // set. Otherwise sublines get the id and anchor-name pairs, which resets their width
            // from the attacker's scale and, through AddTarget, empties their inspector arrays.
            if (atkerTrans != null && tragetsTrans.Length > 0)
            {
                sublines[i].SetAtker_Editor(atkerTrans , LineEffectCommonParams.AttackerNodeName);
                sublines[i].ClearAllTargets();
                sublines[i].ClearAllTargets_Editor();
                sublines[i].SetTargetCount_Editor(tragetsTrans.Length);
                for (int j = 0; j != tragetsTrans.Length; ++j)
                {
                    sublines[i].AddTarget_Editor(j , tragetsTrans[j] , LineEffectCommonParams.TargetNodeName);
                }
            }
            else
            {
                sublines[i].SetAtker(atker.id , atker.nodeName);
                sublines[i].ClearAllTargets();
                targets.ForEach(target => 
                {
                    sublines[i].AddTarget(target.id , target.nodeName);
                });
            }
            // This overwrites whatever state the subline reached on its own, so its lifecycle
            // follows the main line every frame.
            sublines[i].UpdateState(state);
            sublines[i].UpdateAppearMode(appearMode);
            sublines[i].UpdateAppearDuration(appearDuration);
            sublines[i].UpdateDisappearMode(disappearMode);
            sublines[i].UpdateDisappearDuration(disappearDuration);
        }
    }

    private void UpdateSubLines()
    {
        for (int i = 0; i < sublines.Count; i++)
        {
            // A subline with main false gets its UpdateAll only from here, and inactive ones are
            // skipped.
            if (sublines[i].gameObject.activeInHierarchy)
            {
                sublines[i].UpdateAll();
            }
        }
    }

    private void DeleteAppearTrigger()
    {
        if (state != LineEffectState.Actived)
        {
            return;
        }
        if (_appearTrigger != null)
        {
            _appearTrigger.Done();
            _appearTrigger = null;
        }
    }

    private void UpdateAppear()
    {
        if (state != LineEffectState.Activing)
        {
            return;
        }
        if (_appearTrigger != null)
        {
            // Length triggers are given the current points every frame, so the growth follows
            // moving endpoints.
            Type t = _appearTrigger.GetType();
            if (t.Equals(typeof(ChangeMode_Length)))
            {
                ChangeMode_Length length = (ChangeMode_Length) _appearTrigger;
                if (length != null)
                {
                    if (appearMode == AppearMode.LengthIncrease_Start)
                    {
                        length.UpdateInfos(realStart, realEnds);
                    }
                    else if (appearMode == AppearMode.LengthIncrease_End)
                    {
                        // Reverses the path so the line grows from the far end. A start S with
                        // ends [A, B] becomes start B with ends [A, S]; with one target, [E]
                        // becomes start E with ends [S].
                        var _realEnds = new List<Vector3>(realEnds.ToArray());
                        var _lastPos = _realEnds[_realEnds.Count - 1];
                        _realEnds.RemoveAt(_realEnds.Count - 1);
                        _realEnds.Reverse();
                        _realEnds.Add(realStart);
                        length.UpdateInfos(_lastPos, _realEnds);
                    }
                }
            }
            _appearTrigger.Update();
        }
        else
        {
            // The done callback has already released the trigger, so the appear finishes here.
            state = LineEffectState.Actived;
        }
    }

    private void CreateAppearTrigger()
    {
        if (state != LineEffectState.WillActive)
        {
            return;
        }
        if (_appearTrigger == null)
        {
            // Releases the trigger and moves Activing to Actived; the state check keeps it from
            // replacing any other state, such as WillDie.
            OnDoneDelegate onAppearDone = delegate (LineRenderer line)
            {
                _appearTrigger = null;
                if (state == LineEffectState.Activing)
                {
                    state = LineEffectState.Actived;
                }
            };
            switch (appearMode)
            {
                case AppearMode.WidthIncrease:
                    // The width values passed in are not read; the delegate only redraws the line
                    // at the current points.
                    OnUpdateWidthDelegate widthDelegate = delegate (LineRenderer line, float curStartWidth, float curEndWidth)
                    {
                        SetLineRendererPositions(line, realStart, realEnds);
                    };
                    ChangeMode_Width width = new ChangeMode_Width();
                    width.Init(LRenderer, appearDuration, 0, startWidth, 0, endWidth, widthDelegate, onAppearDone);
                    _appearTrigger = width;
                    break;
                case AppearMode.LengthIncrease_Start:
                case AppearMode.LengthIncrease_End:
                    OnUpdateLengthDelegate lengthIncreaseDelegate = delegate (LineRenderer line, Vector3 startPos, List<Vector3> endPoses)
                    {
                        SetLineRendererPositions(line, startPos, endPoses);
                    };
                    ChangeMode_Length length = new ChangeMode_Length();
                    length.Init(LRenderer, appearDuration, true, lengthIncreaseDelegate, onAppearDone);
                    _appearTrigger = length;
                    break;
            }
        }
        // DirectlyShow has no trigger, but UpdateAll has already moved it to Actived before this
        // runs.
        if (_appearTrigger != null && state == LineEffectState.WillActive)
        {
            state = LineEffectState.Activing;
        }
    }

    private void DeleteDisappearTrigger()
    {
        if (state != LineEffectState.Dead)
        {
            return;
        }
        if (_disappearTrigger != null)
        {
            _disappearTrigger.Done();
            _disappearTrigger = null;
        }
    }

    private void UpdateDisappear()
    {
        if (state != LineEffectState.Dying)
        {
            return;
        }
        if (_disappearTrigger != null)
        {
            Type t = _disappearTrigger.GetType();
            if (t.Equals(typeof(ChangeMode_Length)))
            {
                ChangeMode_Length length = (ChangeMode_Length)_disappearTrigger;
                if (length != null)
                {
                    if (disappearMode == DisappearMode.LengthDecrease_Start)
                    {
                        // LengthDecrease_Start uses the reversed path and LengthDecrease_End the
                        // forward one, the opposite pairing to the appear modes.
                        var _realEnds = new List<Vector3>(realEnds.ToArray());
                        var _lastPos = _realEnds[_realEnds.Count - 1];
                        _realEnds.RemoveAt(_realEnds.Count - 1);
                        _realEnds.Reverse();
                        _realEnds.Add(realStart);
                        length.UpdateInfos(_lastPos, _realEnds);
                    }
                    else if (disappearMode == DisappearMode.LengthDecrease_End)
                    {
                        length.UpdateInfos(realStart, realEnds);
                    }
                }
            }
            _disappearTrigger.Update();
        }
        else
        {
            state = LineEffectState.Dead;
        }
    }

    private void CreateDisappearTrigger()
    {
        if (state != LineEffectState.WillDie)
        {
            return;
        }
        if (_disappearTrigger == null)
        {
            OnDoneDelegate onDisappearDone = delegate (LineRenderer line)
            {
                _disappearTrigger = null;
                if (state == LineEffectState.Dying)
                {
                    state = LineEffectState.Dead;
                }
            };
            switch (disappearMode)
            {
                case DisappearMode.WidthDecrease:
                    OnUpdateWidthDelegate widthDelegate = delegate (LineRenderer line, float curStartWidth, float curEndWidth)
                    {
                        SetLineRendererPositions(line, realStart, realEnds);
                    };
                    ChangeMode_Width width = new ChangeMode_Width();
                    // Same as the appear width trigger, with each pair of width arguments in the
                    // opposite order.
                    width.Init(LRenderer, disappearDuration, startWidth, 0, endWidth, 0, widthDelegate, onDisappearDone);
                    _disappearTrigger = width;
                    break;
                case DisappearMode.LengthDecrease_Start:
                case DisappearMode.LengthDecrease_End:
                    OnUpdateLengthDelegate lengthDicreeaseDelegate = delegate (LineRenderer line, Vector3 startPos, List<Vector3> endPoses)
                    {
                        SetLineRendererPositions(line, startPos, endPoses);
                    };
                    ChangeMode_Length length = new ChangeMode_Length();
                    length.Init(LRenderer, disappearDuration, false, lengthDicreeaseDelegate, onDisappearDone);
                    _disappearTrigger = length;
                    break;
            }
        }
        if (_disappearTrigger != null && state == LineEffectState.WillDie)
        {
            state = LineEffectState.Dying;
        }
    }

    /// <summary>
    /// Walks up the parents to the nearest main LineEffectController and returns this object's
    /// position minus that one's, or zero for a main line or when none is found. A subline 1 unit
    /// above its main line with subOffsetScale 0.5 draws its start 1 unit higher and its ends 0.5
    /// higher.
    /// </summary>
    private Vector3 getSubTransformOffset()
    {
        if (main)
        {
            return Vector3.zero;
        }
        Vector3 subPos = transform.position;
        if (transform.parent != null)
        {
            for (Transform parentTran = transform.parent; parentTran != null; parentTran = parentTran.parent)
            {
                LineEffectController parentEffect = parentTran.GetComponent<LineEffectController>();
                if (parentEffect != null && parentEffect.main)
                {
                    return subPos - parentEffect.transform.position;
                }
            }
        }
        return Vector3.zero;
    }

    /// <summary>
    /// Read by UpdateAll's 40-unit cutoff; only the single-target path sets it, and Clear resets it
    /// to 0.
    /// </summary>
    public float GetLineLength()
    {
        return lineRealTotalLength;
    }
}
