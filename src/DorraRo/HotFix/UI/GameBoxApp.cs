namespace DorraRo.HotFix.UI
{
    /// <summary>
    /// GameBox APP 对象引用类
    /// </summary>
    public static class GameBoxApp
    {
        /// <summary>
        /// 面板
        /// </summary>
        public static UIGameBox GameBoxPanel { get; set; }
    }
}
