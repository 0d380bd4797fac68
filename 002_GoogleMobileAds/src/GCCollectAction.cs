/*
 * Unloads unused assets first, then forces a managed garbage collection.
 */
using System;
using UnityEngine;


[AddComponentMenu("Unity Boost/Actions/Uncategorised/Garbage Collect")]
public class GCCollectAction : BaseAction
{
	public override void DoAction ()
	{
		Resources.UnloadUnusedAssets();
		GC.Collect();
	}
}
