
namespace BDFramework.DataListener
{
    /// <summary>
    /// The model a view or view control is bound to.
    /// </summary>
    public class DataListenerService
    {
    }
}
