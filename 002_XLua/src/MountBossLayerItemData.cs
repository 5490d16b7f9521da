/*
 * A layer button for a mount boss list: SetLayerData stores the layer and labels it, and a click
 * broadcasts this item through MsgDispatch to whatever listens on that message name.
 */
using UnityEngine;
using XLua;
using AllaNor;

[Hotfix]
public class MountBossLayerItemData : MonoBehaviour
{
    public UISprite bg_spr;
    public UILabel layer_lbl;

    public int mIndex;
    public Color layerSelectColor;
    public Color layerUnSelectColor;

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    /// <summary>
    /// 设置坐骑Boss层数相关的数据
    /// </summary>
    /// <param name="layer"></param>
    public void SetLayerData(int layer)
    {
        mIndex = layer;
        // layer indexes Global.NumberToCharacter directly, so it must be a valid index there.
        layer_lbl.text = Global.NumberToCharacter[layer] + Global.GetTip("E_P_L_11341");
    }

    /// <summary>
    /// 点击选相关的层
    /// </summary>
    public void ClickLayerItem()
    {
        MsgDispatch.SendMsg("MountBossLayerItemData_ClickLayerItem", this, false);
    }
}
