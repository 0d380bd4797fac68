using UnityEngine;

/// <summary>
/// This script changes the material of an object being pressed.
/// </summary>

[AddComponentMenu("Unity Boost/Input/UI/Button/Button Material")]
public class OnButtonMaterial : OnButtonBase
{
	/// <summary>
	/// The target renderer.
	/// ( if left null, will be the first renderer in this gameObject )
	/// </summary>
	public Renderer targetRenderer;
	
	/// <summary>
	/// The pressed material.
	/// </summary>
	public Material pressedMat;
	
	/// <summary>
	/// The hover material.
	/// </summary>
	public Material hoverMat;
	
	/// <summary>
	/// The default material used - starts off as targetRenderer's first material.
	/// </summary>
	private Material defaultMat;
	
	/// <summary>
	/// Logic on whether or not to copy the previous material's color. Good for setting it up.
	/// </summary>
	public bool copyColorFromPrevious = false;
	
	/// <summary>
	/// Find auto-assignments on reset.
	/// </summary>
	public override void Reset ()
	{
		base.Reset();
		if(targetRenderer == null)
			targetRenderer = GetComponent<Renderer>();
	}
	
	/// <summary>
	/// Assign the original material.
	/// </summary>
	public override void Start ()
	{
		base.Start();
		
		// Without a renderer, Start returns before caching, so defaultMat stays null and OnUp
		// never restores a material.
		if(targetRenderer == null)
			return;
		
		// Renderer.material gives this renderer its own material instance, so the default captured
		// here is that per-object copy, not the shared asset.
		AssignDefaultMaterial(targetRenderer.material);
	}
	
	public void AssignDefaultMaterial(Material m)
	{
		//Set the default material.
		defaultMat = m;
	}
	
	/// <summary>
	/// Assign the pressed material.
	/// </summary>
	public override void OnDown ()
	{
		// This is checked before base.OnDown, so with changeOnPress off the base press handling is
		// skipped as well.
		if(!changeOnPress)
			return;
		
		base.OnDown();
		if(targetRenderer != null && pressedMat != null)
		{
			//If we're copying the previous color, just copy it.
			if(copyColorFromPrevious)
			{
				// The color is read before the swap so the current tint carries over onto the
				// pressed material.
				Color previousColor = targetRenderer.material.color;
				targetRenderer.material = pressedMat;
				targetRenderer.material.color = previousColor;
			}
			else
			{
				targetRenderer.material = pressedMat;
			}
		}
	}
	
	/// <summary>
	/// Assign the default material.
	/// </summary>
	public override void OnUp ()
	{
		// A release does nothing unless the button was down or hovered, so stray releases leave
		// the material alone.
		if(!isDown && !isHovering)
			return;
		
		base.OnUp();
		if(targetRenderer != null && defaultMat != null)
		{
			//If we're copying the previous color, just copy it.
			if(copyColorFromPrevious)
			{
				Color previousColor = targetRenderer.material.color;
				targetRenderer.material = defaultMat;
				targetRenderer.material.color = previousColor;
			}
			else
			{
				targetRenderer.material = defaultMat;
			}
		}
	}
	
	/// <summary>
	/// Assign the hover material.
	/// </summary>
	public override void OnHover()
	{
		//We don't need to change materials again.
		if(isHovering)
			return;
		
		base.OnHover();
		// changeOnHover is tested after base.OnHover, so base hover handling still runs when hover
		// changes are off.
		if(targetRenderer != null && hoverMat != null && changeOnHover)
		{
			//Set the hover material.
			//If we're copying the previous color, just copy it.
			if(copyColorFromPrevious)
			{
				Color previousColor = targetRenderer.material.color;
				targetRenderer.material = hoverMat;
				targetRenderer.material.color = previousColor;
			}
			else
			{
				targetRenderer.material = hoverMat;
			}
		}
	}
}
