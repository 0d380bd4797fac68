/*
 * Adds a held clip to an Animation when triggered.
 */
using Galnenix;
using UnityEngine;

[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Behaviour/Animation/Add Animation Clip")]
[GalnenixLogicMenu("Performer/Behaviour/Animation/Add Animation Clip")]
public class AddAnimationClip : AbstractAnimationClipHolderEntity {
    public override TriggerResult UseAnimation(Animation animation, AnimationClipHolder clip) {
        // A missing or destroyed Animation fails and adds nothing.
        if (animation) {
            AddClip(animation, clip);
            return new TriggerResult(this, 0f, true);
        }
        return new TriggerResult(this, 0f, false);
    }

    private static void AddClip(Animation animation, AnimationClipHolder clip) {
        // Copies frames FirstFrame through LastFrame of the clip under Name, and adds an extra
        // loop frame if AddLoopFrame is set.
        animation.AddClip(clip.AnimationClip, clip.Name, clip.FirstFrame, clip.LastFrame, clip.AddLoopFrame);
    }
}
