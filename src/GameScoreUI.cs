using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Animates the score display. The text eases toward the new value, and the text scale is set from
/// the score difference and then eases back to its original scale.
/// </summary>
public class GameScoreUI
{
    public Text ScoreText;
    public float SpeedChangeScore = 5;
    public float SpeedChangeScale = 5;
    float _differenceScore;
    float _currentScore;
    float _currentDynamicScore;
    float _newScore;
    Vector3 _changeScaleText;
    Vector3 _originScaleText;
    public void Start()
    {
        _originScaleText = ScoreText.rectTransform.localScale;
    }

    public void ChangeScoreText(float newScore)
    {
        _newScore = newScore;
    }
    public void Move()
    {
        _dynamicScaleScore();

        _currentScore = _newScore;
        // This steps with fixedDeltaTime, so the easing rate does not follow the frame time.
        _currentDynamicScore = MyMath.lerp(_currentDynamicScore, _newScore, SpeedChangeScore * Time.fixedDeltaTime);
        ScoreText.text = _currentDynamicScore.ToString();

    }
    void _dynamicScaleScore()
    {
        // While _currentScore is 0, which is always true before the first Move copies the new
        // score in, the scale pulse is skipped.
        if (_currentScore == 0f)
        {
            return;
        }
        if (_currentScore != _newScore)
        {
            _differenceScore = _newScore - _currentScore;
            // The scale is the original scale times the size of the score change. For example, a
            // gain of 3 makes the text 3 times larger, and it then lerps back.
            _changeScaleText = _originScaleText * MyMath.absFloat(_differenceScore);
        }
        _changeScaleText = Vector3.Lerp(_changeScaleText, _originScaleText, SpeedChangeScale * Time.fixedDeltaTime);

        ScoreText.rectTransform.localScale = _changeScaleText;
    }
}
