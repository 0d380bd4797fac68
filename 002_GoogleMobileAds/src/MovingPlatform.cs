using UnityEngine;

// this is the instance for the moving platforms.
// it shares dependencies with the base platform class and the platform spawn logic classes

public class MovingPlatform : Platform
{
    // movement variables
    public Transform rightPos;            // side the player will move torwards
    public Transform leftPos;             // side the player will move away from to start with

    /// <summary>
    /// Runs from 0 at leftPos to 1 at rightPos; a frame step can overshoot past either end by up to
    /// deltaTime/slideTime before being snapped back.
    /// </summary>
    private float currentPos;             // value between 0 and 1 that will move the platform around
    private bool movignRight;             // so that we know where we are going at all times
    public float slideTimeMin = 4.0f;     // speed of the for the movment
    public float slideTimeMax = 7.0f;     // speed of the for the movment
    private float slideTime = 5.0f;       // this is the timer to ensure that the min-max is clamped per instance

    // the platform we're dealing with and it's movement
    public Transform platformTrans;

    // Use this for initialization
	private void Start () 
    {
        // set off in a random position
        currentPos = Random.Range(0.0f,1.0f);

        // choose staring direction
        if (currentPos < 0.5f)
        {
            // Starting in the left half heads right, starting in the right half heads left, so the
            // first leg is the longer one.
            movignRight = true;
        }

        // Each instance picks its own crossing time, so with the defaults one full left-to-right
        // pass takes 4 to 7 seconds.
        slideTime = Random.Range(slideTimeMin, slideTimeMax);

    }

    // Update is called once per frame
    private void Update() 
    {
        if (movignRight)
        {
            if (currentPos >= 1.0f)
            {
                // correct for over flow and change direction
                movignRight = false;
                // Snapping to the end before reversing keeps the overshoot from carrying into the
                // next leg.
                currentPos = 1.0f;
            }
            else
            {
                // Dividing by slideTime makes one full pass take slideTime seconds; for example,
                // 0.02s / 5s adds 0.004 per frame.
                currentPos += Time.deltaTime/ slideTime;
            }

        }
        else
        {
            if (currentPos <= 0.0f)
            {
                // correct for over flow
                movignRight = true;
                currentPos = 0.0f;
            }
            else
            {
                currentPos -= Time.deltaTime/ slideTime;
            }
        }


        // The position is applied every frame, including the frame where the end was reached and
        // clamped.
        SetPlatformPos(currentPos);
	}

    // simple function to position the front with in the moving positions
    // takes a value between 0.0f and 1.0f where 0.5f is directly in the center
    // value must be between 0.0f and 1.0f else we will be teleported outside play area

    private void SetPlatformPos(float pos)
    {
        // If any of the three transforms is unassigned, the platform stays where it is and only
        // currentPos keeps cycling.
        if (rightPos != null && leftPos != null && platformTrans != null)
        {
            platformTrans.position = Vector3.Lerp(leftPos.position, rightPos.position, pos);
        }
    }

    // override
    public override bool CreateSurfaceObject(GameObject objectPrefab, float width)
    {
        // create the spring on the top surface
        bool returnValue = base.CreateSurfaceObject(objectPrefab, width);

        // parent it to the moving platform
        if (surfaceItem != null && platformTrans != null)
        {
            // Parenting to the moving transform makes the item travel with the slide; without it
            // the item would stay put while the platform moves away.
            surfaceItem.transform.parent = platformTrans;
        }

        return returnValue;
    }
}
