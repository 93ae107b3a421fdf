// Stand-in for Unity's UI package (UnityEngine.UI, UnityEngine.EventSystems, UnityEngine.Events):
// components keep their values; there is no canvas, layout or input here.
using System;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);
    public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);
    public delegate void UnityAction<T0, T1, T2>(T0 arg0, T1 arg1, T2 arg2);
}

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color { get; set; } = Color.white;
    }

    public class Text : Graphic
    {
        public string text { get; set; } = "";
        public int fontSize { get; set; } = 14;
    }

    public class Image : Graphic
    {
        float fill = 1f;
        public Sprite sprite { get; set; }
        public float fillAmount { get => fill; set => fill = Mathf.Clamp01(value); }
    }

    public class Slider : Behaviour
    {
        // Unity's default range is 0..1; value is kept inside [0, maxValue].
        float max = 1f, current;

        public float maxValue { get => max; set { max = value; this.value = current; } }
        public float value { get => current; set => current = Math.Clamp(value, 0f, Math.Max(0f, max)); }
    }

    public class InputField : Behaviour
    {
        public string text { get; set; } = "";
        public Graphic placeholder { get; set; }
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem : MonoBehaviour
    {
        static EventSystem last;

        // The scene's event system; a UI scene always has one, so one is made when none is there.
        public static EventSystem current
        {
            get
            {
                if (last == null) last = new GameObject("EventSystem").AddComponent<EventSystem>();
                return last;
            }
        }

        public GameObject currentSelectedGameObject { get; private set; }

        void Awake() => last = this;

        public void SetSelectedGameObject(GameObject selected) => currentSelectedGameObject = selected;
    }
}
