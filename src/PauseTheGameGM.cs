/*
 * Toggles a pause state with the Pause button and applies it on every Move. Unpaused hides the
 * pause UI, locks the cursor and sets the time scale to speedGame; paused shows the UI, unlocks
 * the cursor and sets the time scale to zero. Start hides the UI and registers this object with
 * it, so its Continue button can call setPause. The same file defines score thresholds and
 * RequiredScoreGM, which picks the current threshold and its image from the game score and passes
 * them to the required-score UI.
 */
using UnityEngine;

public class PauseTheGameGM
{
    PauseTheGameUI _pauseTheGameUI;
    public float speedGame = 1f;
    bool isPaused;
    public void Start(PauseTheGameUI pauseTheGameUI)
    {
        _pauseTheGameUI = pauseTheGameUI;
        _pauseTheGameUI.gameObject.SetActive(false);
        _pauseTheGameUI.SetPauseGM(this);
    }
    public void Move()
    {
        if (Input.GetButtonDown("Pause"))
            isPaused = !isPaused;

        // The state is applied on every call, not only when it changes, so setPause takes effect
        // at the next Move and a time scale set elsewhere is overwritten.
        _pauseMenu();
    }
    void _pauseMenu()
    {
        if (!isPaused)
        {
            _pauseTheGameUI.gameObject.SetActive(false);
            classCursor.LockCursor();
            //меняем скорость времени на начальное значение
            Time.timeScale = speedGame;

        }
        else
        {
            _pauseTheGameUI.gameObject.SetActive(true);
            classCursor.UnlockCursor();

            //ставим на паузу
            Time.timeScale = 0f;
        }

    }
    public void setPause(bool pause)
    {
        isPaused = pause;
    }
    public bool GameIsPaused()
    {
        return isPaused;
    }
}

[System.Serializable]
public class RequiredScore
{
    [SerializeField]
    public float score;
    [SerializeField]
    public Sprite imageScore;
}
public class RequiredScoreGM
{
    public RequiredScore[] RequiredScores;
    GameScoreGM _gameScoreGM;
    RequiredScoreUI _requiredScoreUI;
    int _currentRequired;
    float _currentScore;
    Sprite _currentSprite;
    float _maxValue;

    public void Start(GameScoreGM gameScoreGM, RequiredScoreUI requiredScoreUI)
    {
        _gameScoreGM = gameScoreGM;
        _requiredScoreUI = requiredScoreUI;

        _requiredScore();
    }
    public void Move()
    {
        _requiredScore();
    }
    void _requiredScore()
    {
        _changeCurrentRequiredScore();
        _changeMaxValue();
          
        _changeScoreAndImage();
      

        _requiredScoreUI.changeRequiredScore(_currentScore, _currentSprite);

    }

    /// <summary>
    /// The index moves at most one step per call: up when the score passes the current threshold,
    /// down when it falls below the previous one. With thresholds 10 and 20 and a score of 15, it
    /// goes from 0 to 1 and the target shown is 20.
    /// </summary>
    void _changeCurrentRequiredScore()
    {
        if (RequiredScores.Length != _currentRequired)
        {
            if (_gameScoreGM.Score > RequiredScores[_currentRequired].score)
            {
                _currentRequired++;
            }
        }
        if (_currentRequired != 0)
        {
            if (_gameScoreGM.Score < RequiredScores[_currentRequired - 1].score)
            {
                _currentRequired--;
            }
        }


    }
    void _changeMaxValue()
    {
        if (_gameScoreGM.Score > _maxValue)
        {
            _maxValue = _gameScoreGM.Score;
        }
    }
    void _changeScoreAndImage()
    {
        if (RequiredScores.Length == _currentRequired)
        {
            // Past the last threshold, the highest score seen is shown with no image.
            _currentScore = _maxValue;
            _currentSprite = null;
        }
        else
        {
            _currentScore = RequiredScores[_currentRequired].score;
            _currentSprite = RequiredScores[_currentRequired].imageScore;
        }
    }
}
