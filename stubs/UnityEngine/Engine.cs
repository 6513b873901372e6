// A plain stand-in for the Unity engine's player loop, run by the host one frame at a time: every
// active behaviour that has not started gets Start, then all get Update, then, while time runs,
// FixedUpdate and the rigidbodies' step. An exception in a script is logged, as Unity does.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        static readonly Dictionary<(Type, string), MethodInfo> _methods = new Dictionary<(Type, string), MethodInfo>();

        public static void RunFrame()
        {
            foreach (MonoBehaviour b in SceneManager.ActiveComponents<MonoBehaviour>())
                if (!b.started && b.isActiveAndEnabled)
                {
                    b.started = true;
                    Call(b, "Start");
                }
            Call("Update");
            if (Time.timeScale > 0)
            {
                Time.inFixedStep = true;
                Call("FixedUpdate");
                foreach (Rigidbody body in SceneManager.ActiveComponents<Rigidbody>()) body.Integrate(Time.fixedDeltaTime);
                Time.inFixedStep = false;
            }
            Input.EndFrame();
        }

        static void Call(string method)
        {
            foreach (MonoBehaviour b in SceneManager.ActiveComponents<MonoBehaviour>())
                if (b.started && b.isActiveAndEnabled) Call(b, method);
        }

        static void Call(MonoBehaviour behaviour, string method)
        {
            Type type = behaviour.GetType();
            if (!_methods.TryGetValue((type, method), out MethodInfo info))
                _methods[(type, method)] = info = type.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            try { info?.Invoke(behaviour, null); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
        }
    }
}
