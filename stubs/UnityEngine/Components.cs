// Stand-in of the Unity engine, not Unity's code: plain devices (audio, animation, renderers, 2D
// physics bodies, immediate GUI) that keep their state for the scripts and the host.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Sprite : Object { }

    public class AudioClip : Object { }

    public class Font : Object { }

    public class TextAsset : Object
    {
        public TextAsset(string text) { this.text = text; }

        public string text { get; }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1;
        public AudioClip lastOneShot;
        public float lastOneShotVolume;
        bool paused;

        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = clip != null;
            paused = false;
        }

        public void Stop()
        {
            isPlaying = false;
            paused = false;
        }

        public void Pause()
        {
            paused |= isPlaying;
            isPlaying = false;
        }

        public void UnPause()
        {
            isPlaying |= paused;
            paused = false;
        }

        public void PlayOneShot(AudioClip clip, float volumeScale = 1)
        {
            lastOneShot = clip;
            lastOneShotVolume = volumeScale;
        }
    }

    public class Animator : Behaviour
    {
        public string lastTrigger;
        public readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
        readonly Dictionary<string, (float seconds, string method)> events = new Dictionary<string, (float, string)>();

        // Ties a trigger to an animation event: the method is sent to the object after the clip's length.
        public void AddEvent(string trigger, float seconds, string method) => events[trigger] = (seconds, method);

        public void SetTrigger(string name)
        {
            lastTrigger = name;
            if (events.TryGetValue(name, out var e)) Engine.Schedule(e.seconds, this, () => gameObject.SendMessage(e.method));
        }

        public void SetFloat(string name, float value) => parameters[name] = value;

        public void SetBool(string name, bool value) => parameters[name] = value;
    }

    public class Material
    {
        readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();

        public Material(params string[] properties)
        {
            foreach (var p in properties) colors[p] = new Color(1, 1, 1, 1);
        }

        public bool HasProperty(string name) => colors.ContainsKey(name);

        public void SetColor(string name, Color value) => colors[name] = value;

        public Color GetColor(string name) => colors[name];
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public int sortingOrder;
        public Material material = new Material();
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
    }

    public class MeshRenderer : Renderer { }

    public class Collider2D : Behaviour
    {
        public bool isTrigger;
        public Vector2 offset;
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
    }

    public enum TextAnchor { UpperLeft }

    public class GUIStyleState
    {
        public Color textColor;
    }

    public class GUIStyle
    {
        public TextAnchor alignment;
        public int fontSize;
        public GUIStyleState normal = new GUIStyleState();
    }

    public static class GUI
    {
        public static readonly List<string> labels = new List<string>();

        public static void Label(Rect position, string text, GUIStyle style) => labels.Add(text);
    }
}
