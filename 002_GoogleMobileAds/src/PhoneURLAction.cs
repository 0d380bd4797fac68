/*
 * Action that asks the operating system to dial a phone number.
 */
using UnityEngine;

[AddComponentMenu("Unity Boost/Actions/Web/Phone a Number(on mobile)")]
public class PhoneURLAction : BaseAction
{
	public string number = string.Empty;

	public override void DoAction()
	{
		DoOpenURLAction();
	}

	public void DoOpenURLAction()
	{
		if(number != string.Empty)
		{
			// The number is prefixed with a telephone URL scheme and handed to
			// Application.OpenURL; nothing happens if number is empty.
			Application.OpenURL("tel://" + number);
		}
	}
}
