/*
 * Counts the round time down from Timer by frame time on each Move and passes the value to the
 * timer UI. The first time the value falls below zero, it calls the end window's showWindow once;
 * the value keeps decreasing after that.
 */
using UnityEngine;

public class TimerGM
{
    public float Timer = 100f;
    float _elapsedTime;
    TimerUI _timerUI;

    ScriptTimerEnd _scriptTimerEnd;

    bool _timerEndOnlyOne;
    public void Start(TimerUI timerUI, ScriptTimerEnd scriptTimerEnd)
    {
        _timerUI = timerUI;

        _timerUI.ChangeTimerText(Timer);
        _scriptTimerEnd = scriptTimerEnd;


    }
    public void Move()
    {
        _elapsedTime += Time.deltaTime;
        Timer -= Time.deltaTime;
        _timerUI.ChangeTimerText(Timer);

        _showTimerEnd();
    }
    public float GetRemainingTime()
    {
        return Timer;
    }

    void _showTimerEnd()
    {
        if (!_timerEndOnlyOne)
        {

            if (Timer < 0)
            {
                _timerEndOnlyOne = true;
                _scriptTimerEnd.showWindow();
            }
        }
    }
    
}
