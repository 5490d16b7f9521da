/*
 * Applies one setting to each listed SortingLayerController: either a render queue value or a
 * fixed layer name.
 */
using UnityEngine;
using XLua;
using System.Collections.Generic;

[Hotfix]


public class ParticleRenderQ : MonoBehaviour
{
    public List<SortingLayerController> AllParticle = new List<SortingLayerController>();

    public void SetRenderQ(int RenderQ, bool SetLayer = false)
    {
        for (int i = 0; i < AllParticle.Count; i++)
        {
            // Null entries in the list are skipped.
            if (AllParticle[i] != null)
            {
                if (SetLayer)
                {
                    // In this mode RenderQ is ignored, and mUpdate is set along with the layer
                    // name.
                    AllParticle[i].mLayer = "Layer 1";
                    AllParticle[i].mUpdate = true;
                }
                else
                {
                    AllParticle[i].SetRenderQueue(RenderQ);
                }

            }
        }
    }

}
