// Stand-in for Unity's UI components (UnityEngine.UI): only the members the scripts use.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }

    public class Button : Component
    {
        public bool interactable = true;
    }

    public class Image : Component
    {
        public Sprite sprite;
    }

    /// <summary>Keeps its value between 0 and maxValue, as the engine's slider does.</summary>
    public class Slider : Component
    {
        float current;
        float max = 1f;

        public float value
        {
            get => current;
            set => current = System.Math.Clamp(value, 0f, max);
        }

        public float maxValue
        {
            get => max;
            set
            {
                max = value;
                current = System.Math.Min(current, max);
            }
        }
    }
}
