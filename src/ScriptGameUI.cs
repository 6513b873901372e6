/*
 * Unity component that drives three UI helpers: the score helper is set up in Start, all three are
 * advanced every frame in Update, and other code sends score changes through changeScoreText.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScriptGameUI : MonoBehaviour
{
    [SerializeReference] 
    public GameScoreUI gameScoreUI = new GameScoreUI();
    [SerializeReference] 
    public TimerUI timerUI = new TimerUI();
    [SerializeReference] 
    public RequiredScoreUI requiredScoreUI = new RequiredScoreUI();
    private void Start()
    {
        gameScoreUI.Start();
    }

    // Update is called once per frame
    private void Update()
    {
        gameScoreUI.Move();
        timerUI.Move();
        requiredScoreUI.Move();
    }

    public void changeScoreText(float newScore)
    {
        gameScoreUI.ChangeScoreText(newScore);
    }
}
