/*
 * Assigns materials from matNGUIList to each renderer in rendererList at Start, unless the object
 * is on the "Game" layer; RunTest does the same from the inspector context menu.
 */
using System.Collections.Generic;
using UnityEngine;


public class ChangeModelMaterial : MonoBehaviour
{
    public List<Renderer> rendererList;
    public List<Material> matNGUIList;

    [ContextMenu("手动设置")]
    void RunTest()
    {
        for (int i = 0; i < rendererList.Count; i++)
        {
            rendererList[i].material = GetMat(i);
        }
    }

    void Start()
    {
        if (this.gameObject.layer == LayerMask.NameToLayer("Game"))
        {
            // 捕鱼专用层，走捕鱼体系
            return;
        }

        for (int i = 0; i < rendererList.Count; i++)
        {
            rendererList[i].material = GetMat(i);
        }
    }

    /// <summary>
    /// One material is shared by every renderer; otherwise renderer i takes material i, so the
    /// lists must match in length.
    /// </summary>
    private Material GetMat(int index)
    {
        if (matNGUIList.Count == 0)
        {
            LoggerHelper.Debug($"{gameObject.name} ChangeModelMaterial:没有设置一个NGUI材质球");
            return null;
        }
        if (matNGUIList.Count == 1)
        {
            return matNGUIList[0];
        }
        
        return matNGUIList[index];
    }
}
