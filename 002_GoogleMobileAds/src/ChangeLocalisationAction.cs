/*
 * Switches the shared LocalisationSystem to the chosen language, then has each listed
 * LocaliseString set up its text again; nothing happens when no LocalisationSystem instance
 * exists.
 */
using UnityEngine;
using System.Collections.Generic;


[AddComponentMenu("Unity Boost/Actions/Uncategorised/Change Localisation")]
public class ChangeLocalisationAction : BaseAction 
{
	public LocalisationSystem.ELanguage language;
	public List<LocaliseString> setupLocalTextOnDo = new List<LocaliseString>();


	protected void DoChangeLocalisationAction()
	{
		if (LocalisationSystem.instance == null)
		{
			return;
		}

		// The language is set before the loop so every SetupText call runs after the change.
		LocalisationSystem.instance.currentLanguage = language;

		foreach(LocaliseString localized in setupLocalTextOnDo)
		{
			localized.SetupText();
		}
	}

	public override void DoAction ()
	{
		DoChangeLocalisationAction();
	}
}
