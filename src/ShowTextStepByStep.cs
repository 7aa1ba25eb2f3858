/*
 * Reveals a string in a UI Text one more character at a time, spreading the whole string over a
 * given duration. SetText stores the string and the interval per character. Update lengthens the
 * shown prefix each frame until the full string is written, then clears the pending content.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

[RequireComponent(typeof(Text))]
public class ShowTextStepByStep : MonoBehaviour
{
    public float showTime;

    private float timeCilp;
    private float timer;
    private Text text;

    private string content = string.Empty;

    public void SetText(string _content)
    {
        SetText(_content, showTime);
    }

    public void SetText(string _content, float _time)
    {
        content = _content;
        showTime = _time;
        timer = 0;
        timeCilp = _time / _content.Length;
    }

    void OnEnable()
    {
        text = transform.GetComponent<Text>();
    }

    void Update()
    {
        if (content.Length <= 0) //没有内容
        {
            return;
        }

        timer += Time.deltaTime;
        // For example, 10 characters over 2 s gives 0.2 s each, so at timer 0.5 this shows
        // ceil(2.5) = 3 characters.
        var curTextIndex = (int)Math.Ceiling(timer / timeCilp);

        if (timeCilp <= 0 || curTextIndex >= content.Length)
        {
            text.text = content;
            content = string.Empty;

            timeCilp = 0;
            timer = 0;
            return;
        }

        text.text = content.Substring(0, curTextIndex);
    }
}
