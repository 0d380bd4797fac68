/*
 * Quits at once, or, when a popup prefab is set, instantiates it, sets its texts and waits for a
 * Yes press through its recalls callback. Pressing activateOnCode runs the same path.
 */
using UnityEngine;

[AddComponentMenu("Unity Boost/Actions/Uncategorised/Quit With Popup")]
public class QuitAppActionWithPopUp : BaseAction
{
	public KeyCode activateOnCode = KeyCode.Escape;
	public GameObject popUp;

	public override void DoAction ()
	{
		DoQuitAppAction();
	}

	public void DoQuitAppAction()
	{
		if (popUp == null)
		{
			Application.Quit();
		}
		else
		{
			GameObject instantiatedPopup = GameObject.Instantiate(popUp);
			TwoDelegation popUpScript = instantiatedPopup.GetComponent<TwoDelegation>();

			popUpScript.Setup("Return to Windows?", string.Empty, "Yes", "No");
			popUpScript.recalls += this.Pressed;
		}
	}

	public void Update()
	{
		if (Input.GetKeyDown(activateOnCode))
		{
			// Each key press creates another popup instance.
			DoQuitAppAction();
		}
	}

	public void Pressed(string press)
	{
		// Quits only for the exact string "Yes", the same text given as the first button label in
		// Setup.
		if (press == "Yes")
		{
			Application.Quit();
		}
	}
}
