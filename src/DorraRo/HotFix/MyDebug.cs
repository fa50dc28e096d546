using UnityEngine;

namespace DorraRo.HotFix
{
    /// <summary>
    /// The game's log, written through Debug.Log.
    /// </summary>
    public static class MyDebug
    {
        public static void Log(object message)
        {
            Debug.Log(message);
        }
    }
}
