// Stand-in for the Unity engine: the player loop and scene loading, driven by the host in example/.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// For the host only: runs frames, presses keys and loads the scenes it registers by name.
    /// </summary>
    public static class Engine
    {
        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<(MonoBehaviour target, string method, float due)> invokes = new List<(MonoBehaviour, string, float)>();
        internal static HashSet<KeyCode> keys = new HashSet<KeyCode>();
        internal static float now;
        internal static string scene, pending;

        public static Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
        public static IReadOnlyList<GameObject> Objects => objects;

        public static void Press(KeyCode key) => keys.Add(key);

        /// <summary>
        /// Update for the running behaviours, due Invokes, a pending scene load, then Start for the
        /// behaviours that have not started, so that they start before the next input, as in the engine.
        /// </summary>
        public static void Frame(float seconds)
        {
            Time.deltaTime = seconds * Time.timeScale;
            now += Time.deltaTime;
            foreach (var b in Behaviours().Where(b => b.started))
            {
                if (Running(b))
                {
                    b.Call("Update");
                }
            }
            foreach (var i in invokes.Where(i => i.due <= now).OrderBy(i => i.due).ToList())
            {
                invokes.Remove(i);
                if (i.target)
                {
                    i.target.Call(i.method);
                }
            }
            keys.Clear();
            if (pending != null)
            {
                Load(pending);
            }
            foreach (var b in Behaviours().Where(b => !b.started))
            {
                if (Running(b))
                {
                    b.started = true;
                    b.Call("Start");
                }
            }
        }

        /// <summary>
        /// Destroys every object not kept by DontDestroyOnLoad, then runs the scene's builder.
        /// </summary>
        public static void Load(string name)
        {
            pending = null;
            if (!Scenes.TryGetValue(name, out var build))
            {
                Debug.LogError("Scene '" + name + "' couldn't be loaded: it is not in the build");
                return;
            }
            foreach (var o in objects.Where(o => !o.kept).ToList())
            {
                Object.Destroy(o);
            }
            scene = name;
            build();
        }

        /// <summary>
        /// Destroys every object, kept ones too, as when the game is quit.
        /// </summary>
        public static void Reset()
        {
            foreach (var o in objects.ToList())
            {
                Object.Destroy(o);
            }
            invokes.Clear();
            keys.Clear();
            pending = null;
            Time.timeScale = 1;
        }

        static List<MonoBehaviour> Behaviours() => objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

        static bool Running(MonoBehaviour b) => b && b.enabled && b.gameObject.activeInHierarchy;
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        /// <summary>
        /// Takes effect at the end of the frame, as in the engine.
        /// </summary>
        public static void LoadScene(string sceneName) => Engine.pending = sceneName;

        public static Scene GetActiveScene() => new Scene { name = Engine.scene };
    }
}
