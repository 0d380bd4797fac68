/*
 * Once the inherited delay elapses, activates this component's GameObject together with all of its
 * children.
 */
using UnityEngine;

[AddComponentMenu("Unity Boost/One Shot/Enable Self")]
public class EnableSelfOneShot : OneShotBase
{
	public EnableSelfOneShot( float _shootAfter ) : base()
	{
		shootAfter = _shootAfter;
	}
	
	override public void Do()
	{
		this.gameObject.SetActiveRecursively(true);
	}
}
