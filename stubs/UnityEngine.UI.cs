// Stand-in for the Unity UI package: an image, a text and the click handler, with nothing drawn.
namespace UnityEngine.UI
{
    public class Image : MonoBehaviour
    {
        public Sprite sprite;

        public RectTransform rectTransform => (RectTransform)transform;
    }

    public class Text : MonoBehaviour
    {
        public string text;
    }
}

namespace UnityEngine.EventSystems
{
    public interface IPointerClickHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }

    public class PointerEventData
    {
    }
}
