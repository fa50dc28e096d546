
namespace BDFramework.Mgr
{
    /// <summary>
    /// What a manager holds of a class, looked up by type name.
    /// </summary>
    public class ClassData
    {
    }
}
