/*
 * Runs a countdown with a label and progress bar. SetTime sets the total, and Time_Start restarts
 * the counter coroutine. The coroutine resets the remaining time, ticks it down to zero, then
 * raises TimeHasFinished; Time_Stop halts it. The panel's draw depths can be moved above or below
 * the dialog.
 */
using UnityEngine;
using System.Collections;
using System;

public class TimePanelController : MonoBehaviour
{
    public UILabel Label_Time;
    public UIProgressBar TimeBar;

    public UISprite BackgoundSprite;
    public UISprite ForegoundSprite;

    public Action TimeHasFinished;

    float _timeSpan = 1;

    public float TotalTime { get; private set; }
    public float RemainedTime { get; private set; }

    public float ElapsedTime
    {
        get { return this.TotalTime - this.RemainedTime; }
    }

    public void PlaceOverDialog()
    {
        // Depths 12 to 15 put the panel above the open dialog. PlaceUnderDialog uses 2 to 5 with
        // the same background, bar, foreground, label order.
        BackgoundSprite.depth = 12;
        ForegoundSprite.depth = 14;
        TimeBar.GetComponent<UISprite>().depth = 13;
        Label_Time.depth = 15;
    }

    public void PlaceUnderDialog()
    {
        BackgoundSprite.depth = 2;
        ForegoundSprite.depth = 4;
        TimeBar.GetComponent<UISprite>().depth = 3;
        Label_Time.depth = 5;
    }

    public void SetTime(int time)
    {
        TotalTime = time;
    }

    public void Time_Start()
    {
        // Stopping first keeps a single counter running. Both calls use the name string, so
        // StopCoroutine can find the string-started coroutine.
        StopCoroutine("time_Counter");
        StartCoroutine("time_Counter");
    }

    public void Time_Stop()
    {
        StopCoroutine("time_Counter");
    }

    public void Time_Reset()
    {
        RemainedTime = TotalTime;
        UpdateTimeProgress();
    }

    IEnumerator time_Counter()
    {
        yield return null;

        // Because the counter resets itself, a new SetTime value takes effect at the next
        // Time_Start.
        Time_Reset();

        while (RemainedTime > 0)
        {
            yield return new WaitForSeconds(_timeSpan);

            RemainedTime -= _timeSpan;
            UpdateTimeProgress();
        }

        FireTimeHasFinishedEvent();
    }

    public void UpdateTimeProgress()
    {
        // Above 10 s the counter ticks whole seconds; from 10 s down it ticks 0.1 s. For example,
        // a total of 15 ticks 1 s five times to reach 10, then shows "10.0", "9.9" and so on.
        if (RemainedTime <= 10)
        {
            _timeSpan = 0.1f;

            // Clamps any overshoot below zero so the label and bar never show negative time.
            if (RemainedTime < 0)
                RemainedTime = 0;

            Label_Time.text = RemainedTime.ToString("0.0");
        }
        else
        {
            _timeSpan = 1;

            Label_Time.text = RemainedTime.ToString("0");
        }

        TimeBar.value = RemainedTime / TotalTime;
    }

    public void IncreaseTime(int amount)
    {
        // A negative amount takes time away; the label and bar catch up at the next tick.
        // ElapsedTime is total minus remaining, so added time lowers it: a total of 60 with 45
        // remaining gives 15.
        RemainedTime += amount;

        if (RemainedTime < 0)
            RemainedTime = 0;
    }

    public void FireTimeHasFinishedEvent()
    {
        if (TimeHasFinished != null)
            TimeHasFinished();
    }
}
