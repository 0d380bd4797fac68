/*
 * Trigger on a moving platform that bounces the player upward with springForce when they land on
 * it while alive.
 */
using UnityEngine;

public class MovingPlatformCollider : MonoBehaviour
{
    public float springForce = 7.0f;

    // called when something touches the trigger
    public void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            if (other.GetComponent<Rigidbody>() != null && GameController.instance != null)
            {
                // Only a falling player (negative y velocity) bounces, so jumping up through the
                // trigger from below does nothing.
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
