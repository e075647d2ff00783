// Stand-in for the Unity engine: the UI state that the scripts set, nothing drawn.
using System;

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Button : Behaviour
    {
        public bool interactable = true;
    }

    public class Slider : Behaviour
    {
        float current;
        float max = 1;
        public float minValue = 0;

        // kept within minValue..maxValue
        public float value
        {
            get => current;
            set => current = Math.Clamp(value, minValue, max);
        }

        public float maxValue
        {
            get => max;
            set
            {
                max = value;
                this.value = current;
            }
        }
    }
}
