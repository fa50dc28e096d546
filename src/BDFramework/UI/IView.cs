/*
 * Contract for a UI view on a Transform that binds a data-listener model and can show, hide or be
 * destroyed.
 */
using BDFramework.DataListener;
using UnityEngine;

namespace BDFramework.UI
{
    public interface IView
    {
        DataListenerService Model { get; }
        
        Transform Transform { get; }

        void Show();

        void Hide();
        
        void BindModel();
        
        void Destory();
    }
}
