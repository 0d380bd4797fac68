using UnityEngine;

namespace Galnenix
{
    public static class TransformUtility
    {
        /// <summary>
        /// Takes the transform carried by a trigger value: a transform itself, the transform of any
        /// other component, of a game object or of a collision. Anything else, and a destroyed
        /// object, gives null.
        /// </summary>
        public static Transform GetTransform(object value)
        {
            GameObject gameObject = GameObjectUtility.GetGameObject(value);
            return gameObject != null ? gameObject.transform : null;
        }
    }
}
