/*
 * Rotates a transform when an AxisPointInput reports movement. While enabled, OnMovement is
 * subscribed to the input's eventListenersOnMovement. Each delta is scaled, optionally negated,
 * reduced to one amount by the chosen axis, and added to the selected local Euler axes. Each axis
 * is then clamped between minEuler and maxEuler. With findAxisOnEnable set and no input assigned,
 * the first AxisPointInput found in the scene is used.
 */
using UnityEngine;



public class RotateTransformAxisOnAxisMovement : MonoBehaviour
{
    public AxisPointInput axisTransmitter;

    public bool findAxisOnEnable;

    public Transform targetTransform;

    public AxisPointInput.EAxis axis;

    public float rotationAmount = 180f;

    public bool rotateX = true;

    public bool rotateY;

    public bool rotateZ;

    public Vector3 minEuler = new Vector3(-180, -180, -180);

    public Vector3 maxEuler = new Vector3(180, 180, 180);

    public bool reverseDelta;

    /// <summary>
    /// Unity calls Reset when the component is added or reset in the editor; it defaults the input
    /// and the target to this object.
    /// </summary>
    public void Reset()
    {
        if (axisTransmitter == null)
        {
            axisTransmitter = GetComponent<AxisPointInput>();
        }

        if (targetTransform == null)
        {
            targetTransform = base.transform;
        }
    }

    /// <summary>
    /// Unsubscribes from the previous transmitter first so OnMovement is never registered twice.
    /// The transmitter passed in must not be null.
    /// </summary>
    public void AssignTransmitter(AxisPointInput transmitter)
    {
        if (axisTransmitter != null)
        {
            axisTransmitter.eventListenersOnMovement -= OnMovement;
        }

        axisTransmitter = transmitter;

        axisTransmitter.eventListenersOnMovement += OnMovement;
    }

    public void OnEnable()
    {
        // The handler is subscribed here and removed in OnDisable, so a disabled component
        // receives no movement.
        if (axisTransmitter != null)
        {
            axisTransmitter.eventListenersOnMovement += OnMovement;
        }
        else
        {
            if (findAxisOnEnable)
            {
                AxisPointInput transmitter = (AxisPointInput)FindObjectOfType(typeof(AxisPointInput));

                if (transmitter != null)
                {
                    AssignTransmitter(transmitter);
                }
            }
        }
    }

    public void OnDisable()
    {
        if (axisTransmitter != null)
        {
            axisTransmitter.eventListenersOnMovement -= OnMovement;
        }
    }

    public void OnMovement(Vector2 delta)
    {
        if (targetTransform == null)
        {
            Debug.LogWarning("no transform selected to rotate : " + base.name);
            return;
        }

        // Example: with delta (0.1, 0.05), rotationAmount 180 and axis both, rotateAmount is 18 +
        // 9 = 27 degrees, added to each axis whose flag is set.
        delta *= rotationAmount;
        if (reverseDelta)
        {
            delta = -delta;
        }
        // If axis matches none of the three cases below, the amount stays zero.
        float rotateAmount = 0;
        if (axis == AxisPointInput.EAxis.both)
        {
            rotateAmount = (delta.x + delta.y);
        }
        else if (axis == AxisPointInput.EAxis.x)
        {
            rotateAmount = delta.x;
        }
        else if (axis == AxisPointInput.EAxis.y)
        {
            rotateAmount = delta.y;
        }

        float amountX = (rotateX) ? rotateAmount : 0f;
        float amountY = (rotateY) ? rotateAmount : 0f;
        float amountZ = (rotateZ) ? rotateAmount : 0f;

        // eulerAngles reports each axis in the 0 to 360 range, and the sum is passed to
        // FloatEx.GetClampedEuler with that axis's limits.
        Vector3 currentEuler = targetTransform.localRotation.eulerAngles;
        Vector3 euler = currentEuler + new Vector3(amountX, amountY, amountZ);

        euler.x = FloatEx.GetClampedEuler(euler.x, minEuler.x, maxEuler.x);
        euler.y = FloatEx.GetClampedEuler(euler.y, minEuler.y, maxEuler.y);
        euler.z = FloatEx.GetClampedEuler(euler.z, minEuler.z, maxEuler.z);
        targetTransform.localRotation = Quaternion.Euler(euler);
    }
}
