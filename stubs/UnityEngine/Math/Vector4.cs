// Stand-in for the engine's Vector4: a 4D value vector (homogeneous points for Matrix4x4), convertible to and from Vector3.
using System;
using System.Globalization;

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

        // Vector3 to Vector4 sets w to 0; Vector4 to Vector3 drops w.
        public static implicit operator Vector4(Vector3 v) { return new Vector4(v.x, v.y, v.z, 0f); }
        public static implicit operator Vector3(Vector4 v) { return new Vector3(v.x, v.y, v.z); }

        public override bool Equals(object other)
        {
            return other is Vector4 && ((Vector4)other).x.Equals(x) && ((Vector4)other).y.Equals(y) && ((Vector4)other).z.Equals(z) && ((Vector4)other).w.Equals(w);
        }

        public override int GetHashCode()
        {
            return HashCode.Combine(x, y, z, w);
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1}, {3:F1})", x, y, z, w);
        }
    }
}
