/*
 * Runs the player's vacuum parts each frame. Start wires cameraRotate to the body and size, then
 * capControll to the camera, size and sounds; Update moves the camera and cap, and FixedUpdate
 * applies the body force and the cap's physics step. Both do so only while the game mode reports a
 * started, unpaused round, so setGM must be called before the first Update; setGM also hands the
 * score part to capControll.
 */
using UnityEngine;

/// <summary>
/// The player. Starts its parts and moves them only while the round is live and not paused.
/// </summary>
public class ScriptHooverControll : MonoBehaviour
{
    [SerializeReference]
    public Controll controll = new Controll();
    [SerializeReference]
    public Resize resize = new Resize();
    [SerializeReference]
    public CameraRotate cameraRotate = new CameraRotate();
    [SerializeReference]
    public CapControll capControll = new CapControll();
    [SerializeReference]
    public VacSounds vacSounds = new VacSounds();

    private ScriptGameUI _scriptGameUI;
    private GameMode _gameMode;

    private void Start()
    {
        cameraRotate.Start(controll, resize);
        capControll.Start(cameraRotate, resize, vacSounds);
    }

    private void Update()
    {
        if (_isPlaying())
        {
            cameraRotate.Move();
            capControll.Move();
        }
    }

    private void FixedUpdate()
    {
        if (_isPlaying())
        {
            controll.FixedMove(cameraRotate, resize);
            capControll.FixedMove();
        }
    }

    private bool _isPlaying()
    {
        return _gameMode.GameIsStarted() && !_gameMode.GameIsPaused();
    }

    public Transform getTransform()
    {
        return transform;
    }

    public void setGameUI(ScriptGameUI scriptGameUI)
    {
        _scriptGameUI = scriptGameUI;
    }

    public void setGM(GameMode gameMode)
    {
        _gameMode = gameMode;
        capControll.setGMscore(gameMode.gameScoreGM);
    }
}
