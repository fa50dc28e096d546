// Stand-in for QFramework: its chained extensions on UnityEngine.Object.
using UnityEngine;

namespace QFramework
{
    public static class ObjectExtension
    {
        public static T Instantiate<T>(this T self) where T : Object => Object.Instantiate(self);

        public static T Name<T>(this T self, string name) where T : Object
        {
            self.name = name;
            return self;
        }
    }
}
