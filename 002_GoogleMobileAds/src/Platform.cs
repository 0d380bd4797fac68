using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// This is the base for all platform kinds. It keeps the free surface spans so that several items
/// placed on one platform do not overlap.
/// </summary>
public class Platform : MonoBehaviour
{

    // basic setting
    public float width;             // the size of the platform hit box

    public Transform thisTrans;     // the transform of the platform

    // the logic for placing random objects
    public Transform surfaceTopLeft;
    public Transform surfaceTopRight;
    protected float surfaceWidth;
    /// <summary>
    /// This holds only the last item created; earlier items stay children of the platform but are
    /// no longer referenced here.
    /// </summary>
    protected GameObject surfaceItem;

    // simple flags for conditional spawning
    public bool allowTraps = true;
    /// <summary>
    /// The spawner reads this flag to skip enemy entries in the trap pool.
    /// </summary>
    public bool allowEnimies = true;

    // list of available space left to spawn object 
    // using a vector2 with x representing the start and y representing the end
    // both values must be between 0.0f and 1.0f

    protected List<Vector2> avaliableArea = new List<Vector2>();

    // place the given object at a random free spot on the surface of the platform
    // ajust objects that will be spawned here
    public virtual bool CreateSurfaceObject(GameObject objectPrefab, float width = 0.0f)
    {
        // check that all values are setup 
        if (surfaceTopLeft == null || surfaceTopRight == null)
        {
            Error.Log("surface settings not set for platform : " + this.name, Error.type.missingReference);
            return false;
        }

        // check the amount of space we have
        Vector3 totalSpace = surfaceTopRight.position - surfaceTopLeft.position;

        // work out the need per side of the object
        surfaceWidth = totalSpace.magnitude;
        // An item wider than the whole surface is refused outright, before any span is checked.
        if (width > surfaceWidth)
        {
            // object to big
            return false;            
        }

        float halfWidth = width / 2;
        // This gives the half-width as a fraction of the surface; for example, a width of 2 on a
        // surface of 10 gives 0.1.
        float percentageOfWidth = halfWidth / surfaceWidth;

        // if its the first object we add we need to set teh entire surface as a playble area
        if (avaliableArea.Count == 0)
        {
            // chose a random point along the surface taking into account the size of the trap we are going to put down 

            // chose between 0.0f + sizeOfWidthPer side
            // 1.0f - sizeOfWidthPerSide

            float randomPoint = UnityEngine.Random.Range(percentageOfWidth, 1.0f - percentageOfWidth);

            // A random point within [0.1, 0.9] keeps a 0.2-wide item fully on the surface.
            Vector3 spawnpoint = Vector3.Lerp(surfaceTopLeft.position, surfaceTopRight.position, randomPoint);
            
            // create and place the trap 
            GameObject newTrap = UnityEngine.Object.Instantiate(objectPrefab);
            newTrap.transform.parent = this.transform;
            newTrap.transform.localRotation = Quaternion.identity;
            newTrap.transform.position = spawnpoint;
            surfaceItem = newTrap;

            // mark the area left for spawning so that they do not collide ( need to remove some extra from the sides to prevent collision with each other)
            avaliableArea.Add(new Vector2(0, randomPoint - percentageOfWidth));
            // The item's span is left out of the list, so the list never holds the occupied area.
            avaliableArea.Add(new Vector2(randomPoint + percentageOfWidth, 1.0f));

            return true;
        }
        else
        {
            // go thought the arear list or availbble space until we find a spot we can spaen randomly in
            for (int i = 0; i < avaliableArea.Count; i++)
            {
                // is this space big enough to take this 
                Vector2 area = avaliableArea[i];

                float areaSpace = area.y - area.x;
                // Spans are stored as 0..1 fractions; multiplying by surfaceWidth turns them into
                // world units to compare with width.
                float areaAmmount = areaSpace * surfaceWidth;   // how many physical units the space occupiers

                if (areaAmmount >= width)
                {
                    // this space is big enough for the trap

                    // chose between 0.0f + sizeOfWidthPer side
                    // 1.0f - sizeOfWidthPerSide

                    float randomPoint = UnityEngine.Random.Range(area.x + percentageOfWidth, area.y - percentageOfWidth);

                    Vector3 spawnpoint = Vector3.Lerp(surfaceTopLeft.position, surfaceTopRight.position, randomPoint);

                    // create and place the trap 
                    GameObject newTrap = UnityEngine.Object.Instantiate(objectPrefab);
                    newTrap.transform.parent = this.transform;
                    newTrap.transform.localRotation = Quaternion.identity;
                    newTrap.transform.position = spawnpoint;
                    surfaceItem = newTrap;

                    // remove from the availableArea list
                    avaliableArea.RemoveAt(i);

                    // add back the 2 spaces left on either side
                    avaliableArea.Add(new Vector2(area.x, randomPoint - percentageOfWidth));
                    avaliableArea.Add(new Vector2(randomPoint + percentageOfWidth, area.y));

                    return true;
                }                
            }
        }
        // This is returned when no free span is wide enough; nothing is created in that case.
        return false;
    }

    // use gizmo  to draw the box indicating the size of a platform
    public void OnDrawGizmos()
    {
        if (thisTrans == null)
        {
            return;
        }

        // get one side length
        float halfWidth = width / 2;

        // set the bound values
        Vector3 left = thisTrans.position;
        Vector3 right = left;

        left.x -= halfWidth;
        right.x += halfWidth;

        Gizmos.color = Color.white;
        Gizmos.DrawLine(left, right);

        // now use it to create the veritical lines of the box as a indicator of size

        Vector3 leftBottom = left;

        // The end ticks are one fifth of the half-width tall, so the marker scales with the
        // platform.
        left.y += halfWidth/5;
        leftBottom.y -= halfWidth/5;

        Gizmos.DrawLine(left, leftBottom);

        Vector3 rightBottom = right;

        right.y += halfWidth / 5;
        rightBottom.y -= halfWidth / 5;

        Gizmos.DrawLine(right, rightBottom);      
    }
}
