/*
 * Vetoes a call while the target's world position is past a cap on any checked axis. The axes are
 * tested x, then y, then z, and the first one past the cap restricts.
 */
using UnityEngine;

[AddComponentMenu("Unity Boost/Actions/_Restrictions/Axis Cap")]
public class AxisCapRestriction : BaseRestriction 
{
	public Transform target;
	
	public StandardSerializables.EGreaterOrLess restrictWhen;
	
	/// <summary>
	/// By default only the y axis is checked.
	/// </summary>
	public StandardSerializables.VectorBoolean checkAxis = new StandardSerializables.VectorBoolean(false, true, false);
	public Vector3 axisCap = Vector3.zero;
	#region inherited
	public void Reset()
	{
		if(target == null)
			target = transform;
	}
	/// <summary>
	/// Comparisons are strict, so a position exactly on the cap is never restricted. For example,
	/// with restrictWhen greater and axisCap.y 10, a target at y 10.5 restricts but one at y 10
	/// doesn't. With no target assigned, nothing is restricted.
	/// </summary>
	public override bool IsRestricted ()
	{
		if(target == null)
			return(false);
		if(checkAxis.x)
		{
			if(restrictWhen == StandardSerializables.EGreaterOrLess.greater)
			{
				if(target.position.x > axisCap.x)
					return(true);
			}
			else
			{
				if(target.position.x < axisCap.x)
					return(true);
			}
		}
		
		if(checkAxis.y)
		{
			if(restrictWhen == StandardSerializables.EGreaterOrLess.greater)
			{
				if(target.position.y > axisCap.y)
					return(true);
			}
			else
			{
				if(target.position.y < axisCap.y)
					return(true);
			}
		}
		
		if(checkAxis.z)
		{
			if(restrictWhen == StandardSerializables.EGreaterOrLess.greater)
			{
				if(target.position.z > axisCap.z)
					return(true);
			}
			else
			{
				if(target.position.z < axisCap.z)
					return(true);
			}
		}
		return(false);
	}
	#endregion
}
