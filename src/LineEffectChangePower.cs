/*
 * Timed tweens that drive a LineRenderer through caller-supplied delegates: one tweens its start
 * and end widths, the other grows or shrinks a polyline. Each object is set up with Init and then
 * stepped by the caller's calls to Update. Update advances time by Time.deltaTime, lets the
 * subclass compute and report new values, then fires the done delegate. Done jumps straight to the
 * end state. When a done delegate is set, the fields are reset before it runs, so the callback may
 * call Init on the same instance again.
 */
using System.Collections.Generic;
using UnityEngine;

public class ChangeMode_Base
{
    protected float _passedTime = 0f;
    protected float _duration = 0f;
    protected OnDoneDelegate _doneDelegate = null;
    protected bool _done = false;
    protected LineRenderer _line = null;

    public ChangeMode_Base()
    {
    }

    public void Init(LineRenderer line, float duration, OnDoneDelegate doneDelegate = null)
    {
        _line = line;
        _passedTime = 0f;
        _duration = duration;
        _doneDelegate = doneDelegate;
        _done = false;
    }

    /// <summary>
    /// Time goes first so UpdateObject sees _done on the final frame and writes end values;
    /// CheckDone comes last.
    /// </summary>
    public void Update()
    {
        UpdateTime();
        UpdateObject();
        CheckDone();
    }

    public void Done()
    {
        // Setting elapsed time to the duration guarantees UpdateTime marks it done, so a single
        // Update yields the final state and the callback.
        _passedTime = _duration;
        Update();
    }

    protected virtual void CheckDone()
    {
        if (_done)
        {
            if (_doneDelegate != null)
            {
                // Line and delegate are copied to locals because Reset clears the fields, and a
                // re-Init inside the callback is not wiped afterwards.
                LineRenderer line = _line;
                OnDoneDelegate doneDelegate = _doneDelegate;
                Reset();
                doneDelegate(line);
            }
        }
    }

    protected virtual void UpdateTime()
    {
        _passedTime += Time.deltaTime;
        // A zero duration finishes on the first Update.
        if (_passedTime >= _duration)
        {
            _done = true;
        }
    }

    protected virtual void UpdateObject()
    {
    }

    protected virtual void Reset()
    {
        _passedTime = 0f;
        _duration = 0f;
        _doneDelegate = null;
        _done = false;
        _line = null;
    }
}

public class ChangeMode_Width : ChangeMode_Base
{
    private float _startWidth = 0f;
    private float _startFinishWidth = 0f;
    private float _endWidth = 0f;
    private float _endFinishWidth = 0f;
    private OnUpdateWidthDelegate _updateDelegate = null;

    public ChangeMode_Width()
    {
    }

    public void Init(LineRenderer line, float duration, float startWidth, float startFinishWidth, float endWidth, float endFinishWidth, OnUpdateWidthDelegate updateDelegate, OnDoneDelegate doneDelegate = null)
    {
        Init(line, duration, doneDelegate);
        _startWidth = startWidth;
        _startFinishWidth = startFinishWidth;
        _endWidth = endWidth;
        _endFinishWidth = endFinishWidth;
        _updateDelegate = updateDelegate;
    }

    protected override void UpdateObject()
    {
        if (_line == null)
        {
            return;
        }

        // Linear interpolation by elapsed fraction; e.g. width 1 to 0 over 2 s, at 0.5 s, gives
        // 0.75. The fraction can pass 1 on the last frame, so the done branch below substitutes
        // the exact finish widths.
        float startWidth = _startWidth + (_startFinishWidth - _startWidth) * _passedTime / _duration;
        float endWidth = _endWidth + (_endFinishWidth - _endWidth) * _passedTime / _duration;

        if (_done)
        {
            startWidth = _startFinishWidth;
            endWidth = _endFinishWidth;
        }

        if (_updateDelegate != null)
        {
            _updateDelegate(_line, startWidth, endWidth);
        }
    }

    protected override void Reset()
    {
        base.Reset();

        _startWidth = 0f;
        _startFinishWidth = 0f;
        _endWidth = 0f;
        _endFinishWidth = 0f;
        _updateDelegate = null;
    }
}

public class ChangeMode_Length : ChangeMode_Base
{
    private Vector3 _startPos = Vector3.zero;
    private List<Vector3> _endPoses = null;
    private bool _bAdd = false;
    float _totalLength = 0f;
    List<float> _eaches = null;

