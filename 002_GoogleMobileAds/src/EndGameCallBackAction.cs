using UnityEngine;

public class EndGameCallBackAction : BaseAction {
	
	public string action = string.Empty;
	
	public override void DoAction()
	{
		// The configured action string is handed to whoever listens for the game-over screen
		// closing.
		if (GameInterfaceController.instance != null && GameInterfaceController.instance.onGameOverScreenCloseure != null)
			GameInterfaceController.instance.onGameOverScreenCloseure(action);
	}
}
