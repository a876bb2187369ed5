// Stand-in for the Unity engine (not Unity's code): the UI, audio, animation and rendering
// components, each keeping the state that the scripts set.
using System.Collections.Generic;

namespace UnityEngine
{
    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }

        public bool loop { get; set; }

        /// <summary>
        /// This stays true after Play until Stop is called, even for a clip that does not loop,
        /// unlike Unity, where it turns false when such a clip ends.
        /// </summary>
        public bool isPlaying { get; private set; }

        /// <summary>The clips played once, in order.</summary>
        public readonly List<AudioClip> OneShots = new List<AudioClip>();

        public void Play() { isPlaying = true; }

        public void Stop() { isPlaying = false; }

        public void PlayOneShot(AudioClip clip) { OneShots.Add(clip); }
    }

    public class Animator : Behaviour
    {
        public float speed { get; set; } = 1f;

        /// <summary>The triggers set, in order.</summary>
        public readonly List<string> Triggers = new List<string>();

        public void SetTrigger(string name) { Triggers.Add(name); }
    }

    public class Material : Object
    {
        readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();

        public void SetTextureOffset(string name, Vector2 value) { offsets[name] = value; }

        public Vector2 GetTextureOffset(string name) { return offsets.TryGetValue(name, out var v) ? v : Vector2.zero; }
    }

    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;

        public Material[] materials { get; set; } = { new Material() };
    }
}

namespace UnityEngine.Audio
{
    public class AudioMixer : Object
    {
        readonly Dictionary<string, float> values = new Dictionary<string, float>();

        /// <summary>
        /// This always returns true and stores any name, unlike Unity, which returns false when the
        /// mixer exposes no parameter by that name.
        /// </summary>
        public bool SetFloat(string name, float value)
        {
            values[name] = value;
            return true;
        }

        /// <summary>
        /// This returns the value directly, where Unity's GetFloat returns a bool and passes the
        /// value through an out argument; a name never set gives 0.
        /// </summary>
        public float GetFloat(string name) { return values.TryGetValue(name, out var v) ? v : 0f; }
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public delegate void UnityAction<T0>(T0 arg0);

    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();

        public void AddListener(UnityAction call) { listeners.Add(call); }

        public void RemoveAllListeners() { listeners.Clear(); }

        public void Invoke()
        {
            foreach (var l in listeners.ToArray()) l();
        }
    }

    public class UnityEvent<T0>
    {
        readonly List<UnityAction<T0>> listeners = new List<UnityAction<T0>>();

        public void AddListener(UnityAction<T0> call) { listeners.Add(call); }

        public void Invoke(T0 arg0)
        {
            foreach (var l in listeners.ToArray()) l(arg0);
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class EventTrigger : MonoBehaviour { }
}

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color { get; set; } = Color.white;
    }

    public class Image : Graphic
    {
        public Sprite sprite { get; set; }
    }

    public class Text : Graphic
    {
        public string text { get; set; } = "";
    }

    public class Selectable : Behaviour
    {
        public bool interactable { get; set; } = true;
    }

    public class Button : Selectable
    {
        public class ButtonClickedEvent : Events.UnityEvent { }

        public ButtonClickedEvent onClick { get; set; } = new ButtonClickedEvent();

        internal override Component CloneComponent()
        {
            return new Button { interactable = interactable };
        }
    }

    public class Toggle : Selectable
    {
        public bool isOn { get; set; }
    }

    public class Slider : Selectable
    {
        float min, max = 1f, current;

        public class SliderEvent : Events.UnityEvent<float> { }

        /// <summary>Runs when the value changes, by the player or by code, as Unity's does.</summary>
        public SliderEvent onValueChanged { get; set; } = new SliderEvent();

        public float minValue
        {
            get { return min; }
            set { min = value; this.value = current; }
        }

        public float maxValue
        {
            get { return max; }
            set { max = value; this.value = current; }
        }

        public float value
        {
            get { return current; }
            set
            {
                float old = current;
                current = value < min ? min : value > max ? max : value;
                if (current != old) onValueChanged.Invoke(current);
            }
        }
    }

    public class InputField : Selectable
    {
        string current = "";

        public bool isFocused { get; private set; }

        public string text
        {
            get { return current; }
            set
            {
                current = value ?? "";
                transform.Find("Text").GetComponent<Text>().text = current;
            }
        }

        public void ActivateInputField() { isFocused = true; }
    }
}
