// The start: the host's part that Unity would do. It registers the scenes Preload, MainMenu and
// Game, each built in code from the project's scripts with blank placeholder art, sets the fields a
// scene would set, loads scene 0 and then runs the commands read from standard input.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Example
{
    /// <summary>
    /// One mesh shared by every cube, the nozzle and HoleEat, with bounds one unit on a side
    /// centred on the origin; each object's size comes from its transform's scale.
    /// </summary>
    static readonly Mesh UnitCube = new Mesh { name = "Cube", bounds = new Bounds(Vector3.zero, Vector3.one) };
    /// <summary>
    /// The five canvases built once by BuildPrefabs and given to GameMode in every Game scene
    /// build; _gameUI also serves as the sign that the scenes are already registered.
    /// </summary>
    static Canvas _gameUI, _startCurtainScreen, _startCountDown, _pauseTheGame, _timeEnd;

    public static void Main()
    {
        // Start runs before any command, so every command sees scene 0 loaded and the engine
        // values reset.
        Start();
        string line;
        // ReadLine gives null at the end of input, which ends the loop and the program.
        while ((line = Console.ReadLine()) != null)
        {
            // As Unity logs an exception in a script and goes on, so does the host.
            try { Execute(line, Console.Out); }
            catch (Exception e) { Debug.LogException(e); }
        }
    }

    /// <summary>Registers the scenes once, puts the engine in its starting state and loads scene 0.</summary>
    public static void Start()
    {
        // Only the first Start builds the prefabs and registers the scenes; a later call skips
        // this block, resets the engine values and loads scene 0 again.
        if (_gameUI == null)
        {
            // Built before any scene is loaded, the prefabs stay outside every scene, as assets do.
            BuildPrefabs();
            // Preload is registered first and the other two after it, in this order.
            SceneManager.AddToBuild("Preload", BuildPreload);
            SceneManager.AddToBuild("MainMenu", BuildMainMenu);
            SceneManager.AddToBuild("Game", BuildGame);
        }
        // These engine-wide values are set on every Start, so a restart does not keep a time
        // scale, resolution, quality or volume left by the previous run.
        Time.timeScale = 1f;
        Input.ResetInputAxes();
        Screen.SetResolution(1920, 1080, true, 60);
        QualitySettings.SetQualityLevel(3);
        AudioListener.volume = 1f;
        // Loading comes last, so scene 0 is built with the resolution above already in place;
        // BuildPreload reads Screen.width.
        SceneManager.LoadScene(0);
    }

    public static void Execute(string line, TextWriter output)
    {
        // Runs of spaces give no empty words; for example "  key   Jump" becomes the two words key
        // and Jump.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        // The second word is the target for most commands, or "" when the command stands alone.
        string name = words.Length > 1 ? words[1] : "";
        switch (words[0])
        {
            case "frames":
                // "frames 3" runs three frames; zero or a negative count runs none, and a missing
                // or non-integer count throws, which Main logs.
                for (int i = int.Parse(name); i > 0; i--) Engine.RunFrame();
                return;
            // The when clause checks the word count; with the wrong count, as in "click 5", no
            // case matches and the default prints unknown command. The same holds for axis, set
            // and curtain.
            case "click" when words.Length == 3:
                Input.Click(Number(words[1]), Number(words[2]));
                return;
            case "key":
                Input.PressButton(name);
                return;
            case "axis" when words.Length >= 3:
                // Every word between the command and the last is the axis name, so "axis Mouse X
                // 0.5" sets "Mouse X" to 0.5.
                Input.SetAxis(string.Join(" ", words[1..^1]), Number(words[^1]));
                return;
            case "press":
                // Only active objects are searched, so a button under a hidden panel is not found;
                // its listeners are invoked directly, without going through Input.
                Button button = Find(name)?.GetComponent<Button>();
                if (button == null) break;
                button.onClick.Invoke();
                return;
            case "set" when words.Length == 3:
                // A missing object, or one with none of the three controls, breaks out to "nothing
                // matches".
                if (!SetValue(Find(name), words[2])) break;
                return;
            case "load":
                // Without a ScriptPreload the load command breaks out and reports nothing matches.
                if (GetPreload.GetScriptPreload() == null) break;
                GetPreload.GetScriptPreload().LoadScene(name);
                return;
            // Any other argument, or no transition object, falls to the default case and prints
            // unknown command rather than nothing matches.
            case "curtain" when GetPreload.getSmoothTransition() != null && (name == "show" || name == "hide"):
                if (name == "show") GetPreload.getSmoothTransition().ShowUp();
                else GetPreload.getSmoothTransition().HideUp();
                return;
            case "show":
                Show(output);
                return;
            default:
                output.WriteLine("unknown command: " + line);
                return;
        }
        // Reached only through a break, when press, set or load found nothing to act on.
        output.WriteLine("nothing matches: " + line);
    }

    /// <summary>The active GameObject of that name in the loaded scenes, or null.</summary>
    public static GameObject Find(string name)
    {
        // Returns the first match in the order ActiveObjects gives, scene by scene and depth
        // first, so with duplicate names the later ones are never found.
        foreach (GameObject g in ActiveObjects())
            if (g.name == name) return g;
        return null;
    }

    static bool SetValue(GameObject g, string value)
    {
        // A null object fails all three tests and gives false. The first control found wins,
        // Dropdown before Slider before Toggle; a Toggle is turned on only by "1" or "true", and
        // any other value, such as "on", turns it off.
        if (g?.GetComponent<Dropdown>() != null) g.GetComponent<Dropdown>().value = int.Parse(value);
        else if (g?.GetComponent<Slider>() != null) g.GetComponent<Slider>().value = Number(value);
        else if (g?.GetComponent<Toggle>() != null) g.GetComponent<Toggle>().isOn = value == "1" || value == "true";
        else return false;
        return true;
    }

    /// <summary>
    /// Invariant culture makes "0.5" parse the same whatever the machine's locale; text that is not
    /// a number throws.
    /// </summary>
    static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);

    static List<GameObject> ActiveObjects()
    {
        var list = new List<GameObject>();
        // Covers every loaded scene in index order, not only one.
        for (int i = 0; i < SceneManager.sceneCount; i++)
            foreach (GameObject root in SceneManager.GetSceneAt(i).GetRootGameObjects()) AddActive(root.transform, list);
        return list;
    }

    static void AddActive(Transform t, List<GameObject> list)
    {
        // An inactive object ends the walk for its whole subtree, because its children cannot be
        // active in the hierarchy either.
        if (!t.gameObject.activeInHierarchy) return;
        list.Add(t.gameObject);
        for (int i = 0; i < t.childCount; i++) AddActive(t.GetChild(i), list);
    }

    static void Show(TextWriter output)
    {
        var scenes = new List<string>();
        for (int i = 0; i < SceneManager.sceneCount; i++) scenes.Add(SceneManager.GetSceneAt(i).name);
        // One summary line comes first, ending for example in "resolution 1920x1080 fullscreen |
        // volume 1"; invariant culture keeps decimals written with dots.
        output.WriteLine(string.Format(CultureInfo.InvariantCulture,
            "scenes: {0} | timeScale {1} | cursor {2} | quality {3} | resolution {4}x{5}{6} | volume {7}",
            string.Join(", ", scenes), Time.timeScale, Cursor.lockState, QualitySettings.GetQualityLevel(),
            Screen.width, Screen.height, Screen.fullScreen ? " fullscreen" : "", AudioListener.volume));
        foreach (GameObject g in ActiveObjects())
        {
            string path = g.name;
            // Prepends each ancestor, so the save button of the menu's settings panel prints as
            // MenuCanvas/SettingsPanel/Save.
            for (Transform t = g.transform.parent; t != null; t = t.parent) path = t.name + "/" + path;
            Text text = g.GetComponent<Text>();
            Renderer renderer = g.GetComponent<Renderer>();
            // "renderer off" appears only for an object that has a renderer and has it disabled;
            // objects without one print nothing about it.
            output.WriteLine(path + " " + g.transform.position + " scale " + g.transform.lossyScale +
                (text != null ? " text \"" + text.text + "\"" : "") + (renderer != null && !renderer.enabled ? " renderer off" : ""));
        }
    }

    // ---- Scene building, with blank placeholder art ----

    static GameObject Make(string name, Transform parent, float x = 0, float y = 0, float z = 0, float scale = 1, int layer = 0)
    {
        // The given position and scale are local to the parent; SetParent with false keeps local
        // values, so for a root object they are world values.
        var g = new GameObject(name) { layer = layer };
        if (parent != null) g.transform.SetParent(parent, false);
        g.transform.localPosition = new Vector3(x, y, z);
        g.transform.localScale = Vector3.one * scale;
        return g;
    }

    static GameObject Cube(string name, Transform parent, float x, float y, float z, float scale, int layer = 0)
    {
        GameObject g = Make(name, parent, x, y, z, scale, layer);
        g.AddComponent<BoxCollider>();
        // All cubes share UnitCube, but each gets its own Material.
        g.AddComponent<MeshFilter>().mesh = UnitCube;
        g.AddComponent<MeshRenderer>().material = new Material();
        return g;
    }

    static Text MakeText(string name, Transform parent, string text = "")
    {
        Text t = Make(name, parent).AddComponent<Text>();
        t.text = text;
        return t;
    }

    static Button MakeButton(string name, Transform parent)
    {
        GameObject g = Make(name, parent);
        // The label child carries the button's own name as its text, so Show prints
        // MenuCanvas/Back/Label with text "Back".
        MakeText("Label", g.transform, name);
        return g.AddComponent<Button>();
    }

    /// <summary>
    /// Each clip is 0.5 long and runs from its first key to its last.
    /// </summary>
    static AnimationClip Clip(Vector3 from, Vector3 to) => new AnimationClip { name = "Clip", length = 0.5f, firstKey = from, lastKey = to };

    // Each object gets its two clips: index 0 moves it from where it is by the offset, index 1 back.
    static WindowAnimation.WindowSee[] Sees(Vector3 offset, params GameObject[] objects)
    {
        // Home is read when Sees runs, so each object must already stand where it rests; Play at
        // (-3, 0, 10) with offset (0, -20, 0) gets a clip to (-3, -20, 10) and one back.
        var sees = new WindowAnimation.WindowSee[objects.Length];
        for (int i = 0; i < objects.Length; i++)
        {
            Vector3 home = objects[i].transform.localPosition;
            sees[i] = new WindowAnimation.WindowSee { gameObject = objects[i], animationClips = new[] { Clip(home, home + offset), Clip(home + offset, home) } };
        }
        return sees;
    }

    // As Unity's loader does, serialized fields are set whatever their access.
    static object Field(object target, string field, object value = null)
    {
        // With these flags GetField finds fields declared on the object's type and non-private
        // fields of its base classes, such as the protected _scriptMainMenu of ButtonObject; a
        // private field declared only in a base class is not found.
        FieldInfo info = target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        // A null value only reads the field, so BuildSettings passing a null owner leaves that
        // field as it was.
        if (value != null) info.SetValue(target, value);
        return info.GetValue(target);
    }

    static void BuildPreload()
    {
        Make("Preload", null).AddComponent<ScriptPreload>();
        GameObject transition = Make("SmoothTransition", null);
        var smoothTransition = transition.AddComponent<ScriptSmoothTransition>();
        // The transition script already holds this object; the host fills in its canvas, curtains
        // and colour.
        var animate = (SmoothTransitionAnimate)Field(smoothTransition, "smoothTransitionAnimate");
        animate.canvasSmoothTransition = Make("TransitionCanvas", transition.transform).AddComponent<Canvas>();
        // With the 1920-wide screen set by Start, the left curtain stands at x 1440 and the right
        // at x 480.
        animate.leftCurtain = Make("LeftCurtain", animate.canvasSmoothTransition.transform, Screen.width * 0.75f).AddComponent<Image>();
        animate.rightCurtain = Make("RightCurtain", animate.canvasSmoothTransition.transform, Screen.width * 0.25f).AddComponent<Image>();
        animate.colorCurtain = new Color(0, 0, 0);
    }

    static void BuildMainMenu()
    {
        var camera = Make("MenuCamera", null).AddComponent<Camera>();
        GameObject menuObject = Make("MainMenu", null);
        var menu = menuObject.AddComponent<ScriptMainMenu>();
        menu.mainCamera = camera;

        GameObject play = Cube("Play", menuObject.transform, -3, 0, 10, 1);
        GameObject shop = Cube("Shop", menuObject.transform, 3, 0, 10, 1);
        GameObject settings = Cube("Settings", menuObject.transform, 0, 3, 10, 1);
        GameObject singleplayer = Cube("Singleplayer", menuObject.transform, 0, -3, 10, 1);
        // The play object is linked both ways: the menu holds its PlayButtonObject, and the button
        // gets the menu a few lines below.
        menu.playButtonObject = play.AddComponent<PlayButtonObject>();
        // The three other button objects get the menu only through Field, since they hold it in a
        // protected field.
        Field(shop.AddComponent<ShopButtonObject>(), "_scriptMainMenu", menu);
        Field(settings.AddComponent<SettingsButtonObject>(), "_scriptMainMenu", menu);
        Field(singleplayer.AddComponent<SingleplayerButtonObject>(), "_scriptMainMenu", menu);
        Field(menu.playButtonObject, "_scriptMainMenu", menu);
        menu.playObject = play;
        menu.settingsObject = settings;

        ((WindowAnimation)Field(menu, "_mainWindow")).windowSees = Sees(new Vector3(0, -20, 0), play, shop, settings);
        ((WindowAnimation)Field(menu, "_playWindow")).windowSees = Sees(new Vector3(0, -20, 0), singleplayer);

        GameObject canvas = Make("MenuCanvas", null);
        canvas.AddComponent<Canvas>();
        MakeButton("Back", canvas.transform).onClick.AddListener(menu.Back);
        MakeButton("BackSinglePlayer", canvas.transform).onClick.AddListener(menu.BackSinglePlayer);
        GameObject settingsPanel = BuildSettings(canvas.transform, menu, null);
        // Placed before Sees below reads its home, so the options clip moves it from y -1080 by
        // +1080 to 0, and the other clip back.
        settingsPanel.transform.localPosition = new Vector3(0, -1080, 0);
        settingsPanel.SetActive(false);

        // These are scene roots, not children of the menu; their clips below move Board 15 nearer
        // the camera along z, Space down 15 and Basement up 15.
        GameObject board = Make("Board", null, 0, 0, 30);
        GameObject space = Make("Space", null, 0, 30, 30);
        GameObject basement = Make("Basement", null, 0, -30, 30);
        GameObject door = Make("Door", null, 0, 3, 12);
        ((WindowAnimation)Field(menu, "_singlePlayerAnimation")).windowSees = Sees(new Vector3(0, 0, -15), board);
        ((WindowAnimation)Field(menu, "_multiPlayerAnimation")).windowSees = Sees(new Vector3(0, -15, 0), space);
        ((WindowAnimation)Field(menu, "_shopAnimation")).windowSees = Sees(new Vector3(0, 15, 0), basement);
        ((WindowAnimation)Field(menu, "_optionsAnimation")).windowSees = Sees(new Vector3(0, 1080, 0), settingsPanel);
        ((WindowAnimation)Field(menu, "_optionsDoorAnimation")).windowSees = Sees(new Vector3(3, 0, 0), door);
    }

    /// <summary>
    /// Built twice, once under the menu canvas and once under the pause canvas; each copy gets one
    /// owner and null for the other.
    /// </summary>
    static GameObject BuildSettings(Transform parent, ScriptMainMenu menu, PauseTheGameUI pause)
    {
        GameObject panel = Make("SettingsPanel", parent);
        var settings = panel.AddComponent<Settings>();
        Field(settings, "_scriptMainMenu", menu);
        Field(settings, "_scriptPauseTheGame", pause);
        settings.buttonSave = MakeButton("Save", panel.transform);
        settings.buttonClose = MakeButton("Close", panel.transform);
        GameObject graphics = Make("GraphicsTab", panel.transform), audio = Make("AudioTab", panel.transform);
        // Only the graphics tab starts visible.
        audio.SetActive(false);
        settings.tabsMenu = new[]
        {
            new Settings.tabMenu { tab = MakeButton("TabGraphics", panel.transform), tabWindow = graphics },
            new Settings.tabMenu { tab = MakeButton("TabAudio", panel.transform), tabWindow = audio },
        };
        settings.dropdownGraphics = Make("Graphics", graphics.transform).AddComponent<Dropdown>();
        settings.dropdownGraphics.options.AddRange(new[] { "Very Low", "Low", "Medium", "High", "Very High", "Ultra" });
        // Starts on the quality level current when the panel is built.
        settings.dropdownGraphics.value = QualitySettings.GetQualityLevel();
        settings.dropdownResolutions = Make("Resolutions", graphics.transform).AddComponent<Dropdown>();
        settings.toggleFullscreen = Make("Fullscreen", graphics.transform).AddComponent<Toggle>();
        // Matches the fullscreen mode that Start sets.
        settings.toggleFullscreen.isOn = true;
        settings.sliderVolumeMaster = Make("Volume", audio.transform).AddComponent<Slider>();
        settings.sliderVolumeMaster.value = 1f;
        return panel;
    }

    /// <summary>
    /// The script and the Canvas sit on the same root object; the Canvas is returned and the script
    /// handed out so its fields can be filled in.
    /// </summary>
    static Canvas MakeCanvas<T>(string name, out T script) where T : MonoBehaviour
    {
        GameObject g = Make(name, null);
        script = g.AddComponent<T>();
        return g.AddComponent<Canvas>();
    }

    /// <summary>
    /// Each block below fills in the child objects and fields that one UI script reads.
    /// </summary>
    static void BuildPrefabs()
    {
        _gameUI = MakeCanvas("GameUI", out ScriptGameUI gameUI);
        gameUI.gameScoreUI.ScoreText = MakeText("Score", _gameUI.transform, "0");
        gameUI.timerUI.TimerText = MakeText("Timer", _gameUI.transform);
        gameUI.requiredScoreUI.RequiredScoreText = MakeText("RequiredScore", _gameUI.transform);
        gameUI.requiredScoreUI.RequiredScoreImage = Make("RequiredImage", _gameUI.transform).AddComponent<Image>();

        _startCurtainScreen = MakeCanvas("StartCurtainScreen", out ScriptStartCleanUpUI startCleanUp);
        StartCurtainUI curtain = startCleanUp.startCurtainUI;
        curtain.leftCurtain = Make("LeftCurtain", _startCurtainScreen.transform).AddComponent<Image>();
        curtain.rightCurtain = Make("RightCurtain", _startCurtainScreen.transform).AddComponent<Image>();
        curtain.ColorCurtain = new Color32(40, 40, 60, 255);
        curtain.DurationText = 1f;
        GameObject titlePanel = Make("TitlePanel", _startCurtainScreen.transform), timePanel = Make("TimePanel", _startCurtainScreen.transform);
        titlePanel.AddComponent<Image>();
        timePanel.AddComponent<Image>();
        MakeText("Title", titlePanel.transform, "Clean up the room!");
        curtain.TextTimer = MakeText("TimerText", timePanel.transform);
        // The panels are listed title first, then time.
        curtain.Panels = new[] { titlePanel, timePanel };

        _startCountDown = MakeCanvas("StartCountDown", out ScriptCountDownUI countDown);
        countDown.countDownAnim.PanelCountDown = Make("CountDownPanel", _startCountDown.transform);
        MakeText("CountDownText", countDown.countDownAnim.PanelCountDown.transform);

        _pauseTheGame = MakeCanvas("PauseTheGame", out PauseTheGameUI pause);
        pause.buttonContinue = MakeButton("Continue", _pauseTheGame.transform);
        pause.buttonSettings = MakeButton("PauseSettings", _pauseTheGame.transform);
        pause.buttonExitMainMenu = MakeButton("Exit", _pauseTheGame.transform);
        // The pause copy of the settings panel has no menu owner and starts hidden.
        GameObject pauseSettings = BuildSettings(_pauseTheGame.transform, null, pause);
        pauseSettings.SetActive(false);
        Field(pause, "_scriptSettings", pauseSettings.GetComponent<Settings>());

        _timeEnd = MakeCanvas("TimeEnd", out ScriptTimerEnd timerEnd);
        timerEnd.buttonContinue = MakeButton("EndContinue", _timeEnd.transform);
        timerEnd.buttonExit = MakeButton("EndExit", _timeEnd.transform);
        timerEnd.textMaxScore = MakeText("MaxScore", _timeEnd.transform);
    }

    static void BuildGame()
    {
        GameObject level = Make("Level", null);
        // The player stands 0.5 above the level origin; it and its nozzle parts all get layer 3.
        GameObject player = Make("Player", level.transform, 0, 0.5f, 0, 1, 3);
        var hoover = player.AddComponent<ScriptHooverControll>();
        hoover.controll.body = player.AddComponent<Rigidbody>();
        hoover.controll.body.drag = 5f;
        hoover.resize.player = player.transform;

        GameObject nozzle = Make("Nozzle", player.transform, 0, 0, 1, 0.5f, 3);
        // A kinematic body is not moved by forces, only through its transform.
        nozzle.AddComponent<Rigidbody>().isKinematic = true;
        nozzle.AddComponent<MeshFilter>().mesh = UnitCube;
        hoover.capControll.muzzleCap = nozzle;
        // TriggerEat and HoleEat sit half a unit further ahead in the nozzle's space; HoleEat has
        // 1.2 times the nozzle's scale, TriggerEat the same.
        hoover.capControll.TriggerEat = Make("TriggerEat", nozzle.transform, 0, 0, 0.5f, 1, 3);
        hoover.capControll.HoleEat = Make("HoleEat", nozzle.transform, 0, 0, 0.5f, 1.2f, 3);
        hoover.capControll.HoleEat.AddComponent<MeshFilter>().mesh = UnitCube;
        hoover.vacSounds.audioSource = player.AddComponent<AudioSource>();
        hoover.vacSounds.soundEat = new AudioClip { name = "Eat" };

        GameObject rotator = Make("CameraRotator", level.transform, 0, 2, 0);
        hoover.cameraRotate.cameraRotator = rotator.transform;
        // The camera sits 1 above and 6.58 behind the rotator, which stands 2 above the level
        // origin.
        hoover.cameraRotate.playerCamera = Make("PlayerCamera", rotator.transform, 0, 1, -6.58f).AddComponent<Camera>();

        // Small objects to eat, one too big to eat, a small static one to tear loose and a wall.
        foreach (var (name, x, z) in new[] { ("SmallBox1", 0f, 4f), ("SmallBox2", 0f, 6f), ("SmallBox3", 4f, 4f) })
            Cube(name, level.transform, x, 0.5f, z, 0.5f).AddComponent<Rigidbody>().drag = 2f;
        // BigBox has four times the small boxes' 0.5 scale; like them it has a rigidbody with drag
        // 2.
        Cube("BigBox", level.transform, -4, 1, 4, 2).AddComponent<Rigidbody>().drag = 2f;
        // The cup has a collider but no rigidbody.
        Cube("Cup", level.transform, -3, 0.5f, -1, 0.5f);
        // Cube sets a uniform scale of 1, then the wall's scale is replaced by 20 by 4 by 1; it is
        // the only object on layer 6.
        Cube("Wall", level.transform, 0, 2, -5, 1, 6).transform.localScale = new Vector3(20, 4, 1);

        // A camera far above the room, with one object beyond its 50-unit box to hide.
        Make("ViewCamera", null, 0, 500, 0).AddComponent<Camera>().gameObject.AddComponent<CameraViewOptimization>();
        // A root object 200 units from the camera along z, with scale 10.
        Cube("FarObject", null, 0, 500, 200, 10);

        // GameMode is given the player and the five shared canvases, so every Game load works with
        // the same canvas objects.
        var gameMode = Make("GameMode", null).AddComponent<GameMode>();
        gameMode.Player = hoover;
        gameMode.GameUI = _gameUI;
        gameMode.StartCurtainScreen = _startCurtainScreen;
        gameMode.StartCountDown = _startCountDown;
        gameMode.PauseTheGame = _pauseTheGame;
        gameMode.TimeEnd = _timeEnd;
        // Two thresholds, 2 and 4, each with its own sprite, listed lowest first.
        gameMode.timerGM.Timer = 20f;
        gameMode.requiredScoreGM.RequiredScores = new[]
        {
            new RequiredScore { score = 2f, imageScore = new Sprite { name = "Bronze" } },
            new RequiredScore { score = 4f, imageScore = new Sprite { name = "Silver" } },
        };
    }
}
