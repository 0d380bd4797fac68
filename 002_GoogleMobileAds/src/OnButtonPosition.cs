using UnityEngine;

/// <summary>
/// This script changes the position of an object.
/// </summary>

[AddComponentMenu("Unity Boost/Input/UI/Button/Button Position")]
public class OnButtonPosition : OnButtonBase
{
	/// <summary>
	/// The transform to change.
	/// ( If left null, will be self )
	/// </summary>
	public Transform transformToChange;
	
	/// <summary>
	/// The position change on pressed.
	/// </summary>
	public Vector3 pressPositionChange = Vector3.zero;
	
	/// <summary>
	/// The position change on hover.
	/// </summary>
	public Vector3 hoverPositionChange = Vector3.zero;
	
	/// <summary>
	/// The transition time.
	/// </summary>
	public float transitionTime = 0.1f;
	
	/// <summary>
	/// The interpolation type.
	/// </summary>
	public InterpolationMethod method = InterpolationMethod.Lerp;
	
	/// <summary>
	/// 	The original object position.
	/// </summary>
	private Vector3 defaultPosition = Vector3.zero;
	
	/// <summary>
	/// Assign the default position.
	/// </summary>
	public override void Start()
	{
		base.Start();
		if(transformToChange == null)
			return;
		
		AssignDefaultPosition(transformToChange.localPosition);
	}
	public void AssignDefaultPosition(Vector3 position)
	{
		//Set the default position.
		defaultPosition = position;
	}
	
	//Find self if transform is null.
	public override void Reset ()
	{
		base.Reset();
		if(transformToChange == null)
			transformToChange = transform;
	}
	
	
	/// <summary>
	/// These are the start and end of the current transition. Each event overwrites them, so a new
	/// event starts from wherever the last one left the transform.
	/// </summary>
	Vector3 fromV = Vector3.zero, toV = Vector3.zero;
	
	public override void OnDown ()
	{
		//Not changing position on press.
		if(!changeOnPress)
			return;
		
		base.OnDown ();
		if(transformToChange != null)
		{
			// This cancels any running transition first, so an instant change is not overwritten
			// on the next Update.
			isTransitioning = false;
			//If transition time <= 0, insta stop.
			if(transitionTime <= 0)
			{
				// Offsets add to the position cached in Start, not the current one, so repeated
				// presses do not accumulate.
				transformToChange.localPosition = defaultPosition + pressPositionChange;
			}
			else
			{
				fromV = transformToChange.localPosition;
				toV = defaultPosition + pressPositionChange;
				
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
				transformToChange.localPosition = defaultPosition + hoverPositionChange;
			}
			else
			{
				fromV = transformToChange.localPosition;
				toV = defaultPosition + hoverPositionChange;
				
				transitionTimer = 0;
				isTransitioning = true;
			}
		}
	}
	
	public override void OnUp ()
	{
		if(!isDown && !isHovering)
			return;
		
		base.OnUp();
		if(transformToChange != null)
		{
			isTransitioning = false;
			
			//If transition time <= 0, insta stop.
			if(transitionTime <= 0)
			{
				transformToChange.localPosition = defaultPosition;
			}
			else
			{
				fromV = transformToChange.localPosition;
				toV = defaultPosition;
				
				transitionTimer = 0;
				isTransitioning = true;
			}
		}
	}
	
	/// <summary>
	/// Update only does work while a transition is running.
	/// </summary>
	public void Update()
	{
		if(isTransitioning)
			DoTransition();
	}
	
	public void DoTransition()
	{
		transitionTimer += deltaTime;
		
		// With transitionTime 0.1 and deltaTime 0.025, progress runs 0.25, 0.5, 0.75, 1.0, 1.25. The
		// transition stops only once progress exceeds 1, so the last frame passes progress above 1.
		float progress = transitionTimer/transitionTime;
		transformToChange.localPosition = Mathfx.InterpolateVector3(fromV, toV, progress, method);
		if(progress > 1)
			isTransitioning = false;
	}
}
