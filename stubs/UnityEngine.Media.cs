// Stand-in for Unity's rendering, UI, audio, effects and timeline types, as plain data: no pixels
// and no sound. Playing a sound, an effect or a timeline prints what the player would see or hear.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Material : Object
    {
        readonly Dictionary<string, float> floats = new Dictionary<string, float>();

        public void SetFloat(string propertyName, float value) => floats[propertyName] = value;
        public float GetFloat(string propertyName) => floats.TryGetValue(propertyName, out var v) ? v : 0;
    }

    public class Sprite : Object { }

    public class AudioClip : Object { }

    public class MeshRenderer : Component
    {
        public Material material;
    }

    public class Canvas : Behaviour
    {
        public float scaleFactor = 1;
    }

    public class RectTransform : Transform { }

    public static class RenderSettings
    {
        public static Material skybox;
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        /// <summary>
        /// Stays true after Play until Stop, since no clip ever ends here; Unity clears it when the
        /// clip finishes.
        /// </summary>
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
            Player.Print("[sound] " + clip + (AudioListener.volume == 0 ? " (muted)" : ""));
        }

        public void Stop()
        {
            if (isPlaying) Player.Print("[sound] " + clip + " stops");
            isPlaying = false;
        }

        public void PlayOneShot(AudioClip clip, float volumeScale) =>
            Player.Print($"[sound] {clip} at volume {volumeScale * AudioListener.volume + 0f:0.##}");
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
            Player.Print("[effect] " + name);
        }

        public void Stop(bool withChildren = true)
        {
            isPlaying = false;
            Player.Print("[effect] " + name + " stops");
            if (withChildren)
                foreach (var child in transform.children) child.GetComponent<ParticleSystem>()?.Stop(true);
        }
    }

    public struct Keyframe
    {
        public float time, value;

        public Keyframe(float time, float value) { this.time = time; this.value = value; }
    }

    /// <summary>Linear between its keys, and flat before the first and after the last.</summary>
    public class AnimationCurve
    {
        public Keyframe[] keys;

        public AnimationCurve(params Keyframe[] keys) { this.keys = keys.OrderBy(k => k.time).ToArray(); }

        public float Evaluate(float time)
        {
            if (keys.Length == 0) return 0;
            if (time <= keys[0].time) return keys[0].value;
            for (int i = 1; i < keys.Length; i++)
                if (time <= keys[i].time)
                {
                    Keyframe a = keys[i - 1], b = keys[i];
                    return a.value + (b.value - a.value) * (time - a.time) / (b.time - a.time);
                }
            return keys[keys.Length - 1].value;
        }
    }
}

namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    public class Dropdown : Behaviour
    {
        public int value;
    }
}

namespace UnityEngine.Playables
{
    public class PlayableDirector : Behaviour
    {
        /// <summary>
        /// Counts calls to Play; Unity's PlayableDirector has no such field.
        /// </summary>
        public int played;

        public void Play()
        {
            played++;
            Player.Print("[timeline] " + name);
        }
    }
}

namespace UnityEngine.EventSystems { }
