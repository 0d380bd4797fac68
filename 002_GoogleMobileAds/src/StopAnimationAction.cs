using UnityEngine;

/// <summary>
/// Calls the stop method on the target animation Component.
/// </summary>
[AddComponentMenu("Unity Boost/Actions/Animation/Stop Animation")]
public class StopAnimationAction : BaseAction
{
	public Animation targetAnim;

	public override void DoAction()
	{
		DoStopAnimationAction();
	}

	public void DoStopAnimationAction()
	{
		if (targetAnim != null)
		{
			targetAnim.Stop();
		}
	}
}
