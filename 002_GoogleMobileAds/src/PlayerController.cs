using UnityEngine;

/// <summary>
/// This handles bounce, boost, attack and damage flash for the player body.
/// </summary>
public class PlayerController : MonoBehaviour
{
    // properties
    public Rigidbody thisRidge;
    public TextureSwapAnimation jumpAni;        // might need to change in the future
    public StandardDelegates.BlankDelegate attack;   // allow us to implement extra functionality wth the use of a method
    public float boostSpeed = 6.0f;
    public float boostTime = 2.0f;
    public Renderer thisPlayerRenderer;         // allows us to hide and show the renderer
    public float flashHTZ = 3.0f;
    public float flashDuration = 1.0f;

    // we need to know where the player was when they started to boost so that we can accommdate for it
    private float preBoostVelocity;          // this is the player's y velocity when they started to boost

    // flash counters
    private float currentTime;
    private float currentFlashTime;

    private bool flashing;                   // so we know if we are playing the flash animation
    private float singleFlashDuration;       // so we know how long to have the image enabled / disabled

    // boosting
    private bool boosting;                   // so we know if we have started the boost
    private float currentBoostTime;          // to keep track of wehn we need to stop

    // keep track of the jump speed set by the jum pads
    private float currentBounceForce;

    // instance singleton code
    protected static PlayerController singleton = null;
    public static PlayerController instance
    {
        get
        {
            // create 
            if (singleton == null)
            {
                singleton = (PlayerController)FindObjectOfType(typeof(PlayerController));

                if (singleton == null)
                {
                    Debug.LogError("error no PlayerController in scene");
                }
            }
            return singleton;
        }
    }

    public bool boostingNow
    {
        get
        {
            return boosting;
        }
    }

    public void OnEnable()
    {
        // Each visible or hidden phase lasts 1/flashHTZ seconds; at 3 Hz that is about 0.33s. A
        // flashHTZ of 0 gives an infinite phase, so the renderer never toggles.
        singleFlashDuration = 1.0f / flashHTZ;
        jumpAni.finishedPlayingAnimation += AnimationCallBack;
    }

    public void OnDisable()
    {
        // jumpAni must be assigned, or enabling and disabling will throw.
        jumpAni.finishedPlayingAnimation -= AnimationCallBack;
    }

    // Update is called once per frame
    public void Update()
    {
        if (boosting)
        {
            // check whether the player has died
            if (GameController.instance != null)
            {
                if (GameController.instance.dead)
                {
                    // the player died whilst boosting
                    if (thisRidge != null)
                    {
                        thisRidge.useGravity = true;
                    }

                    // Dying restores gravity and ends the boost. The timer below still runs, which
                    // does no harm.
                    boosting = false;                   
                }
            }

            // not dead move on
            currentBoostTime += Time.deltaTime;

            // After boostTime seconds, gravity is restored; the upward velocity is not changed and
            // decays under gravity.
            if (currentBoostTime > boostTime)
            {
                // revert the jump
                if (thisRidge != null)
                {
                    // revert the jump
                    thisRidge.useGravity = true;
                }

                boosting = false;
            }
        }

        FlashUpdate();
    }

    // respond to any future input we might need to respond to
    public void AnimationCallBack(string animationName)
    {
        // When any of these animations finishes, it chains into a jump pose; sideways speed over 1
        // picks the side jump.
        if (animationName == "CrouchStart" || animationName == "Attack" || animationName == "Landing")
        {
            // find which jump is the most appropriate
            if (Mathf.Abs(thisRidge.velocity.x) > 1.0f)
            {
                // jump to the side
                jumpAni.Play("JumpSide");
            }
            else
            {
                // jump up
                jumpAni.Play("JumpUp");
            }
        }
    }

    public void Bounce(float force)
    {
        // take in the above chosen jump power
        currentBounceForce = force;

        // turn off the gravity for one frame and play a single frame of landing
        thisRidge.useGravity = false;
        Vector3 tmpVel = thisRidge.velocity;
        tmpVel.y = 0.0f;
        thisRidge.velocity = tmpVel;

        // ai to pop up
        this.Invoke("StartBounce", 0.05f);

        if (jumpAni != null)
        {
            jumpAni.Play("Landing");
        }
    }

    private void StartBounce()
    {
        if (thisRidge != null)
        {
            thisRidge.useGravity = true;
            Vector3 tmpVel = thisRidge.velocity;
            // The stored force replaces y velocity instead of adding to it, so the bounce height
            // does not depend on fall speed.
            tmpVel.y = currentBounceForce;
            thisRidge.velocity = tmpVel;
        }
    }

    // attack
    public void Attack()
    {
        // dont attack during a boost method
        if (boosting)
        {
            return;
        }

        if (jumpAni != null)
        {
            // set the ani and set a delegate for extra code
            jumpAni.Play("Attack");

            if (attack != null)
            {
                attack();
            }
        } 
    }

    // power boost
    public void Boost()
    {
        // check not already boosting
        if (!boosting)
        {
            // need to disable gravity and all other forces 
            if (thisRidge != null)
            {
                thisRidge.useGravity = false;

                // Stored but never read back; the boost does not restore it.
                preBoostVelocity = thisRidge.velocity.y;

                // set the y velocity to the boost speed
                Vector3 tmpVel = thisRidge.velocity;
                tmpVel.y = boostSpeed;
                thisRidge.velocity = tmpVel;
            }

            boosting = true;
            // start the timer
            currentBoostTime = 0.0f;        
        }      
    }

    // flashing
    public void PlayerDamageFlash()
    {
        // set a timer
        if (thisPlayerRenderer != null)
        {
            // Restarting resets only the total timer; the phase timer carries on from where it
            // was.
            currentTime = 0.0f;
            flashing = true;
        }
    }

    // called by the update function
    private void FlashUpdate()
    {
        if (flashing)
        {
            // check for enabling/disabling
            if (currentFlashTime >= singleFlashDuration)
            {
                // flip
                if (thisPlayerRenderer != null)
                {
                    // Toggles the renderer on thisPlayerRenderer's own object, not necessarily
                    // thisPlayerRenderer itself.
                    thisPlayerRenderer.GetComponent<Renderer>().enabled = !thisPlayerRenderer.GetComponent<Renderer>().enabled;
                }

                // reset the time
                currentFlashTime = 0.0f;
            }

            currentFlashTime += Time.deltaTime;

            //check
            if (currentTime > flashDuration)
            {
                // stpo the flash
                flashing = false;

                // reset - disable on closure
                if (thisPlayerRenderer != null)
                {
                    // The renderer is forced visible when flashing ends, so the player is never
                    // left hidden.
                    thisPlayerRenderer.GetComponent<Renderer>().enabled = true;
                }
            }

            currentTime += Time.deltaTime;
        }
    }
}
