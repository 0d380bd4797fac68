using UnityEngine;

using Galnenix;

[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Transform/Lerp Towards XYZ"), GalnenixLogicMenu("Performer/Component/Transform/Lerp Towards XYZ")]
public class LerpTowardsXYZ : AbstractTransformPerformer
{
    public Transform LerpToward = null;

    public float SpeedX = 1.0f;
    public float SpeedY = 1.0f;
    public float SpeedZ = 1.0f;

    protected override TriggerResult Trigger(Transform transformToAffect)
    {
        // Fails when either the target or the destination is missing.
        if (transformToAffect && LerpToward)
        {
            // Each axis moves by its own share of the gap each call, scaled by frame time.
            float x = transformToAffect.position.x.Lerp(LerpToward.position.x, Time.deltaTime * SpeedX);
            float y = transformToAffect.position.y.Lerp(LerpToward.position.y, Time.deltaTime * SpeedY);
            float z = transformToAffect.position.z.Lerp(LerpToward.position.z, Time.deltaTime * SpeedZ);

            // Only position changes; rotation is left alone.
            transformToAffect.position = new Vector3(x, y, z);

            return new TriggerResult(this, 0.0f, true);
        }
        else
        {
            return new TriggerResult(this, 0.0f, false);
        }
    }
}
