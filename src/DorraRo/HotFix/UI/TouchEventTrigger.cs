using System;
using UnityEngine;
using UnityEngine.EventSystems;

namespace DorraRo.HotFix.UI
{
    /// <summary>
    /// Hands a click on its object to onClick. Get adds one where the object has none.
    /// </summary>
    public class TouchEventTrigger : MonoBehaviour, IPointerClickHandler
    {
        public Action<GameObject> onClick;

        public static TouchEventTrigger Get(GameObject obj)
        {
            return obj.GetComponent<TouchEventTrigger>() ?? obj.AddComponent<TouchEventTrigger>();
        }

        public void OnPointerClick(PointerEventData eventData)
        {
            onClick?.Invoke(gameObject);
        }
    }
}
