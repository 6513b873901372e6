/*
 * Pause menu buttons. Continue asks the pause object to unpause, Settings shows the settings
 * object and hides all three buttons, and Exit loads the main menu scene. SetPauseGM must be
 * called before Continue is pressed, and PauseTheGameGM.Start makes that call.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class PauseTheGameUI : MonoBehaviour
{
    public Button buttonContinue;
    public Button buttonSettings;
    public Button buttonExitMainMenu;

    [SerializeReference]
    Settings _scriptSettings;

    PauseTheGameGM _pauseTheGameGM;
    public void Start()
    {

        buttonContinue.onClick.AddListener(_continue);

        buttonSettings.onClick.AddListener(_settings);

        buttonExitMainMenu.onClick.AddListener(_exitToMainMenu);
    }
    public void SetPauseGM(PauseTheGameGM pauseTheGameGM)
    {
        _pauseTheGameGM = pauseTheGameGM;
    }
    void _continue()
    {
        _pauseTheGameGM.setPause(false);

    }
    void _settings()
    {
        _scriptSettings.gameObject.SetActive(true);
        setActiveAllButtons(false);
    }
    void _exitToMainMenu()
    {
        // This loads the scene by name, so "MainMenu" must be in the build settings.
        SceneManager.LoadScene("MainMenu");
    }
    /// <summary>
    /// Turns the three button objects on or off together.
    /// </summary>
    public void setActiveAllButtons(bool active)
    {
        buttonContinue.gameObject.SetActive(active);
        buttonSettings.gameObject.SetActive(active);
        buttonExitMainMenu.gameObject.SetActive(active);
    }
}
