/*
 * Inspector-editable explosion force settings, with the force mode defaulting to Acceleration
 * rather than Force.
 */
using UnityEngine;

namespace Galnenix
{
    [System.Serializable]
    public class ExplosionForce
    {
        public float Force;
        public ForceMode Mode = ForceMode.Acceleration;
        public Vector3 Position;
        public float Radius;
        public float UpwardsModifier;
    }
}
