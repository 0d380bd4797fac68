/*
 * Tints a renderer's material colour from button state changes, either at once or blended over
 * transitionTime seconds. Start records the material's colour as the default that OnUp returns to.
 * OnDown, OnHover and OnUp each pick a target colour, and Update advances any running blend each
 * frame.
 */
using UnityEngine;

[AddComponentMenu("Unity Boost/Input/UI/Button/Button Color")]
public class OnButtonColor : OnButtonBase
{
	#region Variables
	
	public Renderer targetRenderer = null;
	public bool assignAlpha = false;
	
	// your more or less default
	Color defaultColor = Color.white;
	public Color pressedCol = Color.white;
	public Color hoverCol = Color.white;
	
	// color that was found before the transition begins
	Color fromC = Color.white;
	
	// color we are transitioning to
	Color toC = Color.white;
	
	// transition properties
	public float transitionTime = 0.1f;
	public InterpolationMethod method = InterpolationMethod.Lerp;
	
	#endregion
	
	#region Functions
	
	public override void Start()
	{
		base.Start();
		
		// With no renderer, defaultColor keeps its white starting value unless AssignDefaultColor
		// sets it.
		if(targetRenderer == null)
		{
			return;
		}
		
		// this allows us to return back to orignal default values
		AssignDefaultColor(targetRenderer.material.color);
	}
	
	// allows us to assign default values
	public void AssignDefaultColor(Color c)
	{
		defaultColor = c;
	}

	public override void Reset()
	{
		base.Reset();
		if(targetRenderer == null)
		{
			targetRenderer = this.GetComponent<Renderer>();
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
		if(targetRenderer != null)
		{
			// Clearing the flag first means a new state always replaces a blend that is still
			// running.
			isTransitioning = false;
			
			if(transitionTime <= 0.0f)
			{
				
				// With assignAlpha false, the colour goes through WithAlphaFrom with the current
				// material colour rather than being assigned as it is.
				if(assignAlpha == false)
				{
					targetRenderer.material.color = pressedCol.WithAlphaFrom(targetRenderer.material.color);
				}
				else
				{
					targetRenderer.material.color = pressedCol;
				}
			}
			else
			{
				// The blend starts from the colour the material shows now, so a blend interrupted
				// halfway continues from that mixed colour.
				fromC = targetRenderer.material.color;
				toC = pressedCol;
				transitionTimer = 0.0f;
				isTransitioning = true;
			}
		}
		
	}
	
	public override void OnHover()
	{
		if(isHovering == true)
		{
			return;
		}
		
		base.OnHover();
		if(targetRenderer != null && changeOnHover == true)
		{
			isTransitioning = false;
			
			if(transitionTime <= 0.0f)
			{
				if(assignAlpha == false)
				{
					targetRenderer.material.color = hoverCol.WithAlphaFrom(targetRenderer.material.color);
				}
				else
				{
					targetRenderer.material.color = hoverCol;
				}
			}
			else
			{
				fromC = targetRenderer.material.color;
				toC = hoverCol;
				transitionTimer = 0.0f;
				isTransitioning = true;
			}
		}
		
	}
	
	public override void OnUp()
	{
		// Returns when neither pressed nor hovering, so a repeated up event does not start another
		// blend back to the default.
		if(isDown == false && isHovering == false) { return; }

		base.OnUp();
		if(targetRenderer != null)
		{
			isTransitioning = false;
			
			if(transitionTime <= 0.0f)
			{
				if(assignAlpha == false)
				{
					targetRenderer.material.color = defaultColor.WithAlphaFrom(targetRenderer.material.color);
				}
				else
				{
					targetRenderer.material.color = defaultColor;
				}
			}
			else
			{
				fromC = targetRenderer.material.color;
				toC = defaultColor;
				transitionTimer = 0.0f;
				isTransitioning = true;
			}
		}
	}
	
	public void Update()
	{
		if(isTransitioning)
		{
			DoTransition();
		}
	}
	
	public void DoTransition()
	{
		// increment timer
		transitionTimer += deltaTime;
		
		// increment interpoalte
		var calculatedInterpol = transitionTimer / transitionTime;
		
		// The interpolant is elapsed over total time. For example, with transitionTime 0.1 and
		// frames of 0.03 seconds it runs 0.3, 0.6, 0.9, then 1.2, and that fourth value is still
		// passed in before the blend stops.
		targetRenderer.material.color = Mathfx.InterpolateColor(fromC, toC, assignAlpha, calculatedInterpol, method);
		
		// The check runs after the colour is set, so the last frame always applies a value of at
		// least 1.
		if(calculatedInterpol > 1.0f)
		{
			isTransitioning = false;
		}
	}
	
	#endregion
}