    private OnUpdateLengthDelegate _updateDelegate = null;

    public ChangeMode_Length()
    {
    }

    public void Init(LineRenderer line, float duration, bool bAdd, OnUpdateLengthDelegate updateDelegate, OnDoneDelegate doneDelegate = null)
    {
        Init(line, duration, doneDelegate);
        _bAdd = bAdd;
        _updateDelegate = updateDelegate;
    }

    /// <summary>
    /// Copies both inputs so later changes by the caller don't affect the tween, and precomputes
    /// the lengths. Segment order follows !_bAdd as set by Init, reversed for shrinking.
    /// UpdateObject reads _endPoses, so this must run before the first Update.
    /// </summary>
    public void UpdateInfos(Vector3 startPos, List<Vector3> endPoses)
    {
        _startPos = new Vector3(startPos.x, startPos.y, startPos.z);
        _endPoses = new List<Vector3>(endPoses.ToArray());
        _totalLength = LineEffectCommonFunc.GetTotalLenght(_startPos, _endPoses);
        _eaches = LineEffectCommonFunc.GetEachLenght(_startPos, _endPoses, !_bAdd);
    }

    protected override void UpdateObject()
    {
        if (_endPoses.Count == 0)
        {
            return;
        }

        // Distance along the path covered so far; e.g. total 10 at half the duration gives 5.
        float perLength = _totalLength * _passedTime / _duration;
        List<Vector3> newEndPositions = null;

        if (_bAdd)
        {
            if (_done)
            {
                newEndPositions = new List<Vector3>(_endPoses.ToArray());
            }
            else
            {
                Vector3 curPoint = _startPos;
                Vector3 targetPoint = _endPoses[0];
                newEndPositions = new List<Vector3>();
                // Grow mode walks segments from the start, keeping each end point fully passed and
                // subtracting its length. E.g. segments 3 and 4 with perLength 5 keep the first
                // point and leave 2 for the second segment.
                for (int index = 0; index < _eaches.Count; ++index)
                {
                    if (perLength > _eaches[index])
                    {
                        perLength -= _eaches[index];
                        newEndPositions.Add(_endPoses[index]);
                        curPoint = _endPoses[index];
                        targetPoint = _endPoses[index + 1];
                    }
                    else
                    {
                        break;
                    }
                }

                Vector3 direction = targetPoint - curPoint;
                // The leftover length is laid along the current segment to place the moving tip.
                Vector3 newPoint = curPoint + direction.normalized * perLength;
                newEndPositions.Add(newPoint);
            }
        }
        else
        {
            if (_done)
            {
                newEndPositions = new List<Vector3>();
                newEndPositions.Add(_startPos);
            }
            else
            {
                // Shrink mode moves the tip from the last end point back toward the start.
                // Reversed lengths let the loop drop each point whose segment has been fully
                // consumed.
                Vector3 curPoint = _endPoses[_endPoses.Count - 1];
                Vector3 nextPoint = _startPos;
                if (_endPoses.Count > 1)
                {
                    nextPoint = _endPoses[_endPoses.Count - 2];
                }

                newEndPositions = new List<Vector3>(_endPoses.ToArray());
                newEndPositions.RemoveAt(newEndPositions.Count - 1);

                for (int index = 0; index != _eaches.Count; ++index)
                {
                    if (perLength > _eaches[index])
                    {
                        perLength -= _eaches[index];
                        curPoint = newEndPositions[newEndPositions.Count - 1];
                        newEndPositions.RemoveAt(newEndPositions.Count - 1);
                        if (newEndPositions.Count > 0)
                        {
                            nextPoint = newEndPositions[newEndPositions.Count - 1];
                        }
                        else
                        {
                            nextPoint = _startPos;
                        }
                    }
                    else
                    {
                        break;
                    }
                }

                Vector3 direction = nextPoint - curPoint;
                Vector3 newPoint = curPoint + direction.normalized * perLength;
                newEndPositions.Add(newPoint);
            }
        }

        if (_updateDelegate != null)
        {
            // The delegate gets the fixed start and the current end points; a finished grow gives
            // all points, a finished shrink only the start.
            _updateDelegate(_line, _startPos, newEndPositions);
        }
    }

    protected override void Reset()
    {
        base.Reset();

        _startPos = Vector3.zero;
        _endPoses = null;
        _totalLength = 0f;
        _bAdd = false;
        _updateDelegate = null;
    }
}
