/*
 * Fills one treasure log line from a player name, an item id and a count, colouring the item name
 * by the item's quality.
 */
using UnityEngine;
public class BossTargetTreasureLogItemData : MonoBehaviour
{
    public UILabel desc_lbl;

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    public void InitDesc(string player_name, int item_id, int num)
    {
        itemdefDB itemDB = JsonDB.Get_itemdefDB(item_id);
        // An unknown item id leaves the label unchanged.
        if (itemDB != null)
        {
            desc_lbl.text = Global.GetTip("P&B_T_T_P&6", StringHelper.GetShortName(player_name), ColorFormatHelper.GetHexColorByQuality(itemDB._quality, false, false), itemDB._name, num);
        }
    }
}
