using Galnenix;
using UnityEngine;

/// <summary>
/// Loads a URL
/// </summary>
[GalnenixLogicMenu("Performer/Application/Open URL")]
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Application/Open URL")]
public class OpenURL : Performer
{
	#region Inspector Members

	/// <summary>
	/// The URL to load
	/// </summary>
	public string UrlToLoad = "http://www.developer.example/";

	#endregion Inspector Members

	#region Protected Methods

	/// <summary>
	/// Load set url
	/// </summary>
	protected override TriggerResult OnActivatedByTrigger(object value = null)
	{
		// A null or empty URL is skipped and reported as failure. Any other text is passed to the
		// platform unchecked.
		if (!string.IsNullOrEmpty(UrlToLoad))
		{
			Application.OpenURL(UrlToLoad);
			return new TriggerResult(this, 0.0F, true);
		}
		return new TriggerResult(this, 0.0F, false);
	}

	#endregion Protected Methods
}
