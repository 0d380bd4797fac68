// Stand-in for the engine's Light: a behaviour that keeps the values set on it.
namespace UnityEngine
{
    public enum LightShadows
    {
        None = 0,
        Soft = 2
    }

    public partial class Light : Behaviour
    {
        public Color color = Color.white;
        public float range = 10f;
        public float spotAngle = 30f;
        public Texture cookie;
        public int cullingMask = -1;
        public LightShadows shadows = LightShadows.None;
        public float shadowStrength = 1f;
    }
}
