using UnityEngine;

[AddComponentMenu("Unity Boost/Input/UI/Button/Button Atlas")]
public class OnButtonAtlas : OnButtonBase
{
	#region Variables
	
	// our main target for atlases
	public CreateMeshBase target = null;
	
	// these values are defaulted to negative, as we are not guranteed to use all fields
	private int defaultID = -1;
	
	// what the values stand for
	public string pressed = string.Empty;
	public string hover = string.Empty;
	
	// cached values
	private int pressedID = -1;
	private int hoverID = -1;
	
	#endregion
	
	#region Functions
	
	// Unity Methods
	
	public override void Reset()
	{
		base.Reset();
		if(target == null)
		{
			target = GetComponent<CreateMeshBase>();
		}
	}
	
	public override void Start()
	{
		base.Start();
		
		if(target == null)
		{
			return;
		}
		
		// cache values
		AssignDefault(target.atlasIDSelected);
		
		// cache Value
		pressedID = target.GetAtlasID(pressed);
		hoverID = target.GetAtlasID(hover);
	}
	
	public void AssignDefault(int id)
	{
		defaultID = id;
	}
	
	public override void OnDown()
	{
		// if we absolutley do not want to operate on this action, return
		if(changeOnPress == false)
		{
			return;
		}
		
		base.OnDown();
		
		// switch atlas
		if(target != null && pressedID != -1)
		{
			target.atlasIDSelected = pressedID;
		}
	}
	
	public override void OnUp()
	{
		// Nothing to revert if the button is neither down nor hovering.
		if(isDown == false && isHovering == false) { return; }
		
		base.OnUp();
		
		// revert atlas
		if(target != null && defaultID != -1)
		{
			target.atlasIDSelected = defaultID;
		}
	}
	
	public override void OnHover()
	{
		if(isHovering == true)
		{
			return;
		}
		
		base.OnHover();
		
		// switch if hover
		if(target != null && hoverID != -1 &&changeOnHover == true)
		{
			target.atlasIDSelected = hoverID;
		}
	}
	
	#endregion
}
