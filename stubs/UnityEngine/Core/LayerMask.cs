// Stand-in for the engine's LayerMask: a bit mask of layers, and the table of layer names.
namespace UnityEngine
{
    public partial struct LayerMask
    {
        static readonly string[] s_Names = new string[32];

        int m_Mask;

        static LayerMask()
        {
            Reset();
        }

        public static implicit operator int(LayerMask mask)
        {
            return mask.m_Mask;
        }

        public static implicit operator LayerMask(int mask)
        {
            LayerMask result = new LayerMask();
            result.m_Mask = mask;
            return result;
        }

        public static int NameToLayer(string layerName)
        {
            for (int i = 0; i < s_Names.Length; i++)
            {
                if (!string.IsNullOrEmpty(s_Names[i]) && s_Names[i] == layerName)
                {
                    return i;
                }
            }
            return -1;
        }

        internal static void Reset()
        {
            for (int i = 0; i < s_Names.Length; i++)
            {
                s_Names[i] = null;
            }
            // Only the built-in layer names are set; Unity's NameToLayer also finds the user
            // layers named in a project's Tags and Layers settings.
            s_Names[0] = "Default";
            s_Names[1] = "TransparentFX";
            s_Names[2] = "Ignore Raycast";
            s_Names[4] = "Water";
            s_Names[5] = "UI";
        }
    }
}
