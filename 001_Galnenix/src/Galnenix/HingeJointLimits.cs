namespace Galnenix
{
    /// <summary>
    /// Serializable min, max and bounce values copied into a hinge joint's limits.
    /// </summary>
    [System.Serializable]
    public class HingeJointLimits
    {
        public float Min;
        public float Max;
        public float MinBounce;
        public float MaxBounce;
    }
}
