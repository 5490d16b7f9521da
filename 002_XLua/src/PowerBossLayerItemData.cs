/*
 * Shows one layer button, storing its layer number, and broadcasts itself when clicked so a
 * listener can read mIndex.
 */
using DG.Tweening;
using UnityEngine;
using AllaNor;

public class PowerBossLayerItemData : MonoBehaviour
{
    public UISprite bg_spr;
    public UILabel layer_lbl;
    public int mIndex = 0;//层数

    public Color layerSelectColor;
    public Color layerUnSelectColor;

    #region unity

    public void PlaySound() 
    {
        Global.OpenCloseSound();
    }
    #endregion

    public void SetLayerData(int layer,string map_name)
    {
        mIndex = layer;
        // The layer indexes NumberToCharacter directly, so it must be within that table.
        layer_lbl.text = StringHelper.BuildString(Global.NumberToCharacter[layer], Global.GetTip("E_P_L_11341"));
        
    }

    public void ClickLayerItem()
    {
        MsgDispatch.SendMsg("PowerBossLayerItemData_ClickLayerItem", this, false);
    }
}
