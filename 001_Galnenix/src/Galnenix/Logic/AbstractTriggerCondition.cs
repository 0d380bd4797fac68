/*
 * A condition whose satisfied state is the Flag field; SetConditionState overwrites Flag, and
 * subclasses update it from trigger collisions.
 */
using UnityEngine;

namespace Galnenix.Logic
{
	public abstract class AbstractTriggerCondition : AbstractCondition, ITriggerCondition
	{
		public bool Flag = true;

		public abstract bool OnTriggerCollision(Collider collider, bool tagInside);

		protected override bool IsConditionSatisfied()
		{
			return Flag;
		}

		protected override void SetConditionState(bool isConditionMet)
		{
			Flag = isConditionMet;
		}
	}
}
