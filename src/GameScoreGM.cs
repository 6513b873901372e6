/*
 * Holds the running score, which SetScore replaces and AddScore raises; each Move passes the
 * current value to the score UI.
 */
using UnityEngine;

public class GameScoreGM
{
    public float Score;
    GameScoreUI _gameScoreUI;
    public void Start(GameScoreUI gameScoreUI)
    {
        _gameScoreUI = gameScoreUI;
    }
    public void SetScore(float score)
    {
        Score = score;
    }
    public void AddScore(float score)
    {
        Score += score;
    }
    public void Move()
    {
        _gameScoreUI.ChangeScoreText(Score);
    }
}
