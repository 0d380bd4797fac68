using UnityEngine;

/// <summary>
/// Fades a gradient blocker out when enabled, and back in when the action fires.
/// </summary>
public class FadeBockerAction : BaseAction {
	
	public CreateGradientQuad blocker;
	public GameObject blockerGA;
	private bool fading = false;
	
	private float currentFadeTime = 0.0f;
	public float fadeTime = 1.0f;
	private bool fadeOut = true;
	
	public void OnEnable()
	{
		// Starts fully opaque and fading out, so enabling reveals the scene over fadeTime seconds.
		SetBlockerAlpha(1.0f);
		fadeOut = true;
		
		if (blockerGA != null)
			blockerGA.SetActiveRecursively(true);
		
		fading = true;
		currentFadeTime = 0.0f;
		
	}
	
	void Start () 
	{
		
	}

	
	void Update () 
	{
		if (fading)
		{
			if (!fadeOut)
			{
				// currentFadeTime is normalised progress from 0 to 1, not seconds.
				currentFadeTime += Time.deltaTime/fadeTime;
				if (currentFadeTime < 1.0f)
				{
					SetBlockerAlpha(currentFadeTime);
				}
				else
				{
					SetBlockerAlpha(1.0f);
					fading = false;
				}
			}
			else
			{
				currentFadeTime += Time.deltaTime/fadeTime;
				if (currentFadeTime < 1.0f)
				{
					SetBlockerAlpha(1.0f-currentFadeTime);
				}
				else
				{
					SetBlockerAlpha(0.0f);
					// The blocker object is deactivated only after fading out; fading in leaves it
					// active.
					if (blockerGA != null)
						blockerGA.SetActiveRecursively(false);
					fading = false;
				}
			}
		}
	}
	
	public override void DoAction()
	{
		DoFadeBocker();
	}
	
	public void DoFadeBocker()
	{
		fading = true;
		if (blockerGA != null)
			blockerGA.SetActiveRecursively(true);
		
		fadeOut = false;
		currentFadeTime = 0.0f;
	}
	
	/// <summary>
	/// Only alpha changes; each corner keeps its own colour.
	/// </summary>
	private void SetBlockerAlpha(float alpha)
	{
		if (blocker != null)
		{
			Color col = blocker.bottomLeftCol;
			col.a = alpha;
			blocker.bottomLeftCol = col;
			
			col = blocker.bottomRightCol;
			col.a = alpha;
			blocker.bottomRightCol = col;
			
			col = blocker.topLeftCol;
			col.a = alpha;
			blocker.topLeftCol = col;
			
			col = blocker.topRightCol;
			col.a = alpha;
			blocker.topRightCol = col;
		}
	}
}
