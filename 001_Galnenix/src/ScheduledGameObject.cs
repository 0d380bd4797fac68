/*
 * Pairs a group of GameObjects with a delay in seconds.
 */
using System;
using UnityEngine;

[Serializable]
public class ScheduledGameObject {
	public GameObject[] GameObjectsToTrigger;
	public float SecondsToWait = 0f;
}
