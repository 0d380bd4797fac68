// Stand-in for the engine's joints and their settings structs: components that keep the values set on them (no joint simulation).
namespace UnityEngine
{
    /// <summary>
    /// Unity also defines PositionAndVelocity = 3, which this stub leaves out.
    /// </summary>
    public enum JointDriveMode
    {
        None = 0,
        Position = 1,
        Velocity = 2
    }

    public enum JointProjectionMode
    {
        None = 0,
        /// <summary>
        /// Unity also defines PositionAndRotation = 1, which this stub leaves out.
        /// </summary>
        PositionOnly = 2
    }

    public enum ConfigurableJointMotion
    {
        /// <summary>
        /// Unity also defines Limited = 1, which this stub leaves out, so an axis here can only be
        /// Locked or Free.
        /// </summary>
        Locked = 0,
        Free = 2
    }

    public enum RotationDriveMode
    {
        XYAndZ = 0,
        Slerp = 1
    }

    public partial struct JointDrive
    {
        public JointDriveMode mode;
        public float positionSpring;
        public float positionDamper;
        public float maximumForce;
    }

    public partial struct JointLimits
    {
        public float min;
        public float minBounce;
        public float max;
        public float maxBounce;
    }

    public partial struct JointMotor
    {
        public float targetVelocity;
        public float force;
        public bool freeSpin;
    }

    public partial struct JointSpring
    {
        public float spring;
        public float damper;
        public float targetPosition;
    }

    public partial struct SoftJointLimit
    {
        public float limit;
        public float spring;
        public float damper;
        public float bounciness;
    }

    public partial class Joint : Component
    {
        public Vector3 anchor;
        public Vector3 axis = Vector3.right;
        public float breakForce = float.PositiveInfinity;
        public float breakTorque = float.PositiveInfinity;
    }

    public partial class HingeJoint : Joint
    {
        public JointMotor motor;
        public JointLimits limits;
        public JointSpring spring;
        public bool useMotor;
        public bool useLimits;
    }

    public partial class SpringJoint : Joint
    {
        public float damper = 0.2f;
        public float minDistance;
        public float maxDistance;
    }

    public partial class CharacterJoint : Joint
    {
        public SoftJointLimit lowTwistLimit = Limit(-20f);
        public SoftJointLimit highTwistLimit = Limit(70f);
        public SoftJointLimit swing1Limit = Limit(40f);
        public SoftJointLimit swing2Limit = Limit(40f);

        internal static SoftJointLimit Limit(float limit)
        {
            SoftJointLimit l = new SoftJointLimit();
            l.limit = limit;
            return l;
        }
    }

    public partial class ConfigurableJoint : Joint
    {
        public ConfigurableJointMotion xMotion = ConfigurableJointMotion.Free;
        public ConfigurableJointMotion yMotion = ConfigurableJointMotion.Free;
        public ConfigurableJointMotion zMotion = ConfigurableJointMotion.Free;
        public ConfigurableJointMotion angularYMotion = ConfigurableJointMotion.Free;
        public ConfigurableJointMotion angularZMotion = ConfigurableJointMotion.Free;
        public SoftJointLimit linearLimit;
        public SoftJointLimit lowAngularXLimit;
        public SoftJointLimit angularYLimit;
        public SoftJointLimit angularZLimit;
        public Vector3 targetPosition;
        public Vector3 targetVelocity;
        public JointDrive xDrive;
        public JointDrive yDrive;
        public JointDrive zDrive;
        public Quaternion targetRotation = Quaternion.identity;
        public Vector3 targetAngularVelocity;
        public RotationDriveMode rotationDriveMode = RotationDriveMode.XYAndZ;
        public JointDrive angularYZDrive;
        public JointDrive slerpDrive;
        public JointProjectionMode projectionMode = JointProjectionMode.None;
        public float projectionDistance = 0.1f;
        public bool configuredInWorldSpace;
    }
}
