/*
 * Runs a three-stage intro on each Move call. First it adds elapsed time until DurationText is
 * exceeded. Then it fades each panel's image and text alpha toward zero. Once a panel is hidden,
 * it slides the curtains out to ±900 on x. Each stage is gated by the flag that the previous stage
 * sets, so the stages run strictly in order. getVisionCleared reports when the right curtain has
 * reached its hidden position.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;

public class StartCurtainUI
{
    /// <summary>
    /// Speed sets how fast the curtains move, DurationText is the number of seconds before fading
    /// starts, and SpeedHidePanels sets the fade rate.
    /// </summary>
    public float Speed = 5f, DurationText = 3f, SpeedHidePanels = 5f;

    // Отвечают за разведение шторок
    private Vector3 rightCurtainPosHide = new Vector3(900, 0, 0);
    private Vector3 leftCurtainPosHide = new Vector3(-900, 0, 0);

    public Image rightCurtain, leftCurtain;
    public GameObject[] Panels;
    public Text TextTimer;

    private float _elapsedTime;
    // Видна ли картина целиком
    private bool _visionCleared;
    private bool _panelsHided;
    private bool _durationTextEnd;

    private Vector3 _curtainPos;
    public Color32 ColorCurtain;
    private Color hideColor;
    
    public void Start()
    {
        // Раскрашиваем шторки
        rightCurtain.color = ColorCurtain;
        leftCurtain.color = ColorCurtain;
    }

    public void Move(bool clearStart)
    {
        _durationShowText(clearStart);
        _hidePanels(_durationTextEnd);
        _pushApart(_panelsHided);
        Debug.Log(getVisionCleared());
    }

    public void SetTimerText(string text)
    {
        TextTimer.text = text;
    }

    private void _pushApart(bool clearStart)
    {
        // Если картина не видна целиком, обрабатываем
        if (!_visionCleared)
        {
            // Если каноничное положение началось, то стартую движение
            if (clearStart)
            {
                // Same easing as the transition curtains: each frame covers Speed * deltaTime of
                // the remaining distance, about 8% at Speed 5 and 60 fps.
                rightCurtain.transform.localPosition = Vector3.Lerp(rightCurtain.transform.localPosition, rightCurtainPosHide, Speed * Time.deltaTime);
                leftCurtain.transform.localPosition = Vector3.Lerp(leftCurtain.transform.localPosition, leftCurtainPosHide, Speed * Time.deltaTime);
            }

            _curtainPos = rightCurtain.transform.localPosition;
            // Ах, да по какой-то причине ставится минус 1.
            // На экранах, которые на такие пиксели не рассчитаны
            // Возможно, и для этого будут проблемы, но я не буду
            // Делать события по трабашутингу.
            if (_curtainPos.x > rightCurtainPosHide.x - 1)
            {
                _visionCleared = true;
            }
        }
    }

    public bool getVisionCleared()
    {
        return _visionCleared;
    }

    /// <summary>
    /// _panelsHided is set as soon as any panel's text alpha falls below 0.01; from the next call
    /// on, no panel fades any further.
    /// </summary>
    private void _hidePanels(bool hideStart)
    {
        if (hideStart && !_panelsHided)
        {
            foreach (GameObject Panel in Panels)
            {
                hideColor = Panel.GetComponent<Image>().color;
                // hideColor is reused, first for the image colour and then for the text colour, so
                // the 0.01 test below reads the text alpha.
                hideColor.a = MyMath.lerp(hideColor.a, 0, SpeedHidePanels * Time.deltaTime);
                Panel.GetComponent<Image>().color = hideColor;
                
                hideColor = Panel.GetComponentInChildren<Text>().color;
                hideColor.a = MyMath.lerp(hideColor.a, 0, SpeedHidePanels * Time.deltaTime);
                Panel.GetComponentInChildren<Text>().color = hideColor;
                
                if (hideColor.a < 0.01f)
                {
                    Panel.GetComponentInChildren<Text>().enabled = false;
                    Panel.SetActive(false);
                    _panelsHided = true;
                }
            }
        }
    }

    private void _durationShowText(bool start)
    {
        // The flag is set on the first call after more than DurationText seconds have been added,
        // and from then on time stops accumulating.
        if (_elapsedTime > DurationText)
        {
            _durationTextEnd = true;
        }
        else
        {
            _elapsedTime += Time.deltaTime;
        }
    }
}
