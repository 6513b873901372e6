/*
 * Shows the current required score. changeRequiredScore stores a value and an optional sprite, and
 * Move writes the value as text and shows the image only when a sprite was given, hiding it
 * otherwise.
 */
using UnityEngine;
using UnityEngine.UI;

public class RequiredScoreUI
{
    public Text RequiredScoreText;
    public Image RequiredScoreImage;
    float _currentRequiredScore;
    Sprite _currentRequiredScoreImage;
    public void changeRequiredScore(float score, Sprite imageScore = null)
    {
        _currentRequiredScore = score;
        _currentRequiredScoreImage = imageScore;
    }
    public void Move()
    {
        _requiredScore();
    }
    void _requiredScore()
    {

        RequiredScoreText.text = _currentRequiredScore.ToString();

    if(_currentRequiredScoreImage == null)
        {
            RequiredScoreImage.enabled = false;
            return;
        }
        RequiredScoreImage.enabled = true;
        RequiredScoreImage.sprite = _currentRequiredScoreImage;
    }
}
