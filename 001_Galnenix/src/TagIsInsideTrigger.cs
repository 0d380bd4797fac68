/*
 * Sets a condition true while a collider with a chosen tag is in this trigger, and false when such
 * a collider leaves.
 */
using Galnenix;
using System.Linq;
using UnityEngine;

[GalnenixLogicMenu("Condition/Component/Collider/Tag Is Inside Trigger")]
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Condition/Component/Collider/Tag Is Inside Trigger")]
public class TagIsInsideTrigger : AbstractTriggerCondition {
	[UseTagSelector]
	public string[] TagsToCheck = new string[] { "Player" };

	public void OnTriggerEnter(Collider other) {
		OnTriggerCollision(other, true);
	}

	public void OnTriggerExit(Collider other) {
		OnTriggerCollision(other, false);
	}

	/// <summary>
	/// Stay keeps setting true, so if one matching collider leaves while another remains, the false
	/// is undone on the next step.
	/// </summary>
	public void OnTriggerStay(Collider other) {
		OnTriggerCollision(other, true);
	}

	public override bool OnTriggerCollision(Collider colliderToCheckAgainst, bool toggle) {
		// Colliders with other tags leave the state alone and return false.
		if (AnyTagMatches(colliderToCheckAgainst, TagsToCheck)) {
			SetConditionState(toggle);
			return true;
		}
		return false;
	}

	public static bool AnyTagMatches(Collider colliderToCheckAgainst, params string[] tagsToCheck) {
		return tagsToCheck.IsNullOrEmpty() ? false : tagsToCheck.Any(colliderToCheckAgainst.CompareTag);
	}
}
