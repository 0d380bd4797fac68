using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// This script describes a fade between layers.
/// </summary>

[AddComponentMenu("Unity Boost/Input/UI/Layer/Fade")]
public class FadeLayer : InputLayer
{
	/// <summary>
	/// 	Time in and Time out.
	/// </summary>
	public float timeIn = 0.3f;
	
	/// <summary>
	/// timeIn and timeOut are copied into overTime when a fade starts.
	/// </summary>
	public float timeOut = 0.3f;
	
	/// <summary>
	/// Base over time duration. Invokes either timeIn or timeOut.
	/// </summary>
	private float overTime = 0.3f;
	
	/// <summary>
	/// Become active when the layer goes active?
	/// </summary>
	public bool activeOnStart = true;
	
	/// <summary>
	/// 	Invokation on pre target find. Useful for reactivating textures.
	/// </summary>
	public GameObject invokeOnPreTargetFind;
	
	/// <summary>
	/// This method name is sent by SendMessage before renderers are gathered. An empty string skips
	/// the call.
	/// </summary>
	public string invokeMethod = string.Empty;

	/// <summary>
	/// The renderers to fade.
	/// </summary>
	private List<FadeTarget> targets = new List<FadeTarget>();

	/// <summary>
	/// 	Should we find targets when we activate?
	/// </summary>
	public bool findTargetsOnEnable = true;
	/// <summary>
	/// When true, every ActivateLayer rescans children, so renderers added after initialising also
	/// fade.
	/// </summary>
	public bool resetTargetsOnActivate = false;
	
	/// <summary>
	/// The in and out interpolation methods.
	/// </summary>
	public InterpolationMethod inMethod = InterpolationMethod.SmoothStep;
	public InterpolationMethod outMethod = InterpolationMethod.SmoothStep;
	
	/// <summary>
	/// 	The current method.
	/// </summary>
	private InterpolationMethod method = InterpolationMethod.SmoothStep;

	/// <summary>
	/// 	How long we've been overtiming.
	/// </summary>
	private float timer = Mathf.Infinity;

	/// <summary>
	/// On enable, call initialise if we haven't yet.
	/// </summary>
	public void OnEnable()
	{
		// initialised makes Initialise run once, whether it is first reached from here or from
		// ActivateLayer or DeactivateLayer.
		if(!initialised)
			Initialise();
	}

	/// <summary>
	/// Do setup, find targets and set alphas... etc.
	/// </summary>
	public override void Initialise ()
	{
		// initialised is raised first because SetActiveRecursively(true) below fires OnEnable, which would
		// otherwise call Initialise again.
		initialised = true;
		
		//Activate us, and then behave.
		gameObject.SetActiveRecursively(true);
		Behave();
		
		//If default active, set us to active.
		if(activeOnStart)
			isActive = true;
		
		//Find our targets.
		if(findTargetsOnEnable)
		{
			// Old entries are dropped so a repeat Initialise starts from a fresh list.
			targets.Clear();
			// This runs after isActive is set, because new targets start at zero alpha when the
			// layer is not active.
			FindTargets();
		}
		
		//Should we be active?
		if(!activeOnStart)
		{
			gameObject.SetActiveRecursively(false);
			// The base versions are used so no fade starts. timer stays at Infinity, so Update
			// does nothing until a later activate or deactivate.
			base.DeactivateLayer();
		}
		else
		{
			base.ActivateLayer();
		}
	}
	
	/// <summary>
	/// Does our list contain a renderer?
	/// </summary>
	/// <returns><c>true</c> if renderer is already in list[]; otherwise, <c>false</c>.</returns>
	private bool TargetsContains(Renderer r)
	{
		// This is a linear scan, so FindTargets costs renderers times targets comparisons.
		foreach(FadeTarget t in targets)
		{
			if(t.target == null)
				continue;
			
			//If we find the renderer, return true.
			if(t.target == r)
				return true;
		}
		
		return false;
	}

	/// <summary>
	/// Finds and assigns renderers to fade.
	/// </summary>
	public void FindTargets()
	{
		//Invoke whatever should be invoked before we find targets.
		if(invokeOnPreTargetFind != null && invokeMethod != string.Empty)
		{
			invokeOnPreTargetFind.SendMessage(invokeMethod);
		}
		
		//Remove null targets.
		for(int i = 0; i < targets.Count;)
		{
			// Destroyed renderers compare equal to null in Unity, so they are dropped. The index
			// only advances when nothing is removed.
			if(targets[i].target == null)
				targets.RemoveAt(i);
			else
				i++;
		}
		
		//Grab every renderer.
		Renderer[] renderers = gameObject.GetComponentsInChildren<Renderer>();
		
		// Children are collected after the object is activated recursively, since
		// GetComponentsInChildren() skips inactive objects.
		foreach(Renderer r in renderers)
		{
			//No duplicates.
			if(TargetsContains(r))
				continue;
			
			//Add a new fade target.
			FadeTarget t = new FadeTarget();
			// Each new target records its material's current alpha as the full alpha to fade back
			// to.
			t.target = r;
			
			//Set our alpha to 0.
			t.OnEnable(!isActive);
			
			targets.Add( t );
		}
	}

