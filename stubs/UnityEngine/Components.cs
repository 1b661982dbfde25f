// Stand-in for the Unity engine's built-in components and assets (Animator, Collider,
// Collider2D, Rigidbody2D, Renderer, SpriteRenderer, ParticleSystem, Sprite, AudioClip,
// AudioSource) and for Application and PlayerPrefs: only the members that src/ uses. Nothing is
// drawn or heard; what the scripts ask for is remembered, so that a caller sees it.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        public List<string> triggers = new List<string>();

        public void SetTrigger(string name)
        {
            triggers.Add(name);
        }

        internal override Component copy(GameObject owner)
        {
            Animator a = (Animator)base.copy(owner);
            a.triggers = new List<string>();
            return a;
        }
    }

    public class Collider : Behaviour
    {
    }

    public class Collider2D : Behaviour
    {
    }

    public class Rigidbody2D : Component
    {
    }

    public class Renderer : Component
    {
        public string sortingLayerName;
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color;
    }

    public class ParticleSystem : Component
    {
    }

    public class Sprite : Object
    {
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public static readonly List<AudioClip> playedClips = new List<AudioClip>();

        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
        }

        public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
        {
            playedClips.Add(clip);
        }
    }

    public static class Application
    {
        public static bool hasQuit;
        public static string loadedLevelName;

        public static void Quit()
        {
            hasQuit = true;
        }

        public static void LoadLevel(string name)
        {
            loadedLevelName = name;
        }
    }

    // Kept in memory for the run.
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> values = new Dictionary<string, int>();

        public static int GetInt(string key, int defaultValue) => values.TryGetValue(key, out int value) ? value : defaultValue;

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static bool HasKey(string key) => values.ContainsKey(key);

        public static void DeleteAll()
        {
            values.Clear();
        }
    }
}
