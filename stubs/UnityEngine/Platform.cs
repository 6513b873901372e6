// A plain stand-in for the Unity engine's time, input, logging, cursor, screen, quality and audio.
// Input is set by the host; audio is not played, only logged.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1f;
        public static float fixedDeltaTime = 0.02f;
        internal static bool inFixedStep;
        /// <summary>
        /// Frame time here is a fixed 0.02 s times timeScale, whereas Unity's deltaTime is the
        /// measured length of the last frame.
        /// </summary>
        public static float deltaTime => inFixedStep ? fixedDeltaTime : 0.02f * timeScale;
    }

    public static class Input
    {
        static readonly Dictionary<string, float> _axes = new Dictionary<string, float>();
        static readonly HashSet<string> _buttonsDown = new HashSet<string>();
        static bool _mouseDown;
        public static Vector3 mousePosition;

        public static float GetAxis(string axisName) => _axes.TryGetValue(axisName, out float value) ? value : 0f;
        public static bool GetButtonDown(string buttonName) => _buttonsDown.Contains(buttonName);
        /// <summary>
        /// Only button 0 can report a press in this stub; Unity also reports buttons 1 and 2.
        /// </summary>
        public static bool GetMouseButtonDown(int button) => button == 0 && _mouseDown;
        public static bool anyKey => _mouseDown || _buttonsDown.Count > 0;

        public static void ResetInputAxes()
        {
            _axes.Clear();
            EndFrame();
        }

        // Set by the host: an axis holds until set again; a button or a click lasts the next frame.
        public static void SetAxis(string axisName, float value) => _axes[axisName] = value;
        public static void PressButton(string buttonName) => _buttonsDown.Add(buttonName);

        public static void Click(float x, float y)
        {
            mousePosition = new Vector3(x, y, 0);
            _mouseDown = true;
        }

        internal static void EndFrame()
        {
            _buttonsDown.Clear();
            _mouseDown = false;
        }
    }

    public static class Debug
    {
        static string _last;

        // Like the console's Collapse, a line equal to the one before it is not printed again.
        public static void Log(object message)
        {
            string text = message == null ? "Null" : message.ToString();
            if (text == _last) return;
            _last = text;
            Console.WriteLine(text);
        }

        public static void LogException(Exception exception) => Log(exception.GetType().Name + ": " + exception.Message);
        public static void DrawRay(Vector3 start, Vector3 dir) { }
        public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
    }

    public enum CursorLockMode { None, Locked, Confined }

    public static class Cursor
    {
        public static CursorLockMode lockState;
        public static bool visible = true;
    }

    public struct Resolution
    {
        public int width, height, refreshRate;
        public Resolution(int width, int height, int refreshRate) { this.width = width; this.height = height; this.refreshRate = refreshRate; }
    }

    public static class Screen
    {
        public static int width { get; private set; } = 1920;
        public static int height { get; private set; } = 1080;
        public static bool fullScreen = true;
        public static Resolution[] resolutions => new[] { new Resolution(1280, 720, 60), new Resolution(1600, 900, 60), new Resolution(1920, 1080, 60) };

        /// <summary>
        /// The refresh rate is ignored and the new size applies at once; Unity applies the change
        /// when the current frame ends.
        /// </summary>
        public static void SetResolution(int width, int height, bool fullscreen, int preferredRefreshRate)
        {
            Screen.width = width;
            Screen.height = height;
            fullScreen = fullscreen;
        }
    }

    public static class QualitySettings
    {
        static int _level = 3;
        public static int GetQualityLevel() => _level;
        public static void SetQualityLevel(int index) => _level = index;
    }

    public static class AudioListener
    {
        public static float volume = 1f;
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public void PlayOneShot(AudioClip clip) => Debug.Log("AudioSource " + name + " plays " + clip.name);
    }

    public static class Random { }
}
