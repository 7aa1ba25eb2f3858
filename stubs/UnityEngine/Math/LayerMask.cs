// Part of the headless stand-in for the Unity engine: layer bit mask and the layer name table.
namespace UnityEngine
{
    public struct LayerMask
    {
        // The project's layer names; the built-in ones, and what the host or a test adds with SetLayerName.
        static readonly string[] s_Names = new string[32];

        static LayerMask()
        {
            s_Names[0] = "Default";
            s_Names[1] = "TransparentFX";
            s_Names[2] = "Ignore Raycast";
            s_Names[4] = "Water";
            s_Names[5] = "UI";
        }

        int m_Mask;

        public int value { get { return m_Mask; } set { m_Mask = value; } }

        public static implicit operator int(LayerMask mask) { return mask.m_Mask; }
        public static implicit operator LayerMask(int intVal) { LayerMask m; m.m_Mask = intVal; return m; }

        // Not part of the engine's API: fills the layer table that the engine reads from the project settings.
        public static void SetLayerName(int layer, string layerName) { s_Names[layer] = layerName; }

        public static int NameToLayer(string layerName)
        {
            for (int i = 0; i < s_Names.Length; i++)
                if (s_Names[i] != null && s_Names[i] == layerName)
                    return i;
            return -1;
        }
    }
}
