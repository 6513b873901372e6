// A plain stand-in for the Unity engine's UI (UnityEngine.UI) and events (UnityEngine.Events):
// nothing is drawn; setting a control's value, as a user would, raises its event.
using System;
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);

    public class UnityEvent
    {
        readonly List<UnityAction> _listeners = new List<UnityAction>();
        public void AddListener(UnityAction call) => _listeners.Add(call);
        public void Invoke() { foreach (UnityAction call in _listeners.ToArray()) call(); }
    }

    public class UnityEvent<T0>
    {
        readonly List<UnityAction<T0>> _listeners = new List<UnityAction<T0>>();
        public void AddListener(UnityAction<T0> call) => _listeners.Add(call);
        public void Invoke(T0 arg0) { foreach (UnityAction<T0> call in _listeners.ToArray()) call(arg0); }
    }
}

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color = Color.white;
        /// <summary>
        /// Returns the plain Transform here, where Unity gives a RectTransform.
        /// </summary>
        public Transform rectTransform => transform;
    }

    public class Text : Graphic
    {
        public string text = "";
    }

    public class Image : Graphic
    {
        public Sprite sprite;
    }

    public class Button : Behaviour
    {
        public UnityEvent onClick = new UnityEvent();
    }

    public class Toggle : Behaviour
    {
        bool _isOn;
        public UnityEvent<bool> onValueChanged = new UnityEvent<bool>();
        public bool isOn { get => _isOn; set { if (_isOn == value) return; _isOn = value; onValueChanged.Invoke(value); } }
    }

    public class Slider : Behaviour
    {
        float _value;
        public float minValue, maxValue = 1f;
        public UnityEvent<float> onValueChanged = new UnityEvent<float>();

        public float value
        {
            get => _value;
            set
            {
                value = Math.Clamp(value, minValue, maxValue);
                if (_value == value) return;
                _value = value;
                onValueChanged.Invoke(value);
            }
        }
    }

    public class Dropdown : Behaviour
    {
        int _value;
        public List<string> options = new List<string>();
        public UnityEvent<int> onValueChanged = new UnityEvent<int>();

        public int value
        {
            get => _value;
            set
            {
                value = Math.Clamp(value, 0, Math.Max(0, options.Count - 1));
                if (_value == value) return;
                _value = value;
                onValueChanged.Invoke(value);
            }
        }

        public void ClearOptions() => options.Clear();
        public void AddOptions(List<string> newOptions) => options.AddRange(newOptions);
    }
}