	/// <summary>
	/// Start the fade going, activating the object and invoking methods first.
	/// </summary>
	[ContextMenu("Show")]
	public override void ActivateLayer ()
	{
		//Just in case.
		if(!initialised)
			Initialise();
		
		//Start over time.
		gameObject.SetActiveRecursively(true);
		
		//Should we find targets?
		if(resetTargetsOnActivate)
		{
			// This runs before base.ActivateLayer sets isActive, so newly found targets on a
			// hidden layer start at zero and fade in.
			FindTargets();
		}
		
		//Super over time.
		base.ActivateLayer ();
		
		// Resetting timer starts the fade in Update. Each target takes its current alpha as the
		// start, so reversing mid-fade does not jump.
		timer = 0;
		foreach(FadeTarget t in targets)
		{
			t.Activate();
		}
		
		// A fade-in ends by raising onLayerInFinish instead of deactivating the object.
		disableWhenDone = false;
		method = inMethod;
		overTime = timeIn;
	}

	/// <summary>
	/// Stop the fade going, disabling the object when finished.
	/// </summary>
	[ContextMenu("Hide")]
	public override void DeactivateLayer ()
	{
		//Just in case.
		if(!initialised)
			Initialise();
		
		//Start over time.
		base.DeactivateLayer();
		
		timer = 0;
		foreach(FadeTarget t in targets)
		{
			t.Deactivate();
		}
		
		// The object is deactivated only once the fade-out completes.
		disableWhenDone = true;
		method = outMethod;
		overTime = timeOut;
	}
	
	bool disableWhenDone = false, initialised = false;
	
	public void Update()
	{
		//Not finished.
		if(timer <= overTime)
		{
			//Count.
			timer += deltaTime;
			
			// With overTime 0.3 and timer 0.36, progress is clamped to 1. With overTime 0 the fade ends on
			// its first frame.
			float progress = overTime > 0 ? timer/overTime : 1;
			if(progress > 1)
				progress = 1;
			
			progress = Mathfx.Interpolate(0, 1, progress, method);
			
			//Interpolate.
			foreach(FadeTarget f in targets)
			{
				f.AssignAlpha(progress);
			}
			
			// The timer is put past the end first, so finish delegates fire once per fade and a fade
			// they start is kept.
			if(progress == 1)
			{
				timer = Mathf.Infinity;
				if(!disableWhenDone && onLayerInFinish != null)
					onLayerInFinish();
				else if(disableWhenDone && onLayerOutFinish != null)
					onLayerOutFinish();
			}
			
			//Disable if done.
			if(progress == 1 && disableWhenDone)
				gameObject.SetActiveRecursively(false);
		}
	}
	
	
	/// <summary>
	/// Stores fade targets and their starting colors.
	/// </summary>
	[System.Serializable]
	public class FadeTarget
	{
		//The target renderer.
		public Renderer target;
		
		//Our current and ending alpha.
		private float startAlpha = 0;
		private float endAlpha = 1;
		
		//Do we have colors?
		private bool hasColor = false;
		
		//The original alpha value.
		private float myFullAlpha = 1;
		
		
		/// <summary>
		/// Raises the enable event.
		/// </summary>
		public void OnEnable(bool setZero)
		{
			//Null target.
			if(target == null)
				return;
			
			//Only set alphas if the material has color.
			if(!target.material.HasProperty("_Color"))
			{
				// Materials without _Color never change alpha. They stay fully visible and are
				// only hidden when the object is deactivated.
				hasColor = false;
				return;
			}
			
			hasColor = true;
			//Remember our starting alpha.
			myFullAlpha = target.material.color.a;
			
			// myFullAlpha is read before zeroing, so fade-in returns to the material's own alpha.
			if(setZero)
				target.material.SetAlpha(0);
		}
		
		/// <summary>
		/// Activate the fade target.
		/// </summary>
		public void Activate()
		{
			//Null target.
			if(target == null)
				return;
			
			//No color.
			if(!hasColor)
				return;
			
			// Fading starts from the current alpha, so an interrupted fade-out reverses smoothly.
			startAlpha = target.material.color.a;
			endAlpha = myFullAlpha;
		}
		
		/// <summary>
		/// Deactivate the fade target.
		/// </summary>
		public void Deactivate()
		{
			//Null target.
			if(target == null)
				return;
			
			//No color.
			if(!hasColor)
				return;
			
			startAlpha = target.material.color.a;
			endAlpha = 0;
		}
		
		/// <summary>
		/// Assigns alpha according to progress value.
		/// </summary>
		/// <param name="progress">Progress.</param>
		public void AssignAlpha(float progress)
		{
			//Null target.
			if(target == null)
				return;
			
			if(hasColor)
			{
				// With start 0.2, end 0.8 and v 0.5, alpha is 0.5.
				target.material.SetAlpha(Mathf.Lerp(startAlpha, endAlpha, progress));
			}
		}
	}
}
