/*
 * Runs the subclass Trigger on each mesh in MeshsToAffect, merges the successes with AND and sums
 * their execution times into one result.
 */
using UnityEngine;

namespace Galnenix.Logic
{
	public abstract class AbstractMeshPerformer : Performer
	{

		/// <summary>
		/// Starts with one null slot, which Trigger receives like any other entry.
		/// </summary>
		[OutgoingTarget]
		public Mesh[] MeshsToAffect = new Mesh[1];

		protected abstract TriggerResult Trigger(Mesh meshToAffect);

		protected override TriggerResult OnActivatedByTrigger(object value)
		{
			TriggerResult results = new TriggerResult(this);

			foreach (Mesh meshToAffect in MeshsToAffect)
			{
				TriggerResult result = Trigger(meshToAffect);

				results.IsSuccessful &= result.IsSuccessful;
				results.TimeToExecute += result.TimeToExecute;
			}
			return results;
		}
	}

}
