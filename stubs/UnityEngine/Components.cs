// Stand-in for the game engine's state-only components (Animator, AudioSource, renderers, CanvasGroup),
// assets (AudioClip, Mesh, Material, Sprite), Debug, PlayerPrefs and Application. They keep the values
// the scripts set; nothing is drawn, played or animated. Not the engine's code.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    /// <summary>Art and sound assets: blank placeholders with a name.</summary>
    public class AudioClip : Object { }
    public class Mesh : Object { }
    public class Material : Object { }
    public class Sprite : Object { }

    public class Animator : Behaviour
    {
        Dictionary<string, object> parameters = new Dictionary<string, object>();

        /// <summary>A trigger is kept as a true value (no animation consumes it here).</summary>
        public void SetTrigger(string name) => parameters[name] = true;
        public void SetBool(string name, bool value) => parameters[name] = value;
        public bool GetBool(string name) => parameters.TryGetValue(name, out var v) && v is bool b && b;
        public void SetFloat(string name, float value) => parameters[name] = value;
        public float GetFloat(string name) => parameters.TryGetValue(name, out var v) && v is float f ? f : 0f;

        internal override Component CloneState()
        {
            var copy = (Animator)base.CloneState();
            copy.parameters = new Dictionary<string, object>(parameters);
            return copy;
        }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public bool loop { get; set; }
        public bool playOnAwake { get; set; } = true;
        /// <summary>Playing while a clip is set and Play was called; a null clip plays nothing.</summary>
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = clip != null;
        public void Stop() => isPlaying = false;
        public void PlayOneShot(AudioClip clip) { }
    }

    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;
        public Material sharedMaterial { get; set; }
        public Material material { get => sharedMaterial; set => sharedMaterial = value; }
    }

    public class MeshRenderer : Renderer { }
    public class SkinnedMeshRenderer : Renderer { }

    public class MeshFilter : Component
    {
        public Mesh sharedMesh { get; set; }
    }

    public class CanvasGroup : Behaviour
    {
        public float alpha { get; set; } = 1f;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration) { }
    }

    public static class Application
    {
        /// <summary>Asks the host loop to stop.</summary>
        public static void Quit() => Host.QuitRequested = true;
        /// <summary>Logs the address and opens nothing.</summary>
        public static void OpenURL(string url) => Debug.Log("OpenURL: " + url);
    }

    /// <summary>Saved values, in memory or in the file that Host.PrefsFile names (one "i|key|value" or
    /// "s|key|value" line each, value escaped).</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        static readonly Dictionary<string, string> strings = new Dictionary<string, string>();
        internal static string file;

        public static int GetInt(string key) => ints.TryGetValue(key, out var v) ? v : 0;
        public static string GetString(string key) => strings.TryGetValue(key, out var v) ? v : "";
        public static bool HasKey(string key) => ints.ContainsKey(key) || strings.ContainsKey(key);
        public static void SetInt(string key, int value) { strings.Remove(key); ints[key] = value; Save(); }
        public static void SetString(string key, string value) { ints.Remove(key); strings[key] = value ?? ""; Save(); }
        public static void DeleteAll() { ints.Clear(); strings.Clear(); Save(); }

        public static void Save()
        {
            if (file == null) return;
            var lines = new List<string>();
            foreach (var p in ints) lines.Add("i|" + Uri.EscapeDataString(p.Key) + "|" + p.Value);
            foreach (var p in strings) lines.Add("s|" + Uri.EscapeDataString(p.Key) + "|" + Uri.EscapeDataString(p.Value));
            File.WriteAllLines(file, lines);
        }

        internal static void Load()
        {
            ints.Clear();
            strings.Clear();
            if (file == null || !File.Exists(file)) return;
            foreach (var line in File.ReadAllLines(file))
            {
                var parts = line.Split('|');
                if (parts.Length != 3) continue;
                string key = Uri.UnescapeDataString(parts[1]);
                if (parts[0] == "i") ints[key] = int.Parse(parts[2]);
                else strings[key] = Uri.UnescapeDataString(parts[2]);
            }
        }
    }
}
