using UnityEngine;

/// <summary>
/// This script changes the texture of an object.
/// </summary>

[AddComponentMenu("Unity Boost/Input/UI/Button/Button Texture")]
public class OnButtonTexture : OnButtonBase
{
	/// <summary>
	/// The target renderer.
	/// ( If left null, will try to find it in this gameObject )
	/// </summary>
	public Renderer targetRenderer;
	
	/// <summary>
	/// The pressed texture.
	/// </summary>
	public Texture pressedTex;
	
	/// <summary>
	/// The hover texture.
	/// </summary>
	public Texture hoverTex;

	/// <summary>
	/// The default texture.
	/// </summary>
	private Texture defaultTex;
	
	//Find renderer if none present.
	public override void Reset ()
	{
		base.Reset();
		if(targetRenderer == null)
			targetRenderer = GetComponent<Renderer>();
	}
	
	//Assign the default texture.
	public override void Start ()
	{
		base.Start();
		if(targetRenderer == null)
			return;
		
		// If the material has no main texture, defaultTex stays null and OnUp leaves the texture
		// as it is.
		AssignDefaultTexture(targetRenderer.material.mainTexture);
	}
	public void AssignDefaultTexture(Texture t)
	{
		//Set the default texture.
		defaultTex = t;
	}
	
	//Assign the pressed texture.
	public override void OnDown ()
	{
		// With changeOnPress off, the base press handling is skipped too.
		if(!changeOnPress)
			return;
		
		base.OnDown ();
		// A null pressedTex leaves the current texture unchanged.
		if(targetRenderer != null && pressedTex != null)
		{
			//Set the pressed texture.
			targetRenderer.material.mainTexture = pressedTex;
		}
	}
	
	//Assign the default texture.
	public override void OnUp()
	{
		// A release does nothing unless the button was down or hovered.
		if(!isDown && !isHovering)
			return;
		
		base.OnUp();
		if(targetRenderer != null && defaultTex != null)
		{
			//Set the default texture.
			targetRenderer.material.mainTexture = defaultTex;
		}
	}
	
	//Assign the hover texture.
	public override void OnHover()
	{
		//Already hovering.
		if(isHovering)
			return;
		
		base.OnHover ();
		if(targetRenderer != null && hoverTex != null && changeOnHover)
		{
			//Set the hover texture.
			targetRenderer.material.mainTexture = hoverTex;
		}
	}
}
