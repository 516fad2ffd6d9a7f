// Stand-in for Unity's UI and event system (UnityEngine.UI, UnityEngine.EventSystems): the state
// of texts, images, buttons and toggles; pointer events are delivered by the host.
namespace UnityEngine.EventSystems
{
    public interface IEventSystemHandler { }
    public interface IPointerEnterHandler : IEventSystemHandler { void OnPointerEnter(PointerEventData eventData); }
    public interface IPointerExitHandler : IEventSystemHandler { void OnPointerExit(PointerEventData eventData); }
    public class PointerEventData { }
    public class UIBehaviour : MonoBehaviour { }
}

namespace UnityEngine.UI
{
    public class Graphic : EventSystems.UIBehaviour
    {
        public Color color = Color.white;
        public bool raycastTarget = true;
    }

    public class Text : Graphic
    {
        public string text = "";
    }

    public class Image : Graphic
    {
        public Sprite sprite;
        float fill = 1f;
        public float fillAmount { get => fill; set => fill = System.Math.Clamp(value, 0f, 1f); }
    }

    public class Selectable : EventSystems.UIBehaviour
    {
        public bool interactable = true;
        public Graphic targetGraphic;
    }
    public class Button : Selectable { }
    public class Toggle : Selectable
    {
        public bool isOn;
    }
}
