/*
 * Serializable per-entity data: a comment, an X/Y position, an execute count and child records,
 * one per target, created on demand.
 */
using System;
using UnityEngine;

[Serializable]
public class GalnenixLogicProperties
{
    public string Comment = string.Empty;
    public float XPosition = 0f;
    public float YPosition = 0f;
    public int ExecuteCount = 0;

    public GalnenixLogicProperties[] TargetProperties = new GalnenixLogicProperties[0];

    public GalnenixLogicProperties GetTargetProperty(int child)
    {
        if (child >= TargetProperties.Length)
        {
            // Grows the array to child + 1 slots and fills every null slot, old or new, with a
            // record offset to the right of this one. For example, with XPosition 100, slot 2 gets
            // 100 + 400 + 200 × 2 = 900.
            var tempTargetProperties = new GalnenixLogicProperties[child + 1];

            TargetProperties.CopyTo(tempTargetProperties, 0);

            for (int index = 0; index < tempTargetProperties.Length; index++)
            {
                GalnenixLogicProperties property = tempTargetProperties[index];

                if (property == null)
                {
                    tempTargetProperties[index] = new GalnenixLogicProperties() { XPosition = this.XPosition + 400f };
                    tempTargetProperties[index].XPosition += 200 * index;
                }
            }

            this.TargetProperties = tempTargetProperties;
        }
        return TargetProperties[child];
    }
}
