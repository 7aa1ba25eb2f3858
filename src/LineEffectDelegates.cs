/*
 * Declares callback signatures for line-renderer effects: completion, width updates, and length
 * updates given a start point and a list of end points.
 */
using System.Collections.Generic;
using UnityEngine;

// 线特效出现/消失过程(ChangeMode_*)的回调
public delegate void OnDoneDelegate(LineRenderer line);

public delegate void OnUpdateWidthDelegate(LineRenderer line, float startWidth, float endWidth);

public delegate void OnUpdateLengthDelegate(LineRenderer line, Vector3 startPos, List<Vector3> endPoses);
