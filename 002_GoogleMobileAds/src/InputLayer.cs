using UnityEngine;

/// <summary>
/// Description of a Layer.
/// </summary>

public class InputLayer : MonoBehave
{
	/// <summary>
	/// Active boolean.
	/// </summary>
	[HideInInspector]
	public bool isActive = false;
	
	/// <summary>
	/// These activate and deactivate whenever wer go active or inactive.
	/// </summary>
	public StandardDelegates.BlankDelegate onActivate;
	public StandardDelegates.BlankDelegate onDeactivate;

	/// <summary>
	/// Layers that finish in/out when this one finishes.
	/// </summary>
	public InputLayer[] chainLayers;
	
	/// <summary>
	/// Does nothing here. FadeLayer overrides it to set up its targets.
	/// </summary>
	virtual public void Initialise()
	{
		//Overridden in inherited classes.
	}

	/// <summary>
	/// Activates/Deactivates the layer.
	/// </summary>
	virtual public void DeactivateLayer()
	{
		// isActive changes before onDeactivate runs, so handlers see the new state.
		isActive = false;
		
		//Invoke onDeactivate.
		if(onDeactivate != null)
			onDeactivate();

		//Deactivate chain layers.
		foreach(InputLayer l in chainLayers)
		{
			// Chain layers run after onDeactivate. A layer reachable from its own chain would
			// recurse without end.
			l.DeactivateLayer();
		}
	}
	virtual public void ActivateLayer()
	{
		isActive = true;
		
		//Invoke onActivate.
		if(onActivate != null)
			onActivate();

		//Activate chain layers.
		foreach(InputLayer l in chainLayers)
		{
			l.ActivateLayer();
		}
	}
	
	/// <summary>
	/// FadeLayer raises these when a fade completes, and the instant methods raise them
	/// immediately.
	/// </summary>
	public StandardDelegates.VoidDelegate onLayerInFinish;
	public StandardDelegates.VoidDelegate onLayerOutFinish;

	/// <summary>
	/// Deactivates this layer.
	/// </summary>
	virtual public void DeactivateLayerInstant()
	{
		// With no fade to wait for, onLayerOutFinish fires right after the chain layers.
		isActive = false;
		
		//Invoke onDeactivate.
		if(onDeactivate != null)
			onDeactivate();
		
		//Deactivate chain layers.
		foreach(InputLayer l in chainLayers)
		{
			l.DeactivateLayerInstant();
		}
		
		//Invoke onLayerOutFinish.
		if(onLayerOutFinish != null)
			onLayerOutFinish();
	}

	/// <summary>
	/// Activates this layer instantly.
	/// </summary>
	virtual public void ActivateLayerInstant()
	{
		isActive = true;
		
		//Invoke onActivate.
		if(onActivate != null)
			onActivate();
		
		//Activate chain layers.
		foreach(InputLayer l in chainLayers)
		{
			l.ActivateLayerInstant();
		}
		
		//Invoke onLayerInFinish.
		if(onLayerInFinish != null)
			onLayerInFinish();
	}

	/// <summary>
	/// Deactivates the visuals.
	/// </summary>
	virtual public void DeactivateVisuals()
	{
		//Nothing.
	}

	/// <summary>
	/// Activates the visuals.
	/// </summary>
	virtual public void ActivateVisuals()
	{
		//Nothing.
	}
}
