/*
 * Moves all children of target up to target's own parent.
 */
using UnityEngine;

[AddComponentMenu("Unity Boost/Actions/Uncategorised/Detach Children")]
public class DetachChildrenAction : BaseAction
{
	public Transform target;

	public void Reset()
	{
		if (target == null)
		{
			target = transform;
		}
	}

	public override void DoAction ()
	{
		DoDetachChildrenAction();
	}

	public void DoDetachChildrenAction()
	{
		if (target == null)
		{
			return;
		}

		int cnt = target.childCount;

		while(cnt > 0)
		{
			// Each reparent shifts the next child to index 0, so the loop reads index 0 and counts
			// down from the starting child count.
			Transform child = target.GetChild(0);
			child.parent = target.parent;
			cnt--;
		}
	}
}
