/*
 * List item for one boss layer: it stores the layer index, shows a numbered layer label, and on
 * click broadcasts itself so a listener can read mIndex.
 */
using UnityEngine;

public class SecretBossLayerItemData : MonoBehaviour
{
    [HideInInspector]
    public int mIndex = 0;

    public UISprite bg_spr;
    public UILabel layer_lbl;
    public Color layerSelectColor;
    public Color layerUnSelectColor;

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    /// <summary>
    /// 设置层信息
    /// </summary>
    public void SetLayerData(int layer, string map_name)
    {
        mIndex = layer;
        // The layer is used as an index into NumberToCharacter, so it must be within that array's
        // range.
        layer_lbl.text = StringHelper.BuildString(Global.NumberToCharacter[layer], Global.GetTip("E_P_L_11341"));
    }
    #region 点击方法

    /// <summary>
    /// 点击层级Item数据
    /// </summary>
    public void ClickLayerItem()
    {
        AllaNor.MsgDispatch.SendMsg("SecretBossLayerItemData_ClickLayerItem", this, false);
    }
    #endregion
}
