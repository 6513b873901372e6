// A plain stand-in for the Unity engine's scene management. The host registers each scene of the
// build settings with the code that builds it; loading runs that code.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single, Additive }

    internal class SceneData
    {
        public string name;
        public int buildIndex;
        public bool isLoaded = true;
        public readonly List<GameObject> roots = new List<GameObject>();
    }

    public struct Scene
    {
        internal SceneData data;
        public string name => data?.name;
        public bool isLoaded => data != null && data.isLoaded;
        public GameObject[] GetRootGameObjects() => data == null ? new GameObject[0] : data.roots.ToArray();
    }

    public static class SceneManager
    {
        static readonly List<(string name, Action build)> _buildScenes = new List<(string, Action)>();
        static readonly List<SceneData> _loaded = new List<SceneData>();
        static SceneData _active, _building;

        public static int sceneCount => _loaded.Count;

        // For the host: adds a scene to the build settings, at the next build index.
        public static void AddToBuild(string name, Action build) => _buildScenes.Add((name, build));

        public static Scene GetActiveScene() => new Scene { data = _active };
        public static Scene GetSceneAt(int index) => new Scene { data = _loaded[index] };
        public static Scene GetSceneByBuildIndex(int buildIndex) => new Scene { data = _loaded.Find(s => s.buildIndex == buildIndex) };

        public static bool SetActiveScene(Scene scene)
        {
            if (!scene.isLoaded) return false;
            _active = scene.data;
            return true;
        }

        public static void LoadScene(int buildIndex) => LoadScene(_buildScenes[buildIndex].name);

        /// <summary>
        /// Loading here is synchronous: old scenes go and the new one is built before this returns.
        /// Unity's LoadScene completes on the next frame.
        /// </summary>
        public static void LoadScene(string sceneName, LoadSceneMode mode = LoadSceneMode.Single)
        {
            int index = _buildScenes.FindIndex(s => s.name == sceneName);
            if (index < 0)
            {
                Debug.Log("Scene '" + sceneName + "' couldn't be loaded because it has not been added to the build settings");
                return;
            }
            if (mode == LoadSceneMode.Single)
                foreach (SceneData scene in _loaded.ToArray()) Unload(scene);
            var loading = new SceneData { name = sceneName, buildIndex = index };
            _loaded.Add(loading);
            if (_active == null) _active = loading;
            _building = loading;
            try { _buildScenes[index].build(); }
            finally { _building = null; }
        }

        /// <summary>
        /// Here the scene goes at once, nothing is returned to wait on, and even the last loaded
        /// scene is removed. Unity returns an AsyncOperation and refuses to unload the last scene.
        /// </summary>
        public static void UnloadSceneAsync(Scene scene)
        {
            if (scene.isLoaded) Unload(scene.data);
        }

        static void Unload(SceneData scene)
        {
            scene.isLoaded = false;
            _loaded.Remove(scene);
            if (_active == scene) _active = _loaded.Count > 0 ? _loaded[0] : null;
        }

        internal static void AddRoot(GameObject g)
        {
            g.sceneData = _building ?? _active;
            g.sceneData?.roots.Add(g);
        }

        internal static void RemoveRoot(GameObject g)
        {
            g.sceneData?.roots.Remove(g);
            g.sceneData = null;
        }

        internal static List<T> ActiveComponents<T>()
        {
            var list = new List<T>();
            foreach (SceneData scene in _loaded.ToArray())
                foreach (GameObject root in scene.roots.ToArray()) Collect(root, list);
            return list;
        }

        static void Collect<T>(GameObject g, List<T> list)
        {
            if (!g.activeSelf) return;
            foreach (Component c in g.components) if (c is T found) list.Add(found);
            foreach (Transform child in g.transform.children) Collect(child.gameObject, list);
        }
    }
}
