/*
 * Basic platform whose trigger bounces a falling, living player upward with springForce, using the
 * same checks as the moving-platform collider.
 */
using UnityEngine;
public class StandardPlatform : Platform
{
    public float springForce = 7.0f;

    public void Start()
    {
    }

    // called when something touches the trigger
    public void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            if (other.GetComponent<Rigidbody>() != null && GameController.instance != null)
            {
                // A negative y velocity means the player is landing from above, so upward passes
                // through the platform are ignored.
                if (other.GetComponent<Rigidbody>().velocity.y < 0 && GameController.instance.dead == false)
                {
                    PlayerController player = other.gameObject.GetComponent<PlayerController>();
                    if (player != null)
                    {
                        player.Bounce(springForce);
                    }
                }
            }
        }
    }
}
