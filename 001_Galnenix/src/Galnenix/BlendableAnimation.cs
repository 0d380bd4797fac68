using System;

namespace Galnenix
{
    /// <summary>
    /// Represents the animation information for a blendable animation(See the documentation for the AnimationState component on <see href="http://docs.unity3d.com/Documentation/ScriptReference/AnimationState.html">Unity</see> for more information).
    /// </summary>
    [Serializable]
    public class BlendableAnimation
    {
        /// <summary>
        /// The animation is picked by name and its weight is blended to TargetWeight over
        /// FadeLength.
        /// </summary>
        public string AnimationName;
        public float TargetWeight;
        public float FadeLength;
    }
}
