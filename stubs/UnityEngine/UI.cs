// A stand-in for the Unity engine, not the engine itself: the UI and event types that src/ uses.
using System;

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
        public TextAnchor alignment;
    }

    public class Image : Component { public Sprite sprite; }
    public class InputField : Component { public string text = ""; }
    public class Button : Component { public Action onClick; }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData { }
    public interface IPointerEnterHandler { void OnPointerEnter(PointerEventData eventData); }
    public interface IPointerExitHandler { void OnPointerExit(PointerEventData eventData); }
}
