/*
 * Sets the trigger condition flag from collisions: a collider entering the trigger sets it to true
 * when its tag is in TagsToCheck, while other callers may pass true or false.
 */
using System.Linq;
using UnityEngine;

namespace Galnenix.Logic
{
	[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Condition/Component/Collider/Tag Entered Trigger"), GalnenixLogicMenu("Condition/Component/Collider/Tag Entered Trigger")]
	public class TagEnteredTrigger : AbstractTriggerCondition
	{
		[UseTagSelector]
		public string[] TagsToCheck = {"Player"};
		
		public void OnTriggerEnter(Collider other)
		{ 
			OnTriggerCollision(other, true);
		}
		
		public override bool OnTriggerCollision(Collider collider, bool toggle)
		{
			if(AnyTagMatches(collider))
			{ 
				// Only a tag match changes the state and returns true.
				SetConditionState(toggle); 
				return true; 
			}
			return false;
		}

		private bool AnyTagMatches(Collider collider)
		{
			// A null or empty tag list matches nothing.
			return (!TagsToCheck.IsNullOrEmpty() && TagsToCheck.Any(collider.CompareTag));
		}
	}
}
