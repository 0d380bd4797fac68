/*
 * Quits the application when the action runs; in the editor Application.Quit has no effect.
 */
using UnityEngine;

[AddComponentMenu("Unity Boost/Actions/Uncategorised/Quit")]
public class QuitAppAction : BaseAction
	{
		public override void DoAction ()
		{
			DoQuitAppAction();
		}
		
		public void DoQuitAppAction()
		{
			Application.Quit();
		}
}
