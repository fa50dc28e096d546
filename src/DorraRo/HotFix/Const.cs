using System.Collections.Generic;

namespace DorraRo.HotFix
{
    /// <summary>
    /// Shared values: the promoted apps, each "name|icon|url", and whether an app icon was clicked.
    /// </summary>
    public static class Const
    {
        public static List<string> list_postAppInfo;

        public static bool IsClickGameBoxIcon;
    }
}
