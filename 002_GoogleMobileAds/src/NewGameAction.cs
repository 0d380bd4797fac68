using UnityEngine;

public class NewGameAction : BaseAction {
	
	public override void DoAction()
	{
		if (GameController.instance != null)
		{
			GameController.instance.NewGame();
		}
	}
}
