/*
 * Stores the latest timer value and, on each Move, writes it to TimerText cut to a whole number,
 * so 3.7 shows as 3.
 */
using UnityEngine;
using UnityEngine.UI;

public class TimerUI
{
    public Text TimerText;
    private float _currentTimer;
    public void Start()
    {
    }

    public void ChangeTimerText(float timer)
    {
        _currentTimer = timer;
    }
    public void Move()
    {
        _changeScaleTimer();
        TimerText.text = ((int)_currentTimer).ToString();
    }
    void _changeScaleTimer()
    {

    }
}
