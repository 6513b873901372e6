/*
 * Wires the settings window. Tab buttons switch panels, the dropdowns set the quality level and
 * the screen resolution, the toggle decides fullscreen when a resolution is applied, and the
 * slider sets master volume. When a ScriptMainMenu is assigned, the close button goes back through
 * its Back. Otherwise the close button hides this window and returns the pause menu's buttons. All
 * listeners are attached once, in Start.
 */
using System.Collections.Generic;
using System.ComponentModel.Design.Serialization;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Settings : MonoBehaviour
{
    [SerializeReference] private ScriptMainMenu _scriptMainMenu;
    [SerializeReference] private PauseTheGameUI _scriptPauseTheGame;
    
    public Button buttonSave, buttonClose;
    public Dropdown dropdownGraphics, dropdownResolutions;
    public Toggle toggleFullscreen;
    public Slider sliderVolumeMaster;

    private Resolution _resolution;
    
    [System.Serializable]
    public class tabMenu
    {
        public Button tab;
        public GameObject tabWindow;
        public int numberTab;
    };
    public tabMenu[] tabsMenu;
    private int _numberTab = 0;

    private void Start()
    {
        // Tabs are numbered in array order, and each lambda reads its own tab's numberTab. For
        // example, the third entry gets 2, and clicking it shows only that tab's window.
        foreach (var singleTabMenu in tabsMenu)
        {
            singleTabMenu.numberTab = _numberTab;
            singleTabMenu.tab.onClick.AddListener(() => { selectTab(singleTabMenu.numberTab); });
            _numberTab++;
        }
        // Проверяем откуда вызвали меню
        // Если из меню, то просто остаемся в меню
        // Если из паузы, то закрываем окно и возвращаем кнопки паузы
        if (_scriptMainMenu != null)
        {
            buttonClose.onClick.AddListener(_scriptMainMenu.Back);
        }
        else
        {
            buttonClose.onClick.AddListener(_settingCloseInPause);
        }
        dropdownGraphics.onValueChanged.AddListener(_changeGraphicsSettings);
        _resolutionsDropdownAddResolutions();
        dropdownResolutions.onValueChanged.AddListener(_changeResolutionSettings);
        sliderVolumeMaster.onValueChanged.AddListener(_changeMasterAudioVolume);
    }

    public void hideAllTabs(){
        // Функция перебора по index"у не работает, ибо в другой сцене, она просто не почелась, когда
        // объекты в паузе и она стоит = 0.
        foreach (var singleTabMenu in tabsMenu){
            singleTabMenu.tabWindow.SetActive(false);
        }
    }

    /// <summary>
    /// Shows the window whose number matches and hides every other one; a number that matches no
    /// tab hides them all.
    /// </summary>
    private void selectTab(int numberTab)
    {   
        foreach (var singleTabMenu in tabsMenu)
        {
            if (numberTab == singleTabMenu.numberTab)
            {
                singleTabMenu.tabWindow.SetActive(true);
            }
            else
            {
                singleTabMenu.tabWindow.SetActive(false);
            }
        }
    }

    private void _changeGraphicsSettings(int value)
    {
        // The dropdown index is passed straight through as the quality level, so the option order
        // has to match the project's quality levels.
        QualitySettings.SetQualityLevel(value);
    }

    /// <summary>
    /// The index maps directly into Screen.resolutions because the options were built from that
    /// same array in the same order. Fullscreen is read from the toggle at the moment of the
    /// change.
    /// </summary>
    private void _changeResolutionSettings(int value)
    {
        Screen.SetResolution(
            Screen.resolutions[value].width,
            Screen.resolutions[value].height,
            toggleFullscreen.isOn,
            Screen.resolutions[value].refreshRate
        );
    }

    private List<string> _listResolutions = new List<string>();
    private void _resolutionsDropdownAddResolutions()
    {
        foreach (var res in Screen.resolutions)
        {
            // Each option reads like "1920 x 1080 60hz", one per entry of Screen.resolutions.
            _listResolutions.Add(res.width+" x "+res.height+" "+res.refreshRate+"hz");
        }
        
        dropdownResolutions.ClearOptions();
        dropdownResolutions.AddOptions(_listResolutions);
    }

    private void _changeMasterAudioVolume(float value)
    {
        // AudioListener.volume is a global gain: 1 is full volume and 0 silences all sound.
        AudioListener.volume = value;
    }
    
    /// <summary>
    /// Close handler used when no main menu is assigned: it gives the pause menu its buttons back
    /// and then hides this window.
    /// </summary>
    private void _settingCloseInPause()
    {
        _scriptPauseTheGame.setActiveAllButtons(true);
        gameObject.SetActive(false);
    }
}
