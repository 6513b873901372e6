/*
 * Runs the pre-game countdown. While the start curtain reports its view cleared, each Move lowers
 * CountDown by frame time and shows it, and once it drops below 1 the game counts as started and
 * the countdown is hidden. From the default of 4, this takes about 3 seconds of cleared view.
 */
using UnityEngine;
using UnityEngine.UI;

public class StartCountDownGM
{
    public float CountDown = 4;
    public string CountDownEndText = "Time to clean up!";
    CountDownAnim _countDownAnim;
    StartCurtainUI _startCurtainUI;
    bool Starting;


    public void Move()
    {
        if (!Starting)
        {
            if (_startCurtainUI.getVisionCleared())
            {
                _countDownAnim.HideCountDown(false);

                _countDownChange();
                _countDownAnim.ChangeCountDown(CountDown);
            }
        }
        else{
            _countDownAnim.HideCountDown(true);
        }
    }
    public void Start(CountDownAnim countDownAnim, StartCurtainUI startCurtainUI)
    {
        _countDownAnim = countDownAnim;
        _startCurtainUI = startCurtainUI;

        _countDownAnim.HideCountDown(true);
    }
    void _countDownChange()
    {
        if (!Starting)
        {
            if (CountDown < 1f)
            {
                Starting = true;
            }
            CountDown -= Time.deltaTime;
        }
    }
    public bool isStarted()
    {
        return Starting;
    }
}
