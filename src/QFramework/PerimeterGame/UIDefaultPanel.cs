using BDFramework.DataListener;
using BDFramework.UI;
using UnityEngine;

namespace QFramework.PerimeterGame
{
    /// <summary>
    /// A panel's root: a view over its transform, whose named children are its binds.
    /// </summary>
    public class UIDefaultPanel : MonoBehaviour, IView
    {
        public DataListenerService Model { get; } = new DataListenerService();

        public Transform Transform => transform;

        public void Show()
        {
            gameObject.SetActive(true);
        }

        public void Hide()
        {
            gameObject.SetActive(false);
        }

        /// <summary>
        /// The panel has no model fields to bind.
        /// </summary>
        public void BindModel()
        {
        }

        public void Destory()
        {
            Destroy(gameObject);
        }

        /// <summary>
        /// The panel's child of that name, at any depth.
        /// </summary>
        public Transform GetBind(string name)
        {
            return Find(transform, name);
        }

        static Transform Find(Transform parent, string name)
        {
            var found = parent.Find(name);
            for (var i = 0; found == null && i < parent.childCount; i++)
            {
                found = Find(parent.GetChild(i), name);
            }
            return found;
        }
    }
}
