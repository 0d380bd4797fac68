using UnityEngine;

/// <summary>
/// This script changes the scale of an object.
/// </summary>

[AddComponentMenu("Unity Boost/Input/UI/Button/Button Scale")]
public class OnButtonScale : OnButtonBase
{
	/// <summary>
	/// The transform to change.
	/// ( If left null, will be self )
	/// </summary>
	public Transform transformToChange;
	
	/// <summary>
	/// The scale change on pressed.
	/// </summary>
	public float pressScaleChange = 1;
	
	/// <summary>
	/// The scale change on hover.
	/// </summary>
	public float hoverScaleChange = 1;
	
	/// <summary>
	/// The transition time.
	/// </summary>
	public float transitionTime = 0.1f;
	
	/// <summary>
	/// The interpolation type.
	/// </summary>
	public InterpolationMethod method = InterpolationMethod.Lerp;
	
	/// <summary>
	/// The original object scale.
	/// </summary>
	private Vector3 defaultScale = Vector3.zero;
	
	/// <summary>
	/// Assign the default scale.
	/// </summary>
	public override void Start()
	{
		base.Start();
		if(transformToChange == null)
			return;
		
		// Scale is cached once here. Later scale changes made elsewhere are not picked up unless
		// AssignDefaultScale is called.
		AssignDefaultScale(transformToChange.localScale);
	}
	
	public void AssignDefaultScale(Vector3 scale)
	{
		//Set the default scale to the local scale.
		defaultScale = scale;
	}
	
	//Find self if transform is null.
	public override void Reset ()
	{
		base.Reset();
		if(transformToChange == null)
			transformToChange = transform;
	}
	
	
	/// <summary>
	/// These are the start and end scales of the current transition, overwritten by each event.
	/// </summary>
	Vector3 fromV = Vector3.zero, toV = Vector3.zero;
	
	public override void OnDown ()
	{
		//Not changing scale on press.
		if(!changeOnPress)
			return;
		
		base.OnDown ();
		if(transformToChange != null)
		{
			// This cancels any running transition so the new target takes over.
			isTransitioning = false;
			
			//If transition time <= 0, insta stop.
			if(transitionTime <= 0)
			{
				// The change multiplies the cached scale: 1 leaves it unchanged, and a default of
				// (2, 2, 2) with 0.9 gives (1.8, 1.8, 1.8). 0 collapses the object.
				transformToChange.localScale = defaultScale * pressScaleChange;
			}
			else
			{
				fromV = transformToChange.localScale;
				toV = defaultScale * pressScaleChange;
				
				transitionTimer = 0;
				isTransitioning = true;
			}
		}
	}
	
	public override void OnHover()
	{
		//Already hovering.
		if(isHovering)
			return;
		
		base.OnHover();
		if(transformToChange != null && changeOnHover)
		{
			isTransitioning = false;
			isHovering = true;
			
			//If transition time <= 0, insta stop.
			if(transitionTime <= 0)
			{
				transformToChange.localScale = defaultScale * hoverScaleChange;
			}
			else
			{
				fromV = transformToChange.localScale;
				toV = defaultScale * hoverScaleChange;
				
				transitionTimer = 0;
				isTransitioning = true;
			}
		}
	}
	
	public override void OnUp ()
	{
		// A release does nothing unless the button was down or hovered.
		if(!isDown && !isHovering)
			return;
		
		base.OnUp();
		if(transformToChange != null)
		{
			isTransitioning = false;
			
			//If transition time <= 0, insta stop.
			if(transitionTime <= 0)
			{
				transformToChange.localScale = defaultScale;
			}
			else
			{
				fromV = transformToChange.localScale;
				toV = defaultScale;
				
				transitionTimer = 0;
				isTransitioning = true;
			}
		}
	}
	
	public void Update()
	{
		if(isTransitioning)
			DoTransition();
	}
	
	public void DoTransition()
	{
		transitionTimer += deltaTime;
		
		// With transitionTime 0.1 and deltaTime 0.05, progress runs 0.5, 1.0, 1.5, and the transition
		// stops after the 1.5 frame.
		float progress = transitionTimer/transitionTime;
		transformToChange.localScale = Mathfx.InterpolateVector3(fromV, toV, progress, method);
		if(progress > 1)
			isTransitioning = false;
	}
}
