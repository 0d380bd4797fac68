using UnityEngine;

namespace Galnenix
{
	/// <summary>
	/// This shares its name with UnityEngine.SendMessageOptions, so inside Galnenix the unqualified
	/// name means this enum.
	/// </summary>
	public enum SendMessageOptions
	{
		Message,
		Upwards,
		Broadcast
	}

	[System.Serializable]
	public enum RelativeForce
	{
		Self,
		World
	}

	[System.Serializable]
	public enum DestroyType
	{
		/// <summary>
		/// The order of these members fixes their serialized values, so append new ones at the end.
		/// </summary>
		ObjectDestroy,
		ObjectDestroyImmediate
	}
	
	public enum ToggleType
	{
		On,
		Off,
		Toggle
	}
}
