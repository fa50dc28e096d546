using BDFramework.UI;
using QFramework.PerimeterGame;
using UnityEngine;

namespace DorraRo.HotFix.Common
{
    /// <summary>
    /// Gives the panel of the active scene object of a name.
    /// </summary>
    public static class UIMgr
    {
        public static IView GetPanel(string name)
        {
            return GameObject.Find(name).GetComponent<UIDefaultPanel>();
        }
    }
}
