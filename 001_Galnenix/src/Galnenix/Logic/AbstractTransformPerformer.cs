/*
 * Applies the subclass Trigger to each transform in TransformsToAffect and, when the activation
 * carries a value, also to the transform that TransformUtility derives from that value.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Galnenix.Logic
{
	public abstract class AbstractTransformPerformer : Performer
	{

		[OutgoingTarget]
		public List<Transform> TransformsToAffect = new List<Transform>();

		protected abstract TriggerResult Trigger(Transform target);

		protected override TriggerResult OnActivatedByTrigger(object value = null)
		{
			TriggerResult results = new TriggerResult(this);

			foreach (Transform transformToAffect in TransformsToAffect)
			{
				results.AddResult(Trigger(transformToAffect));
			}

			// A null value adds nothing, so only the listed transforms are affected.
			if (value != null)
			{
				results.AddResult(TriggerValue(value));
			}

			return results;
		}

		private TriggerResult TriggerValue(object value = null)
		{
			Transform transformToAttachEffectTo = TransformUtility.GetTransform(value);
			if (transformToAttachEffectTo != null)
			{
				return Trigger(transformToAttachEffectTo);
			}
			// Reached when no transform could be derived from the value.
			return new TriggerResult(this, 0f, false);
		}
	}


}
