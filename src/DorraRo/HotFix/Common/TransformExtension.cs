using UnityEngine;

namespace DorraRo.HotFix.Common
{
    /// <summary>
    /// SetParentAndRes sets the parent and resets local position, rotation and scale;
    /// SetLocalRotationZ sets the local z angle and keeps x and y.
    /// </summary>
    public static class TransformExtension
    {
        public static void SetParentAndRes(this Transform transform, Transform parent)
        {
            transform.SetParent(parent);
            transform.localPosition = Vector3.zero;
            transform.localEulerAngles = Vector3.zero;
            transform.localScale = Vector3.one;
        }

        public static void SetLocalRotationZ(this Transform transform, float z)
        {
            var angles = transform.localEulerAngles;
            transform.localEulerAngles = new Vector3(angles.x, angles.y, z);
        }
    }
}
