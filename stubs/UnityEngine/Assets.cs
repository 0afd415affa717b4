// Stand-in for the Unity engine's assets, audio, colliders, particles and services (not the
// engine itself): only the members that the game's scripts call. Art and sound are not part of
// these files: a loaded texture is a blank placeholder named after its path.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Texture : Object
    {
        public int width;
        public int height;
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool mute;
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = clip;
        }

        public void Stop()
        {
            isPlaying = false;
        }

        // A one-shot is heard over the source's own clip and leaves its state as it is.
        public void PlayOneShot(AudioClip clip)
        {
        }
    }

    public class Collider : Component
    {
        public bool enabled = true;
    }

    public class BoxCollider : Collider
    {
    }

    public class ParticleEmitter : Component
    {
        public bool emit;
        public int particleCount;

        public void Emit()
        {
            particleCount++;
        }
    }

    public class EllipsoidParticleEmitter : ParticleEmitter
    {
        public Vector3 localVelocity;
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        public Type m_Type0;

        public RequireComponent(Type requiredComponent)
        {
            m_Type0 = requiredComponent;
        }
    }

    public static class Resources
    {
        public const int PlaceholderSize = 128;

        /// <summary>
        /// A blank placeholder texture named after the last part of the path; null where that
        /// part is empty.
        /// </summary>
        public static T Load<T>(string path) where T : Object
        {
            string name = path.Substring(path.LastIndexOf('/') + 1);
            if (name == "")
                return null;
            return new Texture2D(PlaceholderSize, PlaceholderSize) { name = name } as T;
        }

        public static void UnloadUnusedAssets()
        {
        }
    }

    /// <summary>
    /// Saved values, kept in memory for the run.
    /// </summary>
    public static class PlayerPrefs
    {
        internal static Dictionary<string, string> values = new Dictionary<string, string>();

        public static string GetString(string key, string defaultValue = "")
        {
            return values.TryGetValue(key, out string value) ? value : defaultValue;
        }

        public static void SetString(string key, string value)
        {
            values[key] = value;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Time
    {
        internal static double now;
        public static float timeScale = 1f;
    }
}
