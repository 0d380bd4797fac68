using UnityEngine;

namespace Galnenix
{
    /// <summary>
    /// A simple class that offers more advanced feature compared to manually using AnimationClips.
    /// </summary>
    [System.Serializable]
    public class AnimationClipHolder
    {
        public AnimationClip AnimationClip;
        public string Name;
        /// <summary>
        /// FirstFrame and LastFrame default to 0 and 1, a range of just one frame.
        /// </summary>
        public int FirstFrame = 0;
        public int LastFrame = 1;
        public bool AddLoopFrame = false;
    }
}
