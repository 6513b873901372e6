/*
 * Writes an externally set countdown value into the first Text under a panel on each Move,
 * truncated so 2.9 shows as 2; the panel can be shown or hidden.
 */
using UnityEngine;
using UnityEngine.UI;

public class CountDownAnim
{
    public GameObject PanelCountDown;
    
    private float _countDown;
    private bool countDownDone;

    public void Move()
    {
        changeText();
    }

    public void ChangeCountDown(float countDown)
    {
        _countDown = countDown;
    }

    public void HideCountDown(bool hide)
    {
        PanelCountDown.SetActive(!hide);
    }
    
    private void changeText()
    {
        PanelCountDown.GetComponentInChildren<Text>().text = ((int)_countDown).ToString();
    }

}
