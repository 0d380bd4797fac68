using UnityEngine;

/// <summary>
/// Hooks to a set of InputLayers, describing their behavior.
/// </summary>

public class LayersFollowSuit : MonoBehaviour
{
	/// <summary>
	/// The input layer to follow.
	/// </summary>
	public InputLayer toFollow;

	/// <summary>
	/// Activation and Deactivation bools.
	/// </summary>
	public bool onEnable = false;
	/// <summary>
	/// Each flag gates one direction: onEnable forwards activation and onDisable forwards
	/// deactivation.
	/// </summary>
	public bool onDisable = false;

	/// <summary>
	/// Layers to follow.
	/// </summary>
	public InputLayer[] layersToFollow;

	/// <summary>
	/// Hook onto the layer to follow's on activate and on deactivate delegates.
	/// </summary>
	public void OnEnable()
	{
		//Don't bother.
		if(toFollow == null)
			return;

		// Handlers hook on enable and unhook on disable. Changing toFollow while enabled leaves
		// them on the old layer.
		toFollow.onActivate += Activated;
		toFollow.onDeactivate += Deactivated;
	}

	/// <summary>
	/// Unhook from onto the layer to follow's on activate and on deactivate delegates.
	/// </summary>
	public void OnDisable()
	{
		//Don't bother.
		if(toFollow == null)
			return;

		toFollow.onActivate -= Activated;
		toFollow.onDeactivate -= Deactivated;
	}

	/// <summary>
	/// Call activate on layers given to look.
	/// </summary>
	public void Activated()
	{
		if(onEnable)
		{
			foreach(InputLayer l in layersToFollow)
			{
				// This runs inside toFollow's onActivate, before toFollow activates its own chain
				// layers. A layer that follows back would loop.
				l.ActivateLayer();
			}
		}
	}

	/// <summary>
	/// Call deactivate on layers given to look.
	/// </summary>
	public void Deactivated()
	{
		if(onDisable)
		{
			foreach(InputLayer l in layersToFollow)
			{
				l.DeactivateLayer();
			}
		}
	}
}
