/*
 * Each frame adds the frame time to shinedTime, capped at totalShineTime, and sets the image alpha
 * to the curve value at that 0..1 progress; OnEnable restarts the cycle from zero.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// UI发光特效: 按 alphaCurve 在 totalShineTime 内改变 shineImg 的透明度, reshine 时循环
/// </summary>
public class UIShineEffect : MonoBehaviour {
    public float totalShineTime;
    public float shinedTime;
    public AnimationCurve alphaCurve;
    public Image shineImg;
    public bool reshine;

    void OnEnable() {
        shinedTime = 0;
    }

    void Update() {
        if (shineImg == null || alphaCurve == null || totalShineTime <= 0) {
            return;
        }
        if (shinedTime >= totalShineTime) {
            if (!reshine) {
                return;
            }
            shinedTime = 0;
        }

        // With totalShineTime 2 and shinedTime 1.9, a 0.3 s frame is capped at 2, so the alpha
        // lands exactly on curve(1).
        shinedTime = Mathf.Min(shinedTime + Time.deltaTime, totalShineTime);
        Color color = shineImg.color;
        color.a = alphaCurve.Evaluate(shinedTime / totalShineTime);
        shineImg.color = color;
    }
}
