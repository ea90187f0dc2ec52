// Stand-in for UnityEngine (not Unity's code): textures, sprites, audio, Animator and Resources.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TextureFormat { RGB24, RGBA32, ARGB32 }

    public class Texture : Object
    {
        public int width { get; protected set; }
        public int height { get; protected set; }
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height, TextureFormat format, bool mipChain) { this.width = width; this.height = height; }
        public void ReadPixels(Rect source, int destX, int destY) { }
        public void Apply() { }
    }

    public class Sprite : Object { }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public bool isPlaying { get; private set; }
        /// <summary>
        /// isPlaying stays true until Stop, whereas Unity clears it when the clip ends.
        /// </summary>
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public class AudioListener : Behaviour
    {
        public static float volume { get; set; } = 1f;
    }

    public class Animator : Behaviour
    {
        Dictionary<string, bool> bools = new Dictionary<string, bool>();
        HashSet<string> triggers = new HashSet<string>();

        public void SetBool(string name, bool value) { bools[name] = value; }
        public bool GetBool(string name) { return bools.TryGetValue(name, out bool v) && v; }
        public void SetTrigger(string name) { triggers.Add(name); }
    }

    public static class Resources
    {
        internal static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();

        public static Object Load(string path) { return prefabs.TryGetValue(path, out GameObject p) ? p : null; }
        /// <summary>
        /// Other types give a new empty object named by the path; Unity gives null when no asset
        /// exists there.
        /// </summary>
        public static T Load<T>(string path) where T : Object
        {
            if (typeof(T).IsAssignableFrom(typeof(GameObject))) return Load(path) as T;
            var o = (T)Activator.CreateInstance(typeof(T), true);
            o.name = path;
            return o;
        }

        public static void Register(string path, GameObject prefab)
        {
            prefabs[path] = prefab;
            Engine.MakeTemplate(prefab);
        }
    }
}
