/*
 * Holds one tag to compare against, chosen in a tag selector and defaulting to Player.
 */
using UnityEngine;

namespace Galnenix
{
    [System.Serializable]
    public class Tag
    {
        [UseTagSelector]
        public string TagToCheck = "Player";
    }
}
