// Stand-in for the Unity engine's assets, rendering, sound and UI components (UnityEngine, UnityEngine.UI,
// UnityEngine.Events, UnityEngine.EventSystems): they keep what the scripts set; sounds print a line.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Sprite : Object
    {
    }

    public class AudioClip : Object
    {
    }

    public class Material
    {
        public Vector2 textureOffset;

        /// <summary>
        /// The name is ignored and one offset is kept, whereas Unity keeps an offset per named
        /// texture property.
        /// </summary>
        public void SetTextureOffset(string name, Vector2 value) => textureOffset = value;

        public override string ToString() => "offset " + textureOffset;
    }

    public class Renderer : Component
    {
        public Material material = new Material();
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
    }

    public class Camera : Behaviour
    {
        public float aspect;

        public static Camera main =>
            Host.objects.FirstOrDefault(obj => obj.tag == "MainCamera" && obj.active)?.GetComponent<Camera>();
    }

    public class Animator : Behaviour
    {
        public Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void SetBool(string name, bool value) => bools[name] = value;

        internal override Component Copy()
        {
            Animator copy = (Animator)base.Copy();
            copy.bools = new Dictionary<string, bool>(bools);
            return copy;
        }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool mute;
        public bool isPlaying;

        public void Play()
        {
            isPlaying = true;
            Sound(clip);
        }

        /// <summary>
        /// Position and volume are ignored here; Unity plays the clip at that point and volume.
        /// </summary>
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume) => Sound(clip);

        static void Sound(AudioClip clip) => Console.WriteLine("sound " + (clip ? clip.name : "(none)"));
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
        public int fontSize = 14;
    }

    public class Image : Behaviour
    {
        public Sprite sprite;
    }
}

namespace UnityEngine.Events
{
    public class UnityEvent
    {
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
    }

    public interface IPointerDownHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }

    public interface IPointerUpHandler
    {
        void OnPointerUp(PointerEventData eventData);
    }

    public interface IPointerEnterHandler
    {
        void OnPointerEnter(PointerEventData eventData);
    }

    public interface IPointerExitHandler
    {
        void OnPointerExit(PointerEventData eventData);
    }
}
