using UnityEngine;
using Galnenix;

/// <summary>
/// This logic will attempt to move the attached or targeted rigidbody's position to the given position(See the documentation for the Rigidbody component on <see href="http://docs.unity3d.com/Documentation/Components/class-Rigidbody.html">Unity</see> for more information).
/// </summary>
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Rigidbody/Movement/Move Position")]
[GalnenixLogicMenu("Performer/Component/Rigidbody/Movement/Move Position")]
public class MovePosition : AbstractRigidbodyPerformer
{
    /// <summary>
    /// The transform whose position to move the rigidbody towards.
    /// </summary>
    public Transform Position;

    /// <summary>
    /// Both the rigidbody and the target transform must exist, or nothing moves.
    /// </summary>
    protected override TriggerResult Trigger(Rigidbody rigidbody)
    {
        if (rigidbody && Position)
        {
            // The move is applied on the next physics step, not at once.
            rigidbody.MovePosition(Position.position);
            return new TriggerResult(this, 0, true);
        }
        else
        {
            return new TriggerResult(this, 0, false);
        }
    }
}
