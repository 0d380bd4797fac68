using UnityEngine;

/// <summary>
/// This is a one-shot action: it plays the crouch, waits 0.2s, launches the player upward, starts
/// the game, then destroys its own object.
/// </summary>
public class FirstJumpAction : BaseAction
{
    private bool done;
    public Rigidbody playerRidg;
    public float firstJumpPower = 7.0f;

    public Animation playerAnimation;   // the coresponding player animation 
    private bool startjump;
    private float currentStartWait;

    // wwe want to do this one
    public override void DoAction()
    {
        if (done)
        {
            return;
        }
        DoFirstJump();        
    }

    // update
    public void Update()
    {
        // Before the jump is triggered, this keeps looking for the player and shows the start
        // prompt once the intro animation stops.
        if (!startjump)
        {
            GetPlayerRidge();
            GetPlayerAnimation(playerRidg);

            if (playerAnimation != null && GameController.instance != null)
            {
                // The prompt appears only after the intro animation has finished playing.
                if (!playerAnimation.isPlaying)
                {
                    // we can assume the game is setup and animation has finished
                    GameController.instance.SetStartGameVisibility(true);
                }
            }
        }
        else
        {
            // A 0.2s delay lets the crouch animation show before launch. DoJump repeats every
            // frame until a rigidbody is found.
            if (currentStartWait > 0.2f)
            {
                // play the jum
                DoJump();
            }

            currentStartWait += Time.deltaTime;
        }   
    }

    // implement the first jump - the player darts up off hte screen
    private void DoFirstJump()
    {
        if (playerAnimation != null)
        {
            // Input is ignored while the intro animation is still playing; done stays false, so a
            // later tap can retry.
            if (!playerAnimation.isPlaying)
            {
                // get and play the ani we need
                GetAndPlayJump(playerRidg);
                startjump = true;
                currentStartWait = 0.0f;
                done = true;
            }
        }
    }

    // the logic for the actually sending the player up to the sky
    private void DoJump()
    {
        // do the first jump implmentation
        if (playerRidg != null)
        {
            // reset all the anyime translations 
            playerRidg.useGravity = true;
            playerRidg.constraints = RigidbodyConstraints.None;
            // Constraints are cleared first and then set again, which leaves only Z position and
            // rotation locked for play.
            playerRidg.constraints = RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotation;

            playerRidg.velocity = new Vector3(0, firstJumpPower, 0);
        }
        else
        {
            // get the player
            GetPlayerRidge();

            // re attempt
            if (playerRidg != null)
            {
                playerRidg.useGravity = true;
                playerRidg.constraints = RigidbodyConstraints.None;
                playerRidg.constraints = RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotation;

                playerRidg.velocity = new Vector3(0, firstJumpPower, 0);
            }
        }


        if (playerRidg != null)
        {
            if (GameController.instance != null)
            {
                GameController.instance.SetStartGameVisibility(false);
                GameController.instance.gameRunning = true;
            }

            // Destroying this object ends the action for good; it only happens once a rigidbody
            // was launched.
            Destroy(this.gameObject);
        }
    }

    // find and set the player rigidbody
    void GetPlayerRidge()
    {
        if (playerRidg == null)
        {
            // create itn
            Rigidbody[] playerList = (Rigidbody[]) FindObjectsOfType(typeof(Rigidbody));

            foreach (Rigidbody ridg in playerList)
            {
                // If several rigidbodies are tagged Player, the last one found wins.
                if (ridg.tag == "Player")
                {
                    playerRidg = ridg;
                }
            }          
        }
    }

    void GetPlayerAnimation(Rigidbody player)
    {
        // try and get the animation componenet
        if (player != null)
        {
            playerAnimation = player.gameObject.GetComponent<Animation>();
        }
    }

    void GetAndPlayJump(Rigidbody player)
    {
        // find the script that we need
        if (player != null)
        {
            TextureSwapAnimation swapAni = player.gameObject.GetComponent<TextureSwapAnimation>();

            if (swapAni != null)
            {
                swapAni.Play("CrouchStart");
            }
        }
    }
}
