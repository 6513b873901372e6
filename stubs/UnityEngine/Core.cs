// A plain stand-in for the Unity engine: objects, components, the hierarchy, Instantiate and Destroy.
// It holds only what the scripts and the example call; it is not the engine.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public sealed class SerializeReference : Attribute { }

    /// <summary>
    /// This Object has no == overload, so a destroyed object does not compare equal to null as it
    /// does in Unity; destroyed is only a flag.
    /// </summary>
    public class Object
    {
        internal bool destroyed;
        public virtual string name { get; set; }

        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            GameObject copy = CloneTree(original as GameObject ?? ((Component)(Object)original).gameObject, map);
            foreach (var pair in new List<KeyValuePair<object, object>>(map))
                if (pair.Key is Component c && !(c is Transform)) CopyFields(c, pair.Value, map);
            copy.transform.SetParent(parent, false);
            return (T)map[original];
        }

        public static void Destroy(Object obj)
        {
            // Destruction is immediate here: the object leaves its parent or scene at once, while
            // Unity delays it until after the current frame's update.
            if (obj is GameObject g)
            {
                if (g.transform.parent != null) g.transform.parent.children.Remove(g.transform);
                else SceneManager.RemoveRoot(g);
            }
            else if (obj is Component c) c.gameObject.components.Remove(c);
            obj.destroyed = true;
        }

        static GameObject CloneTree(GameObject source, Dictionary<object, object> map)
        {
            // The copy keeps the original's name, where Unity adds "(Clone)" to the name of an
            // instantiated object.
            var copy = new GameObject(source.name) { layer = source.layer };
            copy.SetActive(source.activeSelf);
            map[source] = copy;
            map[source.transform] = copy.transform;
            copy.transform.localPosition = source.transform.localPosition;
            copy.transform.localRotation = source.transform.localRotation;
            copy.transform.localScale = source.transform.localScale;
            foreach (Component c in source.components)
                if (!(c is Transform)) map[c] = copy.AddComponent(c.GetType());
            foreach (Transform child in source.transform.children)
                CloneTree(child.gameObject, map).transform.SetParent(copy.transform, false);
            return copy;
        }

        // Serialized state is copied deeply; references into the copied hierarchy point at the copies,
        // references to anything else (assets, other scene objects) stay as they are.
        static void CopyFields(object source, object target, Dictionary<object, object> map)
        {
            // Every instance field is copied, private and non-serialized ones included, while
            // Unity copies only the fields it serializes.
            for (Type t = source.GetType(); t != typeof(Component) && t != typeof(object); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    f.SetValue(target, Copy(f.GetValue(source), map));
        }

        static object Copy(object value, Dictionary<object, object> map)
        {
            if (value == null || value is string || value is Delegate || value.GetType().IsValueType) return value;
            if (map.TryGetValue(value, out object done)) return done;
            if (value is Object) return value;
            if (value is Array array)
            {
                var copyArray = (Array)array.Clone();
                map[value] = copyArray;
                for (int i = 0; i < array.Length; i++) copyArray.SetValue(Copy(array.GetValue(i), map), i);
                return copyArray;
            }
            object copy = RuntimeHelpers.GetUninitializedObject(value.GetType());
            map[value] = copy;
            CopyFields(value, copy, map);
            return copy;
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal SceneData sceneData;
        public int layer;
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }

        public GameObject(string name = "New Game Object")
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            SceneManager.AddRoot(this);
        }

        public bool activeInHierarchy => activeSelf && !destroyed &&
            (transform.parent == null ? sceneData != null && sceneData.isLoaded : transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type, true);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components) if (c is T found) return found;
            return default;
        }

        /// <summary>
        /// Inactive children are searched too, whereas Unity's call without includeInactive skips
        /// inactive objects; GetComponentsInChildren below does the same.
        /// </summary>
        public T GetComponentInChildren<T>()
        {
            T found = GetComponent<T>();
            foreach (Transform child in transform.children)
                if (found == null) found = child.gameObject.GetComponentInChildren<T>();
            return found;
        }

        public T[] GetComponentsInChildren<T>()
        {
            var list = new List<T>();
            foreach (Component c in components) if (c is T found) list.Add(found);
            foreach (Transform child in transform.children) list.AddRange(child.gameObject.GetComponentsInChildren<T>());
            return list.ToArray();
        }
    }

    public class Component : Object
    {
        internal bool started;
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public T GetComponentInChildren<T>() => gameObject.GetComponentInChildren<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
        public bool isActiveAndEnabled => enabled && gameObject.activeInHierarchy;
    }

    public class MonoBehaviour : Behaviour { }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition { get; set; }
        Quaternion _localRotation = Quaternion.identity;
        public Quaternion localRotation { get => _localRotation; set => _localRotation = value.Normalized(); }
        public Vector3 localScale { get; set; } = Vector3.one;
        public Transform parent { get; private set; }
        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];

        public Vector3 position
        {
            get => parent == null ? localPosition : parent.position + parent.rotation * Vector3.Scale(parent.lossyScale, localPosition);
            set => localPosition = parent == null ? value : Divide(Quaternion.Inverse(parent.rotation) * (value - parent.position), parent.lossyScale);
        }

        public Quaternion rotation
        {
            get => parent == null ? localRotation : parent.rotation * localRotation;
            set => localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value;
        }

        public Vector3 lossyScale => parent == null ? localScale : Vector3.Scale(parent.lossyScale, localScale);
        public Vector3 forward => rotation * Vector3.forward;

        public void SetParent(Transform newParent, bool worldPositionStays = true)
        {
            Vector3 worldPosition = position, worldScale = lossyScale;
            Quaternion worldRotation = rotation;
            if (parent != null) parent.children.Remove(this);
            else SceneManager.RemoveRoot(gameObject);
            parent = newParent;
            if (parent != null) parent.children.Add(this);
            else SceneManager.AddRoot(gameObject);
            if (!worldPositionStays) return;
            position = worldPosition;
            rotation = worldRotation;
            localScale = parent == null ? worldScale : Divide(worldScale, parent.lossyScale);
        }

        static Vector3 Divide(Vector3 a, Vector3 b) => new Vector3(a.x / b.x, a.y / b.y, a.z / b.z);
    }
}
