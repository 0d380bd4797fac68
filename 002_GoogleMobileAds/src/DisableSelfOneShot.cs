/*
 * Once the inherited delay elapses, deactivates this component's GameObject together with all of
 * its children.
 */
using UnityEngine;

[AddComponentMenu("Unity Boost/One Shot/Disable Self")]
public class DisableSelfOneShot : OneShotBase
{
	public DisableSelfOneShot( float _shootAfter ) : base()
	{
		shootAfter = _shootAfter;
	}
	
	override public void Do()
	{
		this.gameObject.SetActiveRecursively(false);
	}
}
