// Stand-in for the Unity engine's player: the level list and its loads, frames, time, screen, keys
// and PlayerPrefs. What a player would see outside the game's objects is printed, one line each.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Application
    {
        static (string name, Action build)[] levels;
        static int? pending;

        public static int loadedLevel { get; private set; }

        public static bool hasQuit { get; private set; }

        // Starts afresh: no objects, time 0, and level 0 of the given list loaded.
        public static void Start((string name, Action build)[] levelList)
        {
            levels = levelList;
            GameObject.all.Clear();
            Time.time = 0;
            hasQuit = false;
            pending = 0;
            EndFrame();
        }

        // Input (a button, a touch, the bike's physics) comes after Start and before Update, as in the engine.
        public static void Frame(float step, Action input = null)
        {
            Time.deltaTime = step;
            Time.time += step;
            var live = Object.FindObjectsOfType<Component>();
            foreach (var component in live.Where(c => !c.started))
            {
                component.started = true;
                component.Message("Start");
            }
            input?.Invoke();
            foreach (var component in live)
                component.Message("Update");
            Input.down.Clear();
            EndFrame();
        }

        static void EndFrame()
        {
            GameObject.all.RemoveAll(o => o.Up(p => p.destroyed));
            if (pending is int level)
            {
                pending = null;
                GameObject.all.RemoveAll(o => !o.Up(p => p.kept));
                loadedLevel = level;
                levels[level].build();
                Console.WriteLine($"level {level} {levels[level].name} loaded");
                foreach (var component in Object.FindObjectsOfType<Component>())
                    component.Message("OnLevelWasLoaded", level);
            }
        }

        public static void LoadLevel(int index) => pending = index;

        public static void LoadLevel(string name) => pending = Array.FindIndex(levels, l => l.name == name);

        public static void OpenURL(string url) => Console.WriteLine("URL opened: " + url);

        public static void Quit()
        {
            hasQuit = true;
            Console.WriteLine("quit");
        }

        // No renderer here: the file is a blank placeholder.
        public static void CaptureScreenshot(string filename)
        {
            File.WriteAllBytes(filename, new byte[0]);
            Console.WriteLine("screenshot written: " + filename);
        }
    }

    public static class Time
    {
        public static float time { get; internal set; }

        public static float deltaTime { get; internal set; }
    }

    public static class Screen
    {
        public static int height { get; set; } = 720;
    }

    public enum KeyCode
    {
        Space,
        Escape,
    }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();

        public static bool GetKeyDown(KeyCode key) => down.Contains(key);

        // The key is down for the next frame only.
        public static void Press(KeyCode key) => down.Add(key);
    }

    // Kept in a small file, so values outlive a run.
    public static class PlayerPrefs
    {
        const string path = "PlayerPrefs.txt";

        static Dictionary<string, int> Read() => File.Exists(path)
            ? File.ReadAllLines(path).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
            : new Dictionary<string, int>();

        public static int GetInt(string key) => Read().GetValueOrDefault(key);

        public static void SetInt(string key, int value)
        {
            var prefs = Read();
            prefs[key] = value;
            File.WriteAllLines(path, prefs.Select(p => p.Key + "=" + p.Value));
        }
    }
}
