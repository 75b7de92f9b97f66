// Stand-in for the Unity engine: saved values, random numbers, scenes and permissions, device
// input (GPS and tilt, which the host sets), the screen, time, the log, labels and resources, with
// the members that the scripts in src/ call.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, object> saved = new Dictionary<string, object>();

        // A key never written reads as 0 or "".
        public static int GetInt(string key) => saved.TryGetValue(key, out object value) && value is int i ? i : 0;

        public static void SetInt(string key, int value) => saved[key] = value;

        public static void SetFloat(string key, float value) => saved[key] = value;

        public static string GetString(string key) => saved.TryGetValue(key, out object value) && value is string s ? s : "";

        public static void SetString(string key, string value) => saved[key] = value;

        public static void DeleteAll() => saved.Clear();
    }

    public static class Random
    {
        static System.Random source = new System.Random();

        // The maximum is excluded.
        public static int Range(int min, int max) => max <= min ? min : source.Next(min, max);

        public static void InitState(int seed) => source = new System.Random(seed);
    }

    public enum UserAuthorization
    {
        WebCam = 1,
    }

    public static class Application
    {
        // Records the scene asked for; the host decides what to do with it.
        public static void LoadLevel(string name) => Host.SceneAsked = name;

        public static AsyncOperation RequestUserAuthorization(UserAuthorization mode) => new AsyncOperation { isDone = true };

        public static bool HasUserAuthorization(UserAuthorization mode) => Host.CameraAllowed;
    }

    public struct LocationInfo
    {
        public float latitude, longitude;
    }

    public class LocationService
    {
        public LocationInfo lastData;
    }

    // The device's GPS and tilt, set by the host.
    public static class Input
    {
        public static readonly LocationService location = new LocationService();
        public static Vector3 acceleration;
    }

    public enum ScreenOrientation
    {
        Portrait = 1,
        PortraitUpsideDown = 2,
        LandscapeLeft = 3,
        LandscapeRight = 4,
        Landscape = LandscapeLeft,
    }

    public static class Screen
    {
        public static ScreenOrientation orientation;
        public static int width = 1280;
        public static int height = 720;
    }

    public static class Time
    {
        public static float deltaTime;
    }

    public static class Debug
    {
        public static void Log(object message) => Host.Log.Add(message?.ToString());
    }

    public static class GUILayout
    {
        public static void Label(string text) => Host.Labels.Add(text);
    }

    public class TextAsset : Object
    {
        public byte[] bytes { get; internal set; }
    }

    public static class Resources
    {
        // Every file of the Resources folder beside the program, under path, as a TextAsset, in
        // the order of their names.
        public static Object[] LoadAll(string path)
        {
            string folder = Path.Combine(AppContext.BaseDirectory, "Resources", path);
            if (!Directory.Exists(folder))
            {
                return new Object[0];
            }
            return Directory.GetFiles(folder, "*", SearchOption.AllDirectories)
                .OrderBy(f => f, StringComparer.Ordinal)
                .Select(f => new TextAsset { name = Path.GetFileNameWithoutExtension(f), bytes = File.ReadAllBytes(f) })
                .ToArray();
        }
    }
}
