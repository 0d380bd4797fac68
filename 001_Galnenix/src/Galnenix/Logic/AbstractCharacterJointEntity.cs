/*
 * Runs the subclass Trigger on every entry of CharacterJointsToAffect and merges the results into
 * one result for the activation.
 */
using UnityEngine;

namespace Galnenix.Logic
{
	public abstract class AbstractCharacterJointEntity : Performer
	{
		public CharacterJoint[] CharacterJointsToAffect = new CharacterJoint[1];

		protected abstract TriggerResult Trigger(CharacterJoint target);

		protected override TriggerResult OnActivatedByTrigger(object value)
		{
			TriggerResult results = new TriggerResult(this);

			foreach(CharacterJoint characterJointToAffect in CharacterJointsToAffect)
			{
				TriggerResult result = Trigger(characterJointToAffect);

				// One failing joint fails the whole run, and times add up, e.g. 0.5 and 1 give
				// 1.5.
				results.IsSuccessful &= result.IsSuccessful;
				results.TimeToExecute += result.TimeToExecute;
			}
			return results;
		}
	}
}
