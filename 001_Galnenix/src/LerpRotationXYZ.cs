/*
 * Each trigger turns a transform one step from its current Euler angles toward a fixed target
 * rotation, passing frame time times speed as the step amount.
 */
using Galnenix;
using UnityEngine;

[GalnenixLogicMenu("Performer/Component/Transform/Lerp Towards XYZ")]
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Transform/Lerp Towards XYZ")]
public class LerpRotationXYZ : AbstractTransformPerformer
{
    [SerializeField]
    private Vector3 rotationToLerpToward = Vector3.zero;
    [SerializeField]
    private float speed = 1f;
    private Vector3 rotationToStartFrom = Vector3.zero;

    protected override TriggerResult Trigger(Transform transformToAffect)
    {
        if (transformToAffect != null)
        {
            // Store these vectors locally.
            rotationToStartFrom = transformToAffect.eulerAngles;

            // Slowly transition towards the new positon via the speed and time between.
            transformToAffect.LerpRotation(rotationToStartFrom, rotationToLerpToward, Time.deltaTime * speed);
            // No coroutine is started, so a single call takes one step; for example, speed 1 at 60
            // fps passes about 0.017.
            return new TriggerResult(this, 0f, true);
        }
        return new TriggerResult(this, 0f, false);
    }
}
