// Stand-in for the Unity engine's UI and event types: only what the app's scripts use.
using UnityEngine.Events;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        private UnityAction listeners;

        public void AddListener(UnityAction call)
        {
            listeners += call;
        }

        public void Invoke()
        {
            listeners?.Invoke();
        }
    }
}

namespace UnityEngine.UI
{
    /// <summary>
    /// The stub slider has no onValueChanged event and no whole-number rounding, both of which
    /// Unity's Slider has.
    /// </summary>
    public class Slider : Behaviour
    {
        private float current;
        private float min;
        private float max = 1;

        public float minValue { get => min; set { min = value; this.value = current; } }
        public float maxValue { get => max; set { max = value; this.value = current; } }

        // Always held to minValue..maxValue.
        public float value { get => current; set => current = System.Math.Max(min, System.Math.Min(max, value)); }
    }

    public class Text : Behaviour
    {
        public string text { get; set; }
    }

    public class Image : Behaviour
    {
    }

    public class Button : Behaviour
    {
        public UnityEvent onClick { get; private set; } = new UnityEvent();

        internal override Component CloneFor(GameObject owner)
        {
            Button copy = (Button)base.CloneFor(owner);
            copy.onClick = new UnityEvent();
            return copy;
        }
    }
}
