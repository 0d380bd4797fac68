/*
 * Plays clips on an Animation from button state changes: a press plays pressedName, a hover plays
 * hoverName, and a release stops the target. OnButtonBase hooks these overrides to
 * ButtonPointInput events and tracks isDown and isHovering.
 */
using UnityEngine;

[AddComponentMenu("Unity Boost/Input/UI/Button/Button Animation")]
public class OnButtonAnimation : OnButtonBase
{
	#region Variables
	
	public Animation target = null;
	public string pressedName = string.Empty;
	public string hoverName = string.Empty;
	
	#endregion
	
	#region Functions
	
	public override void Reset()
	{
		base.Reset();
		if(target == null)
		{
			target = GetComponent<Animation>();
		}
	}

	public override void OnDown()
	{
		// if we absolutley do not want to operate on this action, return
		if(changeOnPress == false)
		{
			return;
		}
		
		base.OnDown();
		
		if(target != null && pressedName != null)
		{
			target.Play(pressedName);
		}
	}
	
	public override void OnUp()
	{
		// Returns when neither pressed nor hovering, so a second up event does not stop the target
		// again.
		if(isDown == false && isHovering == false) { return; }
		
		base.OnUp();
		
		// revert animations
		if(target != null)
		{
			target.Stop();
		}
	}
	
	public override void OnHover()
	{
		if(isHovering == true)
		{
			return;
		}
		
		base.OnHover();
		
		if(target != null && hoverName != string.Empty && changeOnHover == true)
		{
			target.Play(hoverName);
		}
	}
	
	#endregion
}
