/*
 * Window for the end of the game timer. showWindow activates it, marks the game mode's time as
 * ended and unlocks the cursor; Continue reverses all three. Exit loads MainMenu as the only
 * scene. setGM must supply the GameMode before showWindow or Continue is used.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ScriptTimerEnd : MonoBehaviour
{
    public Button buttonExit;
    public Button buttonContinue;

    public Text textMaxScore;

    private GameMode _gamemode;
    // Start is called before the first frame update
    private void Start()
    {
        buttonExit.onClick.AddListener(_goToMainMenu);
        buttonContinue.onClick.AddListener(_buttonContinue);
        // The window starts hidden; the button listeners added above stay registered while the
        // object is inactive.
        gameObject.SetActive(false);
    }

    // Update is called once per frame
    private void Update()
    {
        
    }

    public void setGM(GameMode gameMode)
    {
        _gamemode = gameMode;
    }

    private void _goToMainMenu()
    {
        SceneManager.LoadScene("MainMenu");
    }

    private void _buttonContinue()
    {
        gameObject.SetActive(false);
        _gamemode.setGameTimeEnd(false);
        classCursor.LockCursor();
    }

    public void showWindow(){
        gameObject.SetActive(true);
        _gamemode.setGameTimeEnd(true);
        classCursor.UnlockCursor();
    }

    public void setText(string text){
        textMaxScore.text = "Max Score = " + text;
    }
}
