/*
 * Counts down from a whole number of seconds in Update, shows the rounded-up remainder on a UI
 * Text and calls onTimerCallback each time another interval has passed. StartTimer sets the state
 * and shows the first value. Reaching zero goes through EndTimer, which stops the count, shows the
 * end text or zero and calls endTimerCallback once with 0. StopTimer only freezes the count and
 * calls nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public delegate void OnTimerDelegate(float leftTime);

/// <summary>
/// 倒计时: 在 timerLabel 上显示剩余时间, 每隔 interval 秒回调 onTimerCallback, 结束时显示 endText 并回调 endTimerCallback
/// </summary>
public class BGCUCountDown : GSEMonoBehaviour
{
    public Text timerLabel;
    public OnTimerDelegate onTimerCallback;
    public OnTimerDelegate endTimerCallback;

    private bool mIsStart;
    private float mLeftTime;
    private float mNextCallbackTime;
    private int mInterval;
    private int mFormat;
    private string mPrefix;
    private string mSuffix;
    private string mEndText;

    /// <summary>
    /// 开始倒计时
    /// </summary>
    /// <param name="totalTime">总秒数</param>
    /// <param name="prefix">时间前的文字</param>
    /// <param name="suffix">时间后的文字</param>
    /// <param name="interval">onTimerCallback 的间隔秒数, 不大于0时每秒一次</param>
    /// <param name="format">0: 秒, 1: 分:秒, 2: 时:分:秒</param>
    /// <param name="endText">结束时显示的文字, 空则显示0</param>
    public void StartTimer(int totalTime, string prefix, string suffix, int interval, int format, string endText)
    {
        mLeftTime = totalTime;
        mPrefix = prefix ?? string.Empty;
        mSuffix = suffix ?? string.Empty;
        mInterval = interval > 0 ? interval : 1;
        mFormat = format;
        mEndText = endText;
        // The first callback mark is one interval below the start, e.g. totalTime 10 and interval
        // 3 put the marks at 7, then 4, then 1.
        mNextCallbackTime = mLeftTime - mInterval;
        mIsStart = true;
        // A total of zero or less ends at once, so endTimerCallback runs inside StartTimer.
        if (mLeftTime <= 0)
        {
            EndTimer();
            return;
        }
        ShowTime(mLeftTime);
    }

    public void StopTimer()
    {
        mIsStart = false;
    }

    public bool IsStartTimer()
    {
        return mIsStart;
    }

    void Update()
    {
        if (!mIsStart)
        {
            return;
        }
        mLeftTime -= Time.deltaTime;
        if (mLeftTime <= 0)
        {
            EndTimer();
            return;
        }
        ShowTime(mLeftTime);
        if (mLeftTime <= mNextCallbackTime)
        {
            // Moves the mark below the current time, so a long frame that passes several marks
            // still gives one callback, e.g. 3.5 left with mark 7 and interval 3 moves the mark to
            // 4 and then 1.
            while (mNextCallbackTime >= mLeftTime)
            {
                mNextCallbackTime -= mInterval;
            }
            if (onTimerCallback != null)
            {
                onTimerCallback(mLeftTime);
            }
        }
    }

    private void EndTimer()
    {
        mIsStart = false;
        mLeftTime = 0;
        if (timerLabel != null)
        {
            timerLabel.text = string.IsNullOrEmpty(mEndText) ? mPrefix + FormatTime(0) + mSuffix : mEndText;
        }
        if (endTimerCallback != null)
        {
            endTimerCallback(0);
        }
    }

    private void ShowTime(float leftTime)
    {
        if (timerLabel != null)
        {
            // Rounds up, so 9.2 seconds left shows 10 and the label reads 1 during the last
            // second.
            timerLabel.text = mPrefix + FormatTime(Mathf.CeilToInt(leftTime)) + mSuffix;
        }
    }

    private string FormatTime(int seconds)
    {
        switch (mFormat)
        {
            case 1:
                return string.Format("{0:D2}:{1:D2}", seconds / 60, seconds % 60);
            case 2:
                return string.Format("{0:D2}:{1:D2}:{2:D2}", seconds / 3600, seconds / 60 % 60, seconds % 60);
            default:
                return seconds.ToString();
        }
    }
}
