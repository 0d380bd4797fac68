/*
 * Serializable inspector values for a joint drive: maximum force, position spring and damper, and
 * a mode that defaults to Velocity.
 */
using UnityEngine;
using System;

namespace Galnenix
{
    [Serializable]
    public class ConfigurableJointDrive
    {
        public float MaximumForce;
        public float PositionDamper;
        public float PositionSpring;
        public JointDriveMode Mode = JointDriveMode.Velocity;
    }
}
