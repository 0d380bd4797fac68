/*
 * Platform with a spring that bounces a falling, living player with springForce, which defaults to
 * 14, twice the standard platform's 7. It swaps between two renderers to show the spring
 * compressed on landing and raised again on exit.
 */
using UnityEngine;
public class SpringPlatform : Platform
{
    public Renderer springUp;
    public Renderer springDown;
    public float springForce = 14.0f;

    public void Start()
    {
        if (springUp != null && springDown != null)
        {
            springUp.enabled = true;
            springDown.enabled = false;
        }
        else
        {
            return;
        }
    }

    // called when something touches the trigger
    public void OnTriggerEnter(Collider other)
    {
      if (other.tag == "Player")
      {
          if (other.GetComponent<Rigidbody>() != null && GameController.instance != null)
          {           
              // A downward y velocity is required, so a player rising through the platform is not
              // launched a second time.
              if (other.GetComponent<Rigidbody>().velocity.y < 0 && GameController.instance.dead == false)
              {
                    PlayerController player = other.gameObject.GetComponent<PlayerController>();
                    if (player != null)
                    {
                        player.Bounce(springForce);
                    }

                    // Show the compressed spring; OnTriggerExit restores the raised one.
                    if (springUp != null & springDown != null)
                    {
                        springUp.enabled = false;
                        springDown.enabled = true;
                    }
              }
          }
      }
    }

    /// <summary>
    /// This runs for any collider leaving the trigger, not only the player, so the spring pops back
    /// up on every exit.
    /// </summary>
    public void OnTriggerExit(Collider other)
    {
        if (springUp != null & springDown != null)
        {
            // reset the spring
            springUp.enabled = true;
            springDown.enabled = false;
        }
    }
}
