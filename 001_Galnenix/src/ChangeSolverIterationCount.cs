/*
 * Sets the solver iteration count of the target rigidbody on every trigger, and reports success.
 */
using UnityEngine;
using Galnenix;

	[GalnenixLogicMenu("Performer/Component/Rigidbody/Variables/Change Solver Iteration Count", GalnenixLogicEntityNotification.New)]
	[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Variables/Change Solver Iteration Count")]
	public class ChangeSolverIterationCount : AbstractRigidbodyPerformer
	{
        /// <summary>
        /// More iterations make joint and contact solving more accurate, at extra cost each physics
        /// step.
        /// </summary>
        public int SolverIterationCount = 0;

		protected override TriggerResult Trigger(Rigidbody target)
		{
			target.solverIterations = SolverIterationCount;
			return new TriggerResult(this, 0f, true);
		}
	}
