/*
 * Lets a receiver choose, for each input phase, whether the ray cast goes past it. The base
 * handling runs first so events still fire, and then its return value is replaced by the matching
 * phase flag.
 */
using UnityEngine;

[System.Serializable]
public class ContinueCastingOverrideOptions
{
	public bool continueOnBegin = false;
	public bool continueOnRelease = false;
	public bool continueOnMove = false;
	public bool continueOnStationary = false;
	public bool stopContinueOnlyWhenBegun = true;
}

[AddComponentMenu("Unity Boost/Input/Recievers/Reciever with Continue Options")]
public class PointInputRayRecieverContinueOptions : PointInputRayReciever
{
	public ContinueCastingOverrideOptions overrides = new ContinueCastingOverrideOptions();
	
	public override bool RecieveInput(InputPointInfo info, RaycastHit hit)
	{
		bool ret = base.RecieveInput(info, hit);
		
		switch(info.phase)
		{
			case EInputPhase.NA:
				ret = overrides.continueOnStationary;
				break;
			case EInputPhase.Began:
				ret = overrides.continueOnBegin;
				break;
			case EInputPhase.Ended:
				ret = overrides.continueOnRelease;
				break;
			case EInputPhase.Moved:
				ret = overrides.continueOnMove;
				break;
		}
		
		// if we should only take care of the beginning, continue on after
		if(overrides.stopContinueOnlyWhenBegun)
		{
			// get beign
			var b = GetBegun(info.inputID);
			// With stopContinueOnlyWhenBegun set, an ID that has no activity, or whose activity
			// was made by a cast stop with begun false, lets casting continue whatever the phase
			// flag says.
			if(b == null || b.begun == false)
			{
				// set value
				ret = true;
			}
		}
		
		return ret;
	}
}
