/*
 * Static helpers that toggle shader keywords on a material and move its render queue.
 * OverrideQueue either enables the override keyword and rebases the queue to the start of its band
 * plus an offset, or, given -1, disables the keyword and sets renderQueue to -1 so the shader's
 * own queue applies again. DefineNGUI only toggles the NGUI keyword.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using XLua;
public class MaterialChanger
{
    public static readonly string KEYWORD_OVERRIDE_QUEUE = "BOOL_OVERRIDE_QUEUE";
    public static readonly string KEYWORD_NGUI = "BOOL_NGUI";

    enum Queue { Background = 1000, Geometry = 2000, AlphaTest = 2450, Transparent = 3000, Overlay = 4000 }

    [DoNotGen]
    public static void OverrideQueue(Material material, int plusOrder)
    {
        if (plusOrder == -1)
        {
            SetKeyword(material, MaterialChanger.KEYWORD_OVERRIDE_QUEUE, false);
            material.renderQueue = -1;
            return;
        }

        SetKeyword(material, MaterialChanger.KEYWORD_OVERRIDE_QUEUE, true);
        // The band start comes from the material's current queue. For example, 3005 is in the
        // Transparent band, so plusOrder 2 gives 3000 + 2 = 3002; 2100 with plusOrder 5 gives 2000
        // + 5 = 2005.
        int startOrder = GetStartQueueOrder(material.renderQueue);
        material.renderQueue = startOrder + plusOrder;
    }

    [DoNotGen]
    public static void DefineNGUI(Material material, bool enabled)
    {
        SetKeyword(material, MaterialChanger.KEYWORD_NGUI, enabled);
    }

    [DoNotGen]
    private static int GetStartQueueOrder(int renderQueue)
    {
        Queue startOrder = Queue.Background;

        // Queues below 1000 also map to Background, so the returned start is never below 1000.
        if (renderQueue < 1000) startOrder = Queue.Background;
        else if (1000 <= renderQueue && renderQueue < 2000) startOrder = Queue.Background;
        else if (2000 <= renderQueue && renderQueue < 2450) startOrder = Queue.Geometry;
        else if (2450 <= renderQueue && renderQueue < 3000) startOrder = Queue.AlphaTest;
        else if (3000 <= renderQueue && renderQueue < 4000) startOrder = Queue.Transparent;
        else if (4000 <= renderQueue) startOrder = Queue.Overlay;

        return (int)startOrder;
    }

    [DoNotGen]
    private static void SetKeyword(Material targetMat, string keyword, bool enable)
    {
        if(enable)
        {
            targetMat.EnableKeyword(keyword);
        }
        else
        {
            targetMat.DisableKeyword(keyword);
        }
    }
}
