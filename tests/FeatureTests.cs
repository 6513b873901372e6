/*
 * Drives the game's features end to end under xUnit: each test sends text commands through
 * Example.Execute, then checks scene names, object positions, UI text and the engine's static
 * state. The constructor calls Example.Start before every test. Scenes, input, time and screen all
 * live in static classes, so the assembly turns off parallel test runs to keep tests from seeing
 * each other's state. StartRound is the shared setup for tests that need a live round.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>One test a feature of the game, driven through the example's scenes and commands.</summary>
public class FeatureTests
{
    /// <summary>
    /// xUnit builds a new instance for every test, so Example.Start runs again before each one.
    /// </summary>
    public FeatureTests()
    {
        Example.Start();
    }

    /// <summary>
    /// Splits on semicolons and trims each piece, so "frames 1; load Game" is two commands. Replies
    /// go to TextWriter.Null and are dropped, so a test sees only the state the commands leave
    /// behind.
    /// </summary>
    public static void Run(string commands)
    {
        foreach (string line in commands.Split(';')) Example.Execute(line.Trim(), TextWriter.Null);
    }

    public static GameObject Find(string name) => Example.Find(name);

    /// <summary>
    /// Throws a NullReferenceException when the object is gone, so use it only for objects the test
    /// expects to exist.
    /// </summary>
    static string TextOf(string name) => Find(name).GetComponent<Text>().text;

    /// <summary>
    /// Names come in SceneManager's load order, so the arrays compared below depend on that order.
    /// </summary>
    static string[] SceneNames() =>
        Enumerable.Range(0, SceneManager.sceneCount).Select(i => SceneManager.GetSceneAt(i).name).ToArray();

    /// <summary>Loads Game and runs frames until the round is live, then a few more.</summary>
    public static GameMode StartRound()
    {
        Run("frames 1; load Game; frames 1");
        GameMode gameMode = Find("GameMode").GetComponent<GameMode>();
        // The 500-frame cap is 10 s of game time at the stub's fixed 0.02 s frame. If the round
        // never starts, the method still returns and the caller's asserts fail rather than the
        // test hanging.
        for (int i = 0; i < 500 && !gameMode.GameIsStarted(); i++) Run("frames 1");
        // Adds 0.4 s of game time past the start; the timings in later tests count from here.
        Run("frames 20");
        return gameMode;
    }

    [Fact]
    public void PreloadLoadsTheMenuAndSwapsTheContentScene()
    {
        Run("frames 1");
        Assert.Equal(new[] { "Preload", "MainMenu" }, SceneNames());
        Assert.NotNull(GetPreload.getSmoothTransition());
        GetPreload.GetScriptPreload().LoadScene("Game");
        // Loading Game through the preload script keeps Preload and puts Game where MainMenu was.
        Assert.Equal(new[] { "Preload", "Game" }, SceneNames());
    }

    [Fact]
    public void CurtainsOpenThenSwitchTheCanvasOffAndCloseAgain()
    {
        ScriptSmoothTransition transition = GetPreload.getSmoothTransition();
        Transform canvas = transition.transform.GetChild(0);
        // 60 frames are 1.2 s of game time, taken as long enough for the curtain move to finish.
        Run("frames 1; curtain hide; frames 60");
        Assert.True(transition.ActionIsDone() && transition.VisionIsCleared());
        Assert.False(canvas.gameObject.activeSelf);
        Assert.Equal(0f, canvas.GetChild(0).localPosition.x);
        Run("curtain show; frames 60");
        Assert.Equal(showMode.visible, transition.GetCurrentMode());
        Assert.True(transition.ActionIsDone() && canvas.gameObject.activeSelf);
        Assert.Equal((1440f, 480f), (canvas.GetChild(0).localPosition.x, canvas.GetChild(1).localPosition.x));
    }

    [Fact]
    public void MenuObjectsOpenTheirSectionsAndBackReversesThem()
    {
        Run("frames 1; click 680 540; frames 60");
        Assert.Null(Find("Play"));
        Assert.NotNull(Find("Singleplayer"));
        Run("click 960 260; frames 60");
        // Precision 0 rounds both values to whole numbers before comparing, so a z of 14.7 or 15.3
        // passes.
        Assert.Equal(15f, Find("Board").transform.position.z, 0);
        // Leaving Singleplayer and clicking the same point again must give the same z as the first
        // visit.
        Run("press BackSinglePlayer; frames 60; click 960 260; frames 60");
        Assert.Equal(15f, Find("Board").transform.position.z, 0);
        Run("press Back; frames 60");
        Assert.Equal(30f, Find("Board").transform.position.z, 0);
        Run("press Back; frames 60");
        Assert.NotNull(Find("Play"));
        Assert.Null(Find("Singleplayer"));
    }

    [Fact]
    public void SettingsChangeQualityResolutionAndVolumeAndCloseGoesBack()
    {
        // "set Resolutions 1" picks index 1 of Screen.resolutions, which the stub fixes at 1600 by
        // 900, the size checked below. "set Fullscreen 0" is expected to give false.
        Run("frames 1; click 960 820; frames 60; set Graphics 1; set Fullscreen 0; set Resolutions 1; press TabAudio; set Volume 0.4");
        Assert.Equal(1, QualitySettings.GetQualityLevel());
        Assert.Equal((1600, 900, false), (Screen.width, Screen.height, Screen.fullScreen));
        Assert.Equal(0.4f, AudioListener.volume);
        Run("press Close; frames 60");
        Assert.True(Find("SettingsPanel").transform.localPosition.y < -1000f);
        Assert.Equal(0f, Find("Door").transform.position.x, 0);
    }

    [Fact]
    public void RoundStartsAfterTheCurtainsPartAndTheCountdown()
    {
        Run("frames 1; load Game; frames 2");
        // Two frames after loading, before any countdown, the timer text still shows its starting
        // value.
        Assert.Equal("20", TextOf("TimerText"));
        GameMode gameMode = Find("GameMode").GetComponent<GameMode>();
        string seen = "";
        for (int i = 0; i < 500 && !gameMode.GameIsStarted(); i++)
        {
            Run("frames 1");
            string text = Find("CountDownText")?.GetComponent<Text>().text;
            // A text is added only when seen does not already end with it, so frames showing 3, 3,
            // 2, 2, 1 build "321". A missing countdown object gives null and is skipped.
            if (text != null && !seen.EndsWith(text)) seen += text;
        }
        // Contains rather than Equal lets through any other texts shown before or after the
        // digits.
        Assert.Contains("321", seen);
        Assert.True(gameMode.GameIsStarted());
        Assert.Null(Find("StartCurtainScreen"));
    }

    [Fact]
    public void HoldingFire1EatsTheSmallBoxInFront()
    {
        GameMode gameMode = StartRound();
        TextWriter console = Console.Out;
        var log = new StringWriter();
        // Debug.Log writes with Console.WriteLine, so swapping Console.Out for a StringWriter
        // collects the log of these five frames. The old writer goes back before the asserts.
        Console.SetOut(log);
        Run("axis Fire1 1; frames 5");
        Console.SetOut(console);
        Assert.Null(Find("SmallBox1"));
        Assert.True(Find("Player").transform.localScale.x > 1f);
        Assert.True(gameMode.gameScoreGM.Score >= 1.5f);
        Assert.Contains("AudioSource Player plays Eat", log.ToString());
    }

    [Fact]
    public void PlayerMovesWithTheCameraWhichFollowsAndPullsInBeforeTheWall()
    {
        StartRound();
        // Read right after StartRound, before any input is given.
        Assert.True(Find("PlayerCamera").transform.localPosition.z > -5f);
        // Mouse X is held for one frame only, then Vertical for 50 frames, or 1 s. Both axes are
        // zeroed afterwards because the stub keeps an axis value until it is set again.
        Run("axis Mouse X 90; frames 1; axis Mouse X 0; axis Vertical 1; frames 50; axis Vertical 0");
        Vector3 player = Find("Player").transform.position;
        Assert.True(player.x > 1f && Math.Abs(player.z) < 0.1f);
        Assert.True(Find("CameraRotator").transform.position.x > 0.5f);
        Assert.True(Find("PlayerCamera").transform.localPosition.z < -6f);
    }

    [Fact]
    public void HudEasesTheScoreCountsDownAndShowsTheNextTarget()
    {
        StartRound();
        Assert.Equal("2", TextOf("RequiredScore"));
        Run("axis Fire1 1; frames 100");
        Assert.Equal("4", TextOf("RequiredScore"));
        Assert.InRange(float.Parse(TextOf("Score")), 2.9f, 3f);
        // At 0.02 s a frame, the 20 frames after the start plus these 100 make 2.4 s. A timer
        // counting down from 20 by deltaTime then reads about 17.6, shown as 17 or 18.
        Assert.InRange(int.Parse(TextOf("Timer")), 17, 18);
    }

    [Fact]
    public void PauseStopsTimeAndItsButtonsWork()
    {
        GameMode gameMode = StartRound();
        Run("key Pause; frames 2");
        float timer = gameMode.timerGM.Timer;
        // With timeScale 0 the stub's deltaTime outside the fixed step is 0.02 × 0 = 0, and
        // FixedUpdate is skipped. So the timer read here must not move over these 10 frames.
        Run("frames 10");
        Assert.Equal((0f, CursorLockMode.None, timer), (Time.timeScale, Cursor.lockState, gameMode.timerGM.Timer));
        Run("press PauseSettings; frames 1");
        Assert.Null(Find("Continue"));
        Run("press Close");
        // No frame runs after Close, so these asserts check only what the command itself left.
        Assert.NotNull(Find("Continue"));
        Assert.Null(Find("SettingsPanel"));
        Run("press Continue; frames 1");
        Assert.Equal((1f, CursorLockMode.Locked), (Time.timeScale, Cursor.lockState));
        Assert.Null(Find("Continue"));
        Run("key Pause; frames 2; press Exit");
        Assert.Equal(new[] { "MainMenu" }, SceneNames());
    }

    [Fact]
    public void TimeEndShowsTheMaxScoreOnceAndItsButtonsWork()
    {
        GameMode gameMode = StartRound();
        Run("axis Fire1 1; frames 30; axis Fire1 0");
        // At 0.02 s a frame, 0.5 s runs out within 25 of the next 30 frames, if the timer counts
        // down by deltaTime.
        gameMode.timerGM.Timer = 0.5f;
        Run("frames 30");
        Assert.Equal("Max Score = 3", TextOf("MaxScore"));
        float timer = gameMode.timerGM.Timer;
        Run("frames 10");
        // The timer must hold still for 10 more frames while the end screen is up.
        Assert.Equal(timer, gameMode.timerGM.Timer);
        Run("press EndContinue; frames 100");
        Assert.Null(Find("MaxScore"));
        // 100 frames are 2 s, so a timer running again after EndContinue falls by more than the 1
        // s required.
        Assert.True(gameMode.timerGM.Timer < timer - 1f);

        // Called by hand because the second half needs a fresh round within the same test.
        Example.Start();
        gameMode = StartRound();
        // 0.1 s runs out in 5 frames, well inside the 10 that run before EndExit.
        gameMode.timerGM.Timer = 0.1f;
        Run("frames 10; press EndExit");
        Assert.Equal(new[] { "MainMenu" }, SceneNames());
    }

    [Fact]
    public void ViewOptimizationSwitchesOffTheRendererOfWhatItsCameraHits()
    {
        Run("frames 1; load Game");
        // Hit first by the lower rows of the grid, a collider with no renderer.
        var blocker = new GameObject("Blocker").AddComponent<BoxCollider>();
        // Scaled to 10, its box in the stub's casts spans y 395 to 405 and z 195 to 205.
        blocker.transform.position = new Vector3(0, 400, 200);
        blocker.transform.localScale = Vector3.one * 10;
        Run("frames 2");
        Assert.False(Find("FarObject").GetComponent<Renderer>().enabled);
        Assert.True(Find("SmallBox1").GetComponent<Renderer>().enabled);
    }
}
