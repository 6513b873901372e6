/*
 * Start keeps a reference to the given TimerGM.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class TimeEndGM
{
    TimerGM _timerGM;
    public void Start(TimerGM timerGM, ScriptEndCleanUpUI scriptEndCleanUpUI)
    {
        _timerGM = timerGM;
    }
}
