using UnityEngine;

/// <summary>
/// This script changes the rotation of an object.
/// ( use pressRotationChange and hoverRotationChange to add to the value 
/// 	obtained by assigning the start/default rotation if rotation is 
/// 	an Euler angle. )
/// </summary>

[AddComponentMenu("Unity Boost/Input/UI/Button/Button Rotation")]
public class OnButtonRotation : OnButtonBase
{
	/// <summary>
	/// The transform to change.
	/// If left null, will be self.
	/// </summary>
	public Transform transformToChange;
	
	/// <summary>
	/// The press rotation change. Added to defaultEuler as an euler
	/// angle.
	/// </summary>
	public Vector3 pressRotationChange = Vector3.zero;
	
	/// <summary>
	/// The hover rotation change. Added to defaultEuler as an euler
	/// angle.
	/// </summary>
	public Vector3 hoverRotationChange = Vector3.zero;
	
	/// <summary>
	/// The transition time.
	/// </summary>
	public float transitionTime = 0.1f;
	
	/// <summary>
	/// The interpolation type.
	/// </summary>
	public StandardSerializables.EQuaternionInterpolateMethod method =
		StandardSerializables.EQuaternionInterpolateMethod.slerp;
	
	/// <summary>
	/// The original object rotation stored as both an euler and a
	/// Quaternion.
	/// </summary>
	private Quaternion defaultRotation = Quaternion.identity;
	/// <summary>
	/// The Euler copy is kept because press and hover offsets are added in Euler angles. Adding
	/// them to a Quaternion would compose rotations instead.
	/// </summary>
	private Vector3 defaultEuler = Vector3.zero;

	/// <summary>
	/// Assign the default rotation.
	/// </summary>
	public override void Start()
	{
		base.Start();
		if(transformToChange == null)
			return;
		
		AssignDefaultRotation(transformToChange.localRotation);
	}
	
	
	//We can assign two kinds of rotations.
	public void AssignDefaultRotation(Quaternion rotation)
	{
		//Set the default rotation to the local rotation.
		defaultRotation = rotation;
		// eulerAngles returns each angle in 0 to 360, so -10 is stored as 350. Quaternion.Euler
		// still builds the same rotation from the sum.
		defaultEuler = rotation.eulerAngles;
	}
	
	/// <summary>
	/// This overload keeps the Euler values exactly as given, so (0, -30, 0) stays negative rather
	/// than becoming 330.
	/// </summary>
	public void AssignDefaultRotation(Vector3 euler)
	{
		//Set the default roatation to the local rotation.
		defaultRotation = Quaternion.Euler(euler);
		defaultEuler = euler;
	}

	
	//Find self if transform is null.
	public override void Reset ()
	{
		base.Reset();
		
		if(transformToChange == null)
			transformToChange = transform;
	}
	
	Quaternion fromQuat = Quaternion.identity, toQuat = Quaternion.identity;
	
	public override void OnDown ()
	{
		//Not changing rotation on press.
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
				// A default of (0, 90, 0) plus a press change of (0, 0, 15) gives
				// Quaternion.Euler(0, 90, 15).
				transformToChange.localRotation = Quaternion.Euler(defaultEuler + pressRotationChange);
			}
			else
			{
				fromQuat = transformToChange.localRotation;
				toQuat = Quaternion.Euler(defaultEuler + pressRotationChange);
				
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
			
			//If transition time <= 0, insta stop.
			if(transitionTime <= 0)
			{
				transformToChange.localRotation = Quaternion.Euler(defaultEuler + hoverRotationChange);
			}
			else
			{
				fromQuat = transformToChange.localRotation;
				toQuat = Quaternion.Euler(defaultEuler + hoverRotationChange);
				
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
				// Release restores the cached Quaternion directly rather than rebuilding it from
				// defaultEuler.
				transformToChange.localRotation = defaultRotation;
			}
			else
			{
				fromQuat = transformToChange.localRotation;
				toQuat = defaultRotation;
				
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
		
		// With transitionTime 0.1 and deltaTime 0.04, progress runs 0.4, 0.8, 1.2, and the transition
		// stops after the 1.2 frame.
		float progress = transitionTimer/transitionTime;
		// Only lerp and slerp are handled. For any other method value the rotation is left
		// unchanged while the timer runs.
		if(method == StandardSerializables.EQuaternionInterpolateMethod.lerp)
		{
			// Quaternion.Lerp and Slerp clamp t to 0..1, so the frame with progress above 1 lands exactly
			// on toQuat.
			transformToChange.localRotation = Quaternion.Lerp(fromQuat, toQuat, progress);
		}
		else if(method == StandardSerializables.EQuaternionInterpolateMethod.slerp)
		{
			transformToChange.localRotation = Quaternion.Slerp(fromQuat, toQuat, progress);
		}
		if(progress > 1)
			isTransitioning = false;
	}
}
