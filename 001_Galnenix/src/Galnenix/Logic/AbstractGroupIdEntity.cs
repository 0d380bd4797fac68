/*
 * Calls the subclass Trigger once for each network group id in NetworkGroupIds and combines the
 * outcomes into one result.
 */
using UnityEngine;

namespace Galnenix.Logic
{
	public abstract class AbstractGroupIdEntity : Performer
	{
		[OutgoingTarget]
		public int[] NetworkGroupIds = new int[1];
		
		protected abstract TriggerResult Trigger(int target);

		protected override TriggerResult OnActivatedByTrigger(object value)
		{
			TriggerResult results = new TriggerResult(this);
			foreach (int groupId in NetworkGroupIds)
			{
				TriggerResult result = Trigger(groupId);
				// Any failed id fails the total, and the execution times are summed.
				results.IsSuccessful &= result.IsSuccessful;
				results.TimeToExecute += result.TimeToExecute;
			}
			return results;
		}
	}
}
