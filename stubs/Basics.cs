// Stand-in for Unity's small engine services and attributes (Time, Mathf, Random, PlayerPrefs,
// Application, WaitForSeconds, the inspector attributes): only the members the game calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
    }

    public static class Mathf
    {
        public static float Min(float a, float b) => Math.Min(a, b);
        public static float Max(float a, float b) => Math.Max(a, b);
        public static int Clamp(int value, int min, int max) => Math.Clamp(value, min, max);

        /// <summary>Halves go to the even number, as in Unity.</summary>
        public static int RoundToInt(float f) => (int)Math.Round(f, MidpointRounding.ToEven);
    }

    public static class Random
    {
        private static readonly System.Random generator = new System.Random();

        public static float Range(float minInclusive, float maxInclusive)
        {
            // Here Range can return the minimum but never quite the maximum, since NextDouble
            // stays below 1; Unity's float Range can return either end.
            return minInclusive + (float)generator.NextDouble() * (maxInclusive - minInclusive);
        }
    }

    /// <summary>Kept as key=value lines in a small file in the working folder, written at every set,
    /// so the settings survive a restart.</summary>
    public static class PlayerPrefs
    {
        private const string FileName = "PlayerPrefs.txt";

        public static void SetInt(string key, int value) => Set(key, value.ToString(CultureInfo.InvariantCulture));
        public static void SetFloat(string key, float value) => Set(key, value.ToString(CultureInfo.InvariantCulture));
        public static int GetInt(string key, int defaultValue = 0) =>
            Read().TryGetValue(key, out var s) ? int.Parse(s, CultureInfo.InvariantCulture) : defaultValue;
        public static float GetFloat(string key, float defaultValue = 0) =>
            Read().TryGetValue(key, out var s) ? float.Parse(s, CultureInfo.InvariantCulture) : defaultValue;
        public static void DeleteAll() => File.Delete(FileName);

        private static Dictionary<string, string> Read()
        {
            return !File.Exists(FileName) ? new Dictionary<string, string>()
                : File.ReadAllLines(FileName).Select(l => l.Split('=', 2)).ToDictionary(p => p[0], p => p[1]);
        }

        private static void Set(string key, string value)
        {
            var prefs = Read();
            prefs[key] = value;
            File.WriteAllLines(FileName, prefs.Select(p => p.Key + "=" + p.Value));
        }
    }

    public static class Application
    {
        /// <summary>Raised by Quit: the game is quitting.</summary>
        public static event Action quitting;

        /// <summary>
        /// Here Quit only raises quitting; Unity's player would also shut down.
        /// </summary>
        public static void Quit() => quitting?.Invoke();
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    [AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
    public sealed class HideInInspector : Attribute { }
    public sealed class CreateAssetMenuAttribute : Attribute { }
    public sealed class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
    public sealed class RangeAttribute : Attribute { public RangeAttribute(float min, float max) { } }
}
