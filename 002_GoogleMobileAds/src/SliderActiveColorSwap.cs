// IMPORTS

using UnityEngine;

// CLASS
/// <summary>
/// Swaps the colour of an attached material to active or inactive, dependent upon the status of the slider.
/// </summary>
[AddComponentMenu("Unity Boost/Input/UI/Slider/onSliderActive Color Swap")]
public class SliderActiveColorSwap : MonoBehaviour
{
	/// <summary>
	/// The targeted slider.
	/// </summary>
    public SliderPointInput mySlider;
	/// <summary>
	/// Renderer containing the material to be changed.
	/// </summary>
    public Renderer targetRenderer;
	/// <summary>
	/// Colour to change to if the slider is active.
	/// </summary>
    public Color activeCol = Color.green;
	/// <summary>
	/// Colour to change to if the slider is inactive.
	/// </summary>
    public Color inactiveCol = Color.white;

	/// <summary>
	/// Attempts to find the slider being attached to the same GameObject.
	/// </summary>
	public void Reset()
	{
		if(mySlider == null)
			mySlider = this.GetComponent<SliderPointInput>();
	}

    /// <summary>
    /// Subscribing in OnEnable and unsubscribing in OnDisable keeps a disabled component from
    /// reacting to the slider.
    /// </summary>
    public void OnEnable()
    {
		//If no slider is found on a Reset, attempt to find the slider being attached to the same GameObject again.
        if (mySlider == null)
            mySlider = this.GetComponent<SliderPointInput>();

        if (mySlider != null)
        {
            mySlider.eventOnActivity += OnEvent;
        }
    }

    public void OnDisable()
    {
        if (mySlider != null)
            mySlider.eventOnActivity -= OnEvent;
    }

	/// <summary>
	/// Changes the material of the renderer depending upon the state of the slider.
	/// </summary>
	/// <param name='active'>
	/// Is the slider active.
	/// </param>
    public void OnEvent(bool active)
    {
        if (targetRenderer != null)
        {
            if (active)
            {
                // Reading material gives this renderer its own material instance, so other objects
                // that share the material keep their colour.
                targetRenderer.material.color = activeCol;
            }
            else
            {
                targetRenderer.material.color = inactiveCol;
            }
        }
    }
}
