/*
 * Runs the 3D main menu. Clicks are raycast from the camera onto ButtonObject colliders, and their
 * Click handlers call Select. Select plays a section's window animation and pushes that section
 * onto a five-slot history. Back reads the newest entry (slot 0) and the one before it to choose
 * which animation to reverse, then pops the history. FixedUpdate steps every window and animation
 * helper, so their animations advance at the fixed timestep. Start fills the history with None,
 * seeds Table as the current section and lets each WindowAnimation find its longest clip.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScriptMainMenu : MonoBehaviour
{
    public Camera mainCamera;

    [SerializeReference] private PlayWindow _playWindow = new PlayWindow();

    [SerializeReference] private MainWindow _mainWindow = new MainWindow();

    public GameObject playObject, settingsObject, exitObject, aboutObject;

    public Animation playAnim, optionsAnim, exitAnim, aboutAnim;

    public PlayButtonObject playButtonObject;
    private RaycastHit _clickHit;
    
    [SerializeReference] 
    private WindowAnimation _singlePlayerAnimation = new WindowAnimation();
    [SerializeReference] 
    private WindowAnimation _multiPlayerAnimation = new WindowAnimation();
    [SerializeReference] 
    private WindowAnimation _shopAnimation = new WindowAnimation();
    [SerializeReference] 
    private WindowAnimation _optionsAnimation = new WindowAnimation();
    [SerializeReference] 
    private WindowAnimation _optionsDoorAnimation = new WindowAnimation();

    /// <summary>
    /// Sections recorded in the navigation history; None marks an empty slot, and both history
    /// helpers treat it as the end of the used part.
    /// </summary>
    public enum SectionMenu{
        Table,
        Board,
        Space,
        Basement,
        Options,
        None
    };
    
    // В буфер будут сохраняться последние 5 истории меню для дальнейших возвратов
    private SectionMenu[] _sectionMenuHistory = new SectionMenu[5];
    private SectionMenu _currentSectionMenu;
    
    private void Start()
    {
        // With timeScale at 0 Unity would not call FixedUpdate, and none of the menu animations
        // stepped there would advance.
        Time.timeScale = 1;
        // Заполняем историю None
        _sectionMenuStart();
        // и сразу ставим главным меню
        _sectionMenuHistory[0] = SectionMenu.Table;
        Debug.Log("MainMenu");
        _playWindow.SetActiveAllObjects(false);
        _singlePlayerAnimation.Start();
        _multiPlayerAnimation.Start();
        _shopAnimation.Start();
        _optionsAnimation.Start();
        _optionsDoorAnimation.Start();
    }
    
    private void Update()
    {
        // Input.anyKey is also true while a mouse button is held, so the left-click check inside
        // still runs on the frame of the press.
        if (Input.anyKey)
        {
            if (Input.GetMouseButtonDown(0))
            {
                // The ray starts at the camera, passes through the cursor position and stops after
                // 50 units.
                Physics.Raycast(mainCamera.ScreenPointToRay(Input.mousePosition), out _clickHit, 50);
                if (_clickHit.collider != null)
                {
                    // Click dispatches to the subclass override; for example, a
                    // SettingsButtonObject selects the Options section.
                    _clickHit.collider.GetComponent<ButtonObject>().Click();
                }
            }
        }
    }

    /// <summary>
    /// WindowAnimation moves its timer by a fixed 0.01 per call, so animation speed follows the
    /// fixed timestep rather than the frame rate.
    /// </summary>
    private void FixedUpdate()
    {
        _playWindow.FixedUpdate();
        _mainWindow.FixedUpdate();
        _singlePlayerAnimation.FixedUpdate();
        _multiPlayerAnimation.FixedUpdate();
        _shopAnimation.FixedUpdate();
        _optionsAnimation.FixedUpdate();
        _optionsDoorAnimation.FixedUpdate();
    }

    public void ShowPlayWindow()
    {
        _playWindow.Show();
        _mainWindow.Hide();
    }

    public void ShowMainWindow()
    {
        _playWindow.Hide();
        _mainWindow.Show();
    }
    
    /// <summary>
    /// Plays the single-player window forward and pushes Board. BackSinglePlayer mirrors it: it
    /// runs clip 0 backwards from the longest clip length and pops the history.
    /// </summary>
    public void ShowSinglePlayer()
    {
        _singlePlayerAnimation.Animate();
        _chooseSection(SectionMenu.Board);
    }

    public void BackSinglePlayer()
    {
        _singlePlayerAnimation.Animate(0, true);
        _backSection();
    }

    /// <summary>
    /// Plays the opening animation for the chosen section, then records the section as the newest
    /// history entry.
    /// </summary>
    public void Select(SectionMenu section)
    {
        switch (section)
        {
            case SectionMenu.Table:
                _playWindow.Show();
                _mainWindow.Hide();
                break;
            case SectionMenu.Board:
                // Slot 0 still holds the section being left, because the push happens only after
                // the switch. Board animates only when arriving from Table; from Space it just
                // logs.
                if (_sectionMenuHistory[0] == SectionMenu.Table)
                {
                    _singlePlayerAnimation.Animate();
                }
                else if (_sectionMenuHistory[0] == SectionMenu.Space) 
                { 
                    Debug.Log("to do");
                }
                break;
            case SectionMenu.Space:
                _multiPlayerAnimation.Animate();
                break;
            case SectionMenu.Basement:
                _shopAnimation.Animate();
                break;
            case SectionMenu.Options:
                _optionsAnimation.Animate();
                _optionsDoorAnimation.Animate();
                break;
            case SectionMenu.None:
                Debug.Log("Where I can go?");
                break;
        }

        // Every case is pushed, including None and a Board that played no animation, so a later
        // Back pops them as well.
        _chooseSection(section);
    }

    /// <summary>
    /// Reverses the animation of the current section (slot 0), checking the previous one (slot 1)
    /// where the way back depends on it, then pops. Example: history [Board, Table, None, None,
    /// None] reverses the single-player animation and leaves [Table, None, None, None, None].
    /// </summary>
    public void Back()
    {
        switch (_sectionMenuHistory[0])
        {
            case SectionMenu.Table:
                // After Start only slot 0 holds Table, so swapping back to the main window needs a
                // second Table push first, such as Select(Table) giving [Table, Table, None, ...].
                if (_sectionMenuHistory[1] == SectionMenu.Table)
                {
                    _mainWindow.Show();
                    _playWindow.Hide();
                }
                break;
            case SectionMenu.Board:
                if (_sectionMenuHistory[1] == SectionMenu.Table)
                {
                    // Animate(0, true) sets the timer to the longest clip length and samples clip
                    // 0 backwards toward time 0.
                    _singlePlayerAnimation.Animate(0, true);
                }
                else if (_sectionMenuHistory[1] == SectionMenu.Space) 
                { 
                    Debug.Log("to do");
                }
                break;
            case SectionMenu.Space:
                _multiPlayerAnimation.Animate(0,true);
                break;
            case SectionMenu.Basement:
                _shopAnimation.Animate(0,true);
                break;
            case SectionMenu.Options:
                _optionsAnimation.Animate(0,true);
                _optionsDoorAnimation.Animate(0,true);
                break;
            case SectionMenu.None:
                Debug.Log("Where I can make back?");
                break;
        }
        _backSection();
    }

    /// <summary>
    /// Marks every history slot empty; the push and pop helpers stop at the first None they meet.
    /// </summary>
    private void _sectionMenuStart()
    {
        for (int i = 0; i < _sectionMenuHistory.Length; i++)
        {
            _sectionMenuHistory[i] = SectionMenu.None;
        }
    }

    /// <summary>
    /// Pushes onto the front by shifting entries up to the first None slot. When all 5 slots are
    /// filled, the oldest entry in the last slot gives way. For example, [Table, None, ...] after
    /// choosing Board becomes [Board, Table, None, ...].
    /// </summary>
    private void _chooseSection(SectionMenu section)
    {
        for (int i = 0; i < _sectionMenuHistory.Length; i++)
        {
            if (_sectionMenuHistory[i] == SectionMenu.None || i == _sectionMenuHistory.Length - 1)
            {
                // Copying from the top down moves each entry before its slot is overwritten. With
                // a full buffer [Board, Table, Table, Table, Table], pushing Space gives [Space,
                // Board, Table, Table, Table].
                for (int j = i; j > 0; j--)
                {
                    _sectionMenuHistory[j] = _sectionMenuHistory[j-1];
                }
                _sectionMenuHistory[0] = section;
                break;
            }
        }
    }

    /// <summary>
    /// Pops slot 0 by shifting later entries down until the first None, which gets copied down as
    /// the new end marker. A full buffer [A, B, C, D, E] becomes [B, C, D, E, None]. An empty
    /// history (None in slot 0) is left unchanged.
    /// </summary>
    private void _backSection()
    {
        for (int i = 0; i < _sectionMenuHistory.Length; i++)
        {
            if (_sectionMenuHistory[i] == SectionMenu.None)
            {
                break;
            }
            else if (i == _sectionMenuHistory.Length - 1)
            {
                _sectionMenuHistory[i] = SectionMenu.None;
                break;
            }
            _sectionMenuHistory[i] = _sectionMenuHistory[i+1];
        }
    }
}
