/*
 * Once the inherited delay elapses, removes the whole GameObject this component sits on, not just
 * the component.
 */
using UnityEngine;

[AddComponentMenu("Unity Boost/One Shot/Destroy Self")]
public class DestroySelfOneShot : OneShotBase
{
	public DestroySelfOneShot( float _shootAfter ) : base()
	{
		shootAfter = _shootAfter;
	}
	
	override public void Do()
	{
		GameObject.Destroy(this.gameObject);
	}
}
