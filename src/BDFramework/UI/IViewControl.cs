/*
 * Contract for a view controller that binds a data-listener model and handles enter and exit.
 */
using BDFramework.DataListener;

namespace BDFramework.UI
{
    public  interface IViewControl
    {
        DataListenerService Model { get; }
        void BindModel();
        void Enter();
        void Exit();
    }
}
