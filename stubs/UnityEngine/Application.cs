// Stand-in for the Unity engine's application, time, saved settings and random numbers (not the
// engine). The host registers each scene's builder and runs the frames.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Application
    {
        public static readonly Dictionary<string, Action> levels = new Dictionary<string, Action>();
        public static string loadedLevelName { get; private set; }
        public static bool isLoadingLevel => next != null;
        public static bool isEditor => false;
        static string next;

        // Done at the next frame; scene names compare ignoring case, as the engine's do.
        public static void LoadLevel(string name) { next = name; }

        // Ends the program; the engine saves the settings on its way out.
        public static void Quit()
        {
            PlayerPrefs.Save();
            Environment.Exit(0);
        }

        // Loads a pending scene and calls Start on its scripts, then calls Update.
        public static void RunFrame()
        {
            if (next != null)
            {
                loadedLevelName = levels.Keys.First(k => string.Equals(k, next, StringComparison.OrdinalIgnoreCase));
                next = null;
                GameObject.scene.Clear();
                levels[loadedLevelName]();
                Time.level.Restart();
                Run("Start");
            }
            Run("Update");
        }

        // Calls the method on the enabled scripts of active objects; what a script throws goes to the log.
        static void Run(string method)
        {
            foreach (GameObject o in GameObject.scene.ToArray())
                foreach (MonoBehaviour script in o.components.OfType<MonoBehaviour>())
                    if (o.activeInHierarchy && script.enabled)
                        try { script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(script, null); }
                        catch (TargetInvocationException e) { Console.Error.WriteLine(e.InnerException); }
        }
    }

    public static class Time
    {
        public static float timeScale = 1;
        internal static readonly Stopwatch level = new Stopwatch();
        public static float timeSinceLevelLoad => (float)level.Elapsed.TotalSeconds;
    }

    // Kept in memory; Save writes them to PlayerPrefs.txt in the working directory, read back at the next start.
    public static class PlayerPrefs
    {
        const string file = "PlayerPrefs.txt";
        static readonly Dictionary<string, int> prefs = File.Exists(file)
            ? File.ReadAllLines(file).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
            : new Dictionary<string, int>();

        public static bool HasKey(string key) => prefs.ContainsKey(key);
        public static int GetInt(string key) => prefs.TryGetValue(key, out int value) ? value : 0;
        public static void SetInt(string key, int value) { prefs[key] = value; }
        public static void DeleteAll() { prefs.Clear(); }
        public static void Save() { File.WriteAllLines(file, prefs.Select(p => p.Key + "=" + p.Value)); }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();
        public static int Range(int min, int max) => random.Next(min, max);
    }
}
