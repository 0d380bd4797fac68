using UnityEngine;

/// <summary>
/// This mirrors the character image by its horizontal velocity.
/// </summary>
public class FaceDirection : MonoBehaviour 
{
    // this class allow the player to face the direction they are facing

    public Rigidbody thisRidge;       // the main body
    public Transform image;           // the character image

    // Use this for initialization
    private void Start ()
    {
	
	}
	
    // I would use update but because we are grabing the phone input - the input is inly pulled during the fixed update so to prevent lag waitin for the update() phase to render we shall use the fixed update loop
    private void FixedUpdate() 
    {
        // set the quaternion of the rotation of this object in realtion to the rigidBody when on the y axis

        // test the rigidBody and it's x velocity

        // check we are  running
        if (GameController.instance != null)
        {
            if (!GameController.instance.gameRunning)
            {
                return;
            }
        }

        if (thisRidge != null && image != null)
        {
            // The ±0.1 dead zone keeps the last facing when the player is nearly still.
            if (thisRidge.velocity.x > 0.1)
            {
                // going right
                image.rotation = new Quaternion(0, 180, 0, 1);           
            }
            else if (thisRidge.velocity.x < -0.1)
            {
                // going left
                image.rotation = new Quaternion(0, 0, 0, 1);
            }
        } 
    }
}
