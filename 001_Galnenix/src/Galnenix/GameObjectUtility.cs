using UnityEngine;

namespace Galnenix
{
    public static class GameObjectUtility
    {
        /// <summary>
        /// Takes the game object carried by a trigger value: a game object itself, the object of a
        /// component or of a collision. Anything else, and a destroyed object, gives null.
        /// </summary>
        public static GameObject GetGameObject(object value)
        {
            GameObject gameObject = value as GameObject;
            if (gameObject != null)
            {
                return gameObject;
            }
            Component component = value as Component;
            if (component != null)
            {
                return component.gameObject;
            }
            Collision collision = value as Collision;
            if (collision != null)
            {
                return collision.gameObject;
            }
            return null;
        }
    }
}
