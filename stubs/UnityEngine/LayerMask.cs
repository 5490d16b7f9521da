// Stand-in for UnityEngine.LayerMask: a bit mask of layers. The project's layer settings are not here:
// the built-in layers keep their numbers, and each other layer name gets the next free user layer (8..31)
// the first time it is asked for, so the same name always gives the same layer.
using System.Collections.Generic;

namespace UnityEngine
{
    public struct LayerMask
    {
        private static readonly string[] s_Names = new string[32];

        static LayerMask()
        {
            s_Names[0] = "Default";
            s_Names[1] = "TransparentFX";
            s_Names[2] = "Ignore Raycast";
            s_Names[4] = "Water";
            s_Names[5] = "UI";
        }

        private int m_Mask;

        public static implicit operator LayerMask(int intVal) { return new LayerMask { m_Mask = intVal }; }

        public static int NameToLayer(string layerName)
        {
            if (string.IsNullOrEmpty(layerName))
                return -1;
            lock (s_Names)
            {
                for (int i = 0; i < 32; i++)
                {
                    if (s_Names[i] == layerName)
                        return i;
                }
                for (int i = 8; i < 32; i++)
                {
                    if (s_Names[i] == null)
                    {
                        s_Names[i] = layerName;
                        return i;
                    }
                }
            }
            return -1;
        }
    }
}
