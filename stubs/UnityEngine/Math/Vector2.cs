// Stand-in for the engine's Vector2: a 2D value vector with operators and conversions to and from Vector3.
using System;

namespace UnityEngine
{
    public partial struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static Vector2 zero { get { return new Vector2(0f, 0f); } }
        public static Vector2 one { get { return new Vector2(1f, 1f); } }

        public float sqrMagnitude { get { return x * x + y * y; } }
        public static Vector2 operator -(Vector2 a) { return new Vector2(-a.x, -a.y); }
        public static Vector2 operator -(Vector2 a, Vector2 b) { return new Vector2(a.x - b.x, a.y - b.y); }
        public static Vector2 operator *(Vector2 a, float d) { return new Vector2(a.x * d, a.y * d); }

        public override bool Equals(object other)
        {
            return other is Vector2 && ((Vector2)other).x.Equals(x) && ((Vector2)other).y.Equals(y);
        }

        public override int GetHashCode()
        {
            return HashCode.Combine(x, y);
        }
    }
}
