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
            Component component = value as Component;
            if (component != null)
            {
                return component.transform;
            }
            GameObject gameObject = value as GameObject;
            if (gameObject != null)
            {
                return gameObject.transform;
            }
            Collision collision = value as Collision;
            if (collision != null)
            {
                return collision.transform;
            }
            return null;
        }
    }
}
