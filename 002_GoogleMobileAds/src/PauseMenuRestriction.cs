using UnityEngine;

public class PauseMenuRestriction : BaseRestriction
{
	public GameObject endGameScreen;
	public override bool IsRestricted()
	{
		// With no end screen assigned the pause menu is always blocked.
		if (endGameScreen == null)
			return true;
		if (endGameScreen.active)
			return true;
		else 
			return false;
	}
}
