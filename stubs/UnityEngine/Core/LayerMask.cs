// Stand-in for the engine's LayerMask: a bit mask of layers, and the table of layer names (settable by the host).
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

        public int value
        {
            get { return m_Mask; }
            set { m_Mask = value; }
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

        public static string LayerToName(int layer)
        {
            return layer >= 0 && layer < s_Names.Length && s_Names[layer] != null ? s_Names[layer] : "";
        }

        // The host's naming of a layer (0..31).
        public static void SetLayerName(int layer, string layerName)
        {
            s_Names[layer] = layerName;
        }

        internal static void Reset()
        {
            for (int i = 0; i < s_Names.Length; i++)
            {
                s_Names[i] = null;
            }
            s_Names[0] = "Default";
            s_Names[1] = "TransparentFX";
            s_Names[2] = "Ignore Raycast";
            s_Names[4] = "Water";
            s_Names[5] = "UI";
        }
    }
}
