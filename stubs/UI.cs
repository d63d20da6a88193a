// Stand-in for Unity's UI package (UnityEngine.UI): the widgets' state as the scripts set and read
// it, with values clamped to their ranges. Nothing is drawn.
using System;

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color = Color.white;
    }

    public sealed class Text : Graphic
    {
        public string text = "";
    }

    public sealed class Image : Graphic
    {
        float fill = 1f;
        public Sprite sprite;
        public float fillAmount { get { return fill; } set { fill = Math.Clamp(value, 0f, 1f); } }
    }

    public class Selectable : Behaviour
    {
        public bool interactable = true;
        /// <summary>The Image on the same object.</summary>
        public Image image { get { return GetComponent<Image>(); } }
    }

    public sealed class Button : Selectable { }

    public sealed class Scrollbar : Selectable
    {
        float current;
        public float value { get { return current; } set { current = Math.Clamp(value, 0f, 1f); } }
    }

    public sealed class Slider : Selectable
    {
        float current;
        public float minValue = 0f;
        public float maxValue = 1f;
        public float value { get { return current; } set { current = Math.Clamp(value, minValue, maxValue); } }
    }
}
