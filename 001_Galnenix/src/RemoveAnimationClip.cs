/*
 * Removes clips by name from one Animation when triggered.
 */
using Galnenix;
using UnityEngine;

[GalnenixLogicMenu("Performer/Behaviour/Animation/Remove Animation Clip")]
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Behaviour/Animation/Remove Animation Clip")]
public class RemoveAnimationClip : Performer {
	public Animation Animation;
	public string[] ClipsToRemove;

	protected override TriggerResult OnActivatedByTrigger(object value = null) {
		// Without an Animation nothing is removed and the result fails. With one, it succeeds
		// however many names match.
		if (Animation) {
			foreach (var clip in ClipsToRemove) {
				RemoveClip(clip);
			}
            return new TriggerResult(this, 0f, true);
		}
		return new TriggerResult(this, 0f, false);
	}

	private void RemoveClip(string clip) {
		Animation.RemoveClip(clip);
	}
}
