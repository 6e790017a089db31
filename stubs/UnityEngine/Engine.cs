// A plain stand-in for the Unity engine, not the engine. Engine is the host's side: it holds the
// scene, takes the spectrum, mouse and keys for each frame and runs the frames; the static classes
// below are the engine services that the scripts in src/ call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        static readonly Dictionary<Object, float> pendingDestroys = new Dictionary<Object, float>();

        /// <summary>Spectrum levels of bins 0, 1, 2, ...; GetSpectrumData reads them.</summary>
        public static float[] Spectrum = new float[8192];
        public static bool MouseButton0;
        /// <summary>Keys pressed in the next frame only.</summary>
        public static readonly HashSet<string> KeysDown = new HashSet<string>();
        /// <summary>The level that LoadLevel loaded last, or null; the host may clear it.</summary>
        public static string LoadedLevel;
        /// <summary>What GUI.Label drew in the last frame.</summary>
        public static readonly List<(Rect position, string text)> Labels = new List<(Rect, string)>();

        public static IReadOnlyList<GameObject> Scene => scene;

        /// <summary>Empties the scene and restarts time and input.</summary>
        public static void Reset()
        {
            scene.Clear();
            pendingDestroys.Clear();
            Time.time = Time.timeSinceLevelLoad = Time.deltaTime = 0;
            Spectrum = new float[8192];
            MouseButton0 = false;
            KeysDown.Clear();
            LoadedLevel = null;
            Labels.Clear();
        }

        /// <summary>An object kept out of the scene, to be instantiated: it is neither found nor called.</summary>
        public static GameObject Prefab(string name) => new GameObject(name, false);

        /// <summary>Runs one frame: Start, Update and OnGUI of the scripts, bodies moved, due objects removed.</summary>
        public static void Frame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            Time.timeSinceLevelLoad += deltaTime;
            var scripts = scene.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
            foreach (var script in scripts.Where(s => !s.started))
                if (script)
                {
                    script.started = true;
                    script.Call("Start");
                }
            foreach (var script in scripts)
                if (script)
                    script.Call("Update");
            Labels.Clear();
            foreach (var script in scripts)
                if (script)
                    script.Call("OnGUI");
            foreach (var body in scene.SelectMany(o => o.components).OfType<Rigidbody>().Where(b => b))
                body.transform.position += body.velocity * deltaTime;
            foreach (var due in pendingDestroys.Where(p => p.Value <= Time.time).Select(p => p.Key).ToList())
            {
                pendingDestroys.Remove(due);
                if (due is GameObject gameObject)
                    Remove(gameObject);
                else
                    ((Component)due).removed = true;
            }
            KeysDown.Clear();
        }

        internal static void Destroy(Object obj, float t)
        {
            var at = Time.time + t;
            if (!pendingDestroys.TryGetValue(obj, out var earlier) || at < earlier)
                pendingDestroys[obj] = at;
        }

        static void Remove(GameObject gameObject)
        {
            foreach (var o in gameObject.Tree().ToList())
            {
                o.destroyed = true;
                scene.Remove(o);
            }
        }

        internal static void LoadLevel(string name)
        {
            LoadedLevel = name;
            var kept = scene.Where(o => o.kept).SelectMany(o => o.Tree()).ToHashSet();
            foreach (var o in scene.Where(o => !kept.Contains(o)).ToList())
                Remove(o);
            Time.timeSinceLevelLoad = 0;
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
        public static float timeSinceLevelLoad { get; internal set; }
    }

    public static class Input
    {
        public static bool GetMouseButton(int button) => button == 0 && Engine.MouseButton0;
        public static bool GetKeyDown(string name) => Engine.KeysDown.Contains(name);
    }

    public static class Random
    {
        static System.Random random = new System.Random();
        /// <summary>Set while a script is constructed: the engine refuses random numbers then.</summary>
        static bool constructing;

        public static void InitState(int seed) => random = new System.Random(seed);

        /// <summary>The maximum is left out.</summary>
        public static int Range(int min, int max) => min < max ? Generator().Next(min, max) : min;

        /// <summary>Both ends are in.</summary>
        public static float Range(float min, float max) => min + (max - min) * (Generator().Next((1 << 24) + 1) / (float)(1 << 24));

        static System.Random Generator() => constructing
            ? throw new InvalidOperationException("Random.Range can't be called while a script is constructed; call it in Awake or Start.")
            : random;

        internal static T Construct<T>(Func<T> make)
        {
            constructing = true;
            try { return make(); }
            finally { constructing = false; }
        }
    }

    public static class Application
    {
        public static void LoadLevel(string name) => Engine.LoadLevel(name);
    }

    public static class Screen
    {
        public static int width => 1280;
    }

    /// <summary>Writes to standard error, as a player's log, so standard output stays the host's.</summary>
    public static class Debug
    {
        public static void Log(object message) => Console.Error.WriteLine(message);
    }

    public enum FFTWindow
    {
        Hamming,
        BlackmanHarris
    }

    public static class AudioListener
    {
        public static float[] GetSpectrumData(int numSamples, int channel, FFTWindow window)
        {
            var levels = new float[numSamples];
            Array.Copy(Engine.Spectrum, levels, Math.Min(numSamples, Engine.Spectrum.Length));
            return levels;
        }
    }
}
