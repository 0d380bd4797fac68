/*
 * Polls the target's position each frame and calls the actions when a checked axis is past its
 * value. The local flag switches between world and parent-relative position.
 */
using UnityEngine;

[AddComponentMenu("Unity Boost/Actions/_Callers/On Axis Past Point")]
public class CallActionsOnAxisPastPoint : BaseCallActions 
{
	public Transform target;
	public bool local;
	
	public StandardSerializables.EGreaterOrLess whenToCall;
	
	public StandardSerializables.VectorBoolean axisToCheck = new StandardSerializables.VectorBoolean();
	public Vector3 axisValues = Vector3.zero;

	#region virtual methods
	public virtual void Update()
	{
		bool doCall = false;
		// The !doCall guards skip the remaining axes once one matches, so Call runs at most once
		// per frame.
		if(axisToCheck.x && !doCall)
		{
			doCall = X();
		}
		if(axisToCheck.y && !doCall)
		{
			doCall = Y();
		}
		if(axisToCheck.z && !doCall)
		{
			doCall = Z();
		}
		// This repeats on every frame the condition holds, unless doOnce latches it.
		if(doCall)
			Call();
	}
	#endregion
	
	#region private methods
	/// <summary>
	/// Comparisons are strict. For example, with whenToCall greater and axisValues.x 5, a target at
	/// x 6 returns true but one at x 5 doesn't.
	/// </summary>
	bool X()
	{
		float xRef = target.position.x;
		if(local)
			xRef = target.localPosition.x;
		if(whenToCall == StandardSerializables.EGreaterOrLess.greater)
		{
			if(xRef > axisValues.x)
				return true;
		}
		else
		{
			if(xRef < axisValues.x)
				return true;
		}
		return false;
	}
	bool Y()
	{
		float yRef = target.position.y;
		if(local)
			yRef = target.localPosition.y;
		if(whenToCall == StandardSerializables.EGreaterOrLess.greater)
		{
			if(yRef > axisValues.y)
				return true;
		}
		else
		{
			if(yRef < axisValues.y)
				return true;
		}
		return false;
	}
	bool Z()
	{
		float zRef = target.position.z;
		if(local)
			zRef = target.localPosition.z;
		if(whenToCall == StandardSerializables.EGreaterOrLess.greater)
		{
			if(zRef > axisValues.z)
				return true;
		}
		else
		{
			if(zRef < axisValues.z)
				return true;
		}
		return false;
	}
	#endregion
}
