/*
 * Shows a looping countdown on the attached TextMesh: each frame subtracts elapsed time, wraps
 * back to TotalTime below zero, and prints rounded-up seconds.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class UITextMeshCountDown : MonoBehaviour {
    private double timer;
    // 倒计时
    /// <summary>
    /// 倒计时
    /// </summary>
    public double TotalTime = 12;
    private TextMesh textCom;

    private void OnEnable() {
        textCom = base.GetComponent<TextMesh>();
    }

    private void Update() {
        if (textCom == null) {
            return;
        }
        timer -= Time.deltaTime;
        // timer starts at 0, so the first frame wraps to TotalTime (12 shows "12"); 2.3 left
        // displays "3".
        if (timer < 0) {
            timer = TotalTime;
        }
        textCom.text = Math.Ceiling(timer).ToString();
    }
    /// <summary>
    /// 重置
    /// </summary>
    /// <param name="totalTime"></param>
    public void ResetTimer(double totalTime) {
        TotalTime = totalTime;
        timer = totalTime;
    }
}
