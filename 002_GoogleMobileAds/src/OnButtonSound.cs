using UnityEngine;

/// <summary>
/// This script plays sounds given button presses.
/// </summary>

[AddComponentMenu("Unity Boost/Input/UI/Button/Button Sound")]
public class OnButtonSound : OnButtonBase
{
	/// <summary>
	/// Are the held and hover loops playing?
	/// </summary>
	private bool isHeldLooping = false, isHoverLooping = false;
	
	/// <summary>
	/// The sound to play when you hover, looped.
	/// </summary>
	public string loopHoverSound = string.Empty;

	/// <summary>
	/// The sound to play on press.
	/// </summary>
	public string pressedSound = string.Empty;

	/// <summary>
	/// The loop sound to play when button is pressed and held.
	/// </summary>
	public string loopHeldSound = string.Empty;

	/// <summary>
	/// The sound to play when you let go after pressing.
	/// Doesn't occur when you exit the button while pressed.
	/// </summary>
	public string releasedSound = string.Empty;

	/// <summary>
	/// The volume to play sounds at.
	/// </summary>
	public float volume = 1f;
	/// <summary>
	/// The volume type string.
	/// </summary>
	public string volumeType = "UBSSsfx";

	/// <summary>
	/// The sound IDs of the hover and held loops.
	/// </summary>
	private int hoverSID = -1, heldSID = -1;

	/// <summary>
	/// Listen for pressedSound.
	/// </summary>
	public override void OnDown ()
	{
		// With changeOnPress off, neither the pressed sound plays nor the hover loop stops.
		if(!changeOnPress)
			return;
		
		base.OnDown ();
		
		//Play pressedSound.
		if(pressedSound != string.Empty)
			SoundSystem.Play(pressedSound, volume, volumeType);

		//Stop the hover loop if we down.
		if(isHoverLooping)
		{
			// isHoverLooping is only true after Play returned an ID other than -1, so this index
			// always comes from a successful Play.
			SoundSystem.instance[hoverSID].loop = false;
			SoundSystem.instance[hoverSID].Stop();
			isHoverLooping = false;
		}
	}
	
	/// <summary>
	/// Listen for releasedSound.
	/// </summary>
	public override void OnUp ()
	{
		if(!isDown && !isHovering)
			return;
		
		// The released sound plays on any release that passes the guard, including one after
		// hovering without pressing.
		base.OnUp();
		//Play releasedSound.
		if(releasedSound != string.Empty)
			SoundSystem.Play(releasedSound, volume, volumeType);

		//Stop our hover loop.
		if(isHoverLooping)
		{
			SoundSystem.instance[hoverSID].loop = false;
			SoundSystem.instance[hoverSID].Stop();
			isHoverLooping = false;
		}
		//Stop our held loop.
		if(isHeldLooping)
		{
			SoundSystem.instance[heldSID].loop = false;
			SoundSystem.instance[heldSID].Stop();
			isHeldLooping = false;
		}
	}

	/// <summary>
	/// Does the held loop.
	/// </summary>
	public override void OnHeld()
	{
		//Already looping the sound.
		if(isHeldLooping)
			return;
		
		// There is no empty-name check here. If Play returns -1, isHeldLooping stays false and the
		// next OnHeld calls Play again.
		base.OnHeld();
		//Play held sound.
		heldSID = SoundSystem.Play(loopHeldSound, volume, volumeType);

		//Can't find the Sound ID?
		if(heldSID == -1)
			return;

		//Set the loop flag.
		SoundSystem.instance[heldSID].loop = true;
		// The flag is set only with a valid ID, so OnUp indexes only a real sound instance.
		isHeldLooping = true;
	}
	
	/// <summary>
	/// Stats the hover loop.
	/// </summary>
	public override void OnHover()
	{
		//Already hovering.
		if(isHovering)
			return;
		
		base.OnHover();
		
		//Don't start another instance of this sound.
		if(isHoverLooping)
			return;

		//No sound to play.
		if(loopHoverSound == string.Empty)
			return;

		//Play hover sound.
		hoverSID = SoundSystem.Play(loopHoverSound, volume, volumeType);
		
		//Can't find the Sound ID?
		if(hoverSID == -1)
			return;
		
		//Set the loop flag.
		SoundSystem.instance[hoverSID].loop = true;
		isHoverLooping = true;
	}
	
	/// <summary>
	/// Stops the hover loop.
	/// </summary>
	public override void OnEndHover()
	{
		// This clears isHovering itself and does not call base.OnEndHover. Only the hover loop
		// stops, and the held loop runs until OnUp.
		if(!isDown && !isHovering)
			return;
		
		isHovering = false;
		
		//Stop our hover loop.
		if(isHoverLooping)
		{
			SoundSystem.instance[hoverSID].loop = false;
			SoundSystem.instance[hoverSID].Stop();
			isHoverLooping = false;
		}
	}
}
