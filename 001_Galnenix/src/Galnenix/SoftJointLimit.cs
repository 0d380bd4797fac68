/*
 * Inspector-editable copy of a soft joint limit's bounciness, damper, limit and spring values.
 */
namespace Galnenix
{
    [System.Serializable]
    public class SoftJointLimit
    {
        public float Bounciness;
        public float Damper;
        public float Limit;
        public float Spring;
    }
}
