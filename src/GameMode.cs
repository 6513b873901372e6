/*
 * Runs one round. Start clones the UI canvases under the player's parent, hands their scripts to
 * the score, timer, required-score, pause and countdown objects, and links the player and the
 * timer-end window back to this object. Update drives the countdown and the pause every frame. It
 * drives the score, timer and required score only after the countdown has started the game and
 * until setGameTimeEnd(true) is called.
 */
using UnityEngine;

public class GameMode : MonoBehaviour
{
    public ScriptHooverControll Player;
    public Canvas GameUI;
    public Canvas StartCurtainScreen;
    public Canvas StartCountDown;
    public Canvas PauseTheGame;
    public Canvas TimeEnd;
    [SerializeReference]
    public TimerGM timerGM = new TimerGM();
    [SerializeReference]
    public GameScoreGM gameScoreGM = new GameScoreGM();
    [SerializeReference]
    public RequiredScoreGM requiredScoreGM = new RequiredScoreGM();
    [SerializeReference]
    public StartCountDownGM startCountDownGM = new StartCountDownGM();
    [SerializeReference]
    public PauseTheGameGM pauseTheGameGM = new PauseTheGameGM();


    private ScriptGameUI _scriptGameUI;
    private ScriptStartCleanUpUI _scriptStartCleanUpUI;
    private ScriptCountDownUI _scriptCountDownUI;
    private ScriptEndCleanUpUI _scriptEndCleanUpUI;
    private PauseTheGameUI _pauseTheGameUI;
    private ScriptTimerEnd _scriptTimerEnd;
    private bool _gameStart;
    private bool _gameTimeEnd = false;
    void Start()
    {
        // Each prefab field is replaced by its clone, so the GetComponent calls below read the
        // clones.
        GameUI = Instantiate(GameUI, Player.getTransform().parent);
        StartCurtainScreen = Instantiate(StartCurtainScreen, Player.getTransform().parent);
        StartCountDown = Instantiate(StartCountDown, Player.getTransform().parent);
        PauseTheGame = Instantiate(PauseTheGame, Player.getTransform().parent);
        TimeEnd = Instantiate(TimeEnd, Player.getTransform().parent);
        _scriptGameUI = GameUI.GetComponent<ScriptGameUI>();
        _scriptStartCleanUpUI = StartCurtainScreen.GetComponent<ScriptStartCleanUpUI>();
        _scriptCountDownUI = StartCountDown.GetComponent<ScriptCountDownUI>();
        _pauseTheGameUI = PauseTheGame.GetComponent<PauseTheGameUI>();
        _scriptTimerEnd = TimeEnd.GetComponent<ScriptTimerEnd>();

        gameScoreGM.Start(_scriptGameUI.gameScoreUI);
        Player.setGameUI(_scriptGameUI);

        timerGM.Start(_scriptGameUI.timerUI, _scriptTimerEnd);
        _scriptTimerEnd.setGM(this);
        Player.setGM(this);

        // The required-score object reads gameScoreGM's Score and updates the UI at once in its
        // Start, so it comes after the game UI script is found.
        requiredScoreGM.Start(gameScoreGM, _scriptGameUI.requiredScoreUI);

        pauseTheGameGM.Start(_pauseTheGameUI);

        _scriptStartCleanUpUI.ClearVision();

        startCountDownGM.Start(_scriptCountDownUI.countDownAnim, _scriptStartCleanUpUI.startCurtainUI);

        _scriptStartCleanUpUI.startCurtainUI.SetTimerText(timerGM.Timer.ToString());
    }
    void Update()
    {
        startCountDownGM.Move();

        pauseTheGameGM.Move();

        // The pause and the countdown keep running after time ends; only the round's updates stop.
        if (!_gameTimeEnd)
        {
            if (_gameStart)
            {
                gameScoreGM.Move();

                timerGM.Move();

                _scriptTimerEnd.setText(gameScoreGM.Score.ToString());

                requiredScoreGM.Move();
            }
            else
            {
                // The started flag latches here: once the countdown reports started, this branch
                // is not taken again.
                _gameStart = startCountDownGM.isStarted();

            }
        }


    }
    public bool GameIsPaused()
    {
        return pauseTheGameGM.GameIsPaused();
    }
    public bool GameIsStarted()
    {
        return startCountDownGM.isStarted();
    }
    public ScriptGameUI GetGameUI()
    {
        return _scriptGameUI;
    }
    public void gameStart()
    {
        _gameStart = true;
    }
    public void setGameTimeEnd(bool flag)
    {
        _gameTimeEnd = flag;
    }
}
