/*
 * Shows one entry in the HP potion list, with an item's icon and bag count. Init must run first to
 * set the item ID and the owning QuickHPButton. A click either selects the item on that button or,
 * with no stock, points the player to a guild shop.
 */
using UnityEngine;

public class QuickHPMoreItem : MonoBehaviour
{
    public UITexture textureIcon;
    public UILabel labelNumber;

    private int itemID;
    private int number;

    private QuickHPButton quickButton;

    public void Init(int itemID, QuickHPButton quickButton)
    {
        this.itemID = itemID;
        this.quickButton = quickButton;
        LoadIcon();
        RefreshNumber();
    }

    /// <summary>
    /// 加载icon
    /// </summary>
    private void LoadIcon()
    {
        InterMsg.InterItemDef itemDef = InterClient.mItemDesp2[itemID];
        UITextureParam param = new UITextureParam(textureIcon.gameObject);
        param.texturePath = AssetsManager.data_GoodIconPath + itemDef._DB._icon_id;
        param.texture = textureIcon;
        UITextureManager.Instance.LoadTexture(param, true);
    }

    /// <summary>
    /// 刷新数量
    /// </summary>
    public void RefreshNumber()
    {
        number = ItemUtil.CountItemNumber(itemID);
        // Red marks a zero count and white marks anything above it.
        string color = number > 0 ? "[FFFFFF]" : "[FF0000]";
        labelNumber.text =
            color + number.ToString() + "[-]";
    }

    /// <summary>
    /// 物品点击
    /// </summary>
    public void OnItemClick()
    {
        if (number > 0)
        {
            // The button's SelectItemID also hides the list, which holds this entry.
            quickButton.SelectItemID(itemID);
            return;
        }

        //没有药品 则弹出工会商店
        if (number == 0)
        {
            // At zero stock, a player in a guild gets panel 1151 opened, and anyone else gets a
            // tip instead.
            if (GuildUtil.IsInGuild())
            {
                SystemOpenUtil.OpenPanel(1151, null, false, null, 0);
            }
            else
            {
                Global.Alert(Global.GetTip("Q_HPM_I_11434"));
            }
        }
    }
}
