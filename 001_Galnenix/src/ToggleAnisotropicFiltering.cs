/*
 * Sets the project-wide anisotropic filtering mode to the chosen value rather than flipping it,
 * and always succeeds.
 */
using Galnenix;
using UnityEngine;

[GalnenixLogicMenu("Performer/QualitySettings/Toggle Anisotropic Filtering")]
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/QualitySettings/Toggle Anisotropic Filtering")]
public class ToggleAnisotropicFiltering : Performer {

	/// <summary>
	/// Defaults to Enable; choosing Disable or ForceEnable sets that mode instead.
	/// </summary>
	public AnisotropicFiltering AnisotropicFiltering = AnisotropicFiltering.Enable;

	protected override TriggerResult OnActivatedByTrigger(object value = null) {
		QualitySettings.anisotropicFiltering = AnisotropicFiltering;
        return new TriggerResult(this, 0f, true);
	}
}
