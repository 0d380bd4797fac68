/*
 * Polls another GameObject's active flag and calls the actions when it turns on or off, chosen by
 * callOn.
 */
using UnityEngine;

[AddComponentMenu("Unity Boost/Actions/_Callers/On Object Activity")]
public class CallActionsOnObjectActivity : BaseCallActions 
{
	public enum ECallOn
	{
		onEnable,
		onDisable,
	}
	public ECallOn callOn;
	
	public GameObject targetToWatch;

	/// <summary>
	/// Last seen state; Start seeds it from the target so Update reacts only to changes.
	/// </summary>
	private bool objectActivity = true;

	public bool checkOnStart = true;

	#region inherited
	public void Start()
	{
		if(targetToWatch == null)
			return;
		objectActivity = targetToWatch.active;
		// checkOnStart lets an already-matching initial state fire once at start.
		if(checkOnStart)
		{
			if(objectActivity && callOn == ECallOn.onEnable)
			{
				Call();
			}
			else if(!objectActivity && callOn == ECallOn.onDisable)
			{
				Call();
			}
		}
	}
	public void Update()
	{
		if(targetToWatch == null)
			return;
		// Polling sees only frame-to-frame changes, so an off-and-on toggle within one frame goes
		// unnoticed.
		if(objectActivity != targetToWatch.active)
		{
			objectActivity = targetToWatch.active;
			if(objectActivity && callOn == ECallOn.onEnable)
			{
				Call();
			}
			else if(!objectActivity && callOn == ECallOn.onDisable)
			{
				Call();
			}
		}
	}
	#endregion
}
