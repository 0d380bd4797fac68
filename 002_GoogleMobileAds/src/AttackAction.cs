using UnityEngine;

public class AttackAction :  BaseAction
{
    // we need a relocation to the player controller
    private PlayerController playerController;

    /// <summary>
    /// Attacks are ignored while the game is not running.
    /// </summary>
    public override void DoAction()
    {
        DoAttack();
    }

    // call the same method on the player 
    public void DoAttack()
    {
        // check if the game is running first 
        if (GameController.instance != null)
        {
            if (!GameController.instance.gameRunning)
            {
                return;
            }
        }

        if (playerController != null)
        {
            playerController.Attack();
        }
        else
        {
            // find it it out
            playerController = (PlayerController)FindObjectOfType(typeof(PlayerController));
            if (playerController != null)
            {
                playerController.Attack();
            }
        }       
    }

}
