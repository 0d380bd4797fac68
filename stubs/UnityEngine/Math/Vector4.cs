// Stand-in for the engine's Vector4: a 4D value vector (homogeneous points for Matrix4x4).
using System;

namespace UnityEngine
{
    public partial struct Vector4
    {
        public float x;
        public float y;
        public float z;
        public float w;

        public Vector4(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        public override bool Equals(object other)
        {
            return other is Vector4 && ((Vector4)other).x.Equals(x) && ((Vector4)other).y.Equals(y) && ((Vector4)other).z.Equals(z) && ((Vector4)other).w.Equals(w);
        }

        public override int GetHashCode()
        {
            return HashCode.Combine(x, y, z, w);
        }
    }
}
