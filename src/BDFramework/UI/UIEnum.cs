/*
 * Enumerations for UI setup: screen layers, bindable component kinds, custom binding fields and
 * window identifiers.
 */
namespace BDFramework.UI
{
    public enum UILayer
    {
        Bottom,
        Center,
        Top,
    }
    
    /// <summary>
    /// 组件类型
    /// </summary>
    public enum ComponentType
    {
        Image,
        Text,
        Toggle,
        Slider,
        ScrollBar
    }

    /// <summary>
    /// 自定义绑定参数
    /// </summary>
    public enum CustomField
    {
        /// <summary>
        /// Null is the zero value, so a default CustomField is Null.
        /// </summary>
        Null,
        ResourcePath,
        GameObjectActive,
        ComponentEnable,
    }


    public enum WinEnum
    {
       Win_Main,
       Win_Demo1,
       Win_Demo2,
       Win_Demo3,
       Win_Demo4,
       Win_Demo5
    }
}
