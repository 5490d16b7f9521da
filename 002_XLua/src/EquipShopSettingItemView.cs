/*
 * Shows one option row in the quick-sell settings list. SetData stores the category and level and
 * turns them into localized label text. Clicking the row sends this item through the dispatcher,
 * so the receiving logic can read its level and category. Awake clears the label, so it stays
 * empty until SetData runs.
 */
using LogicLibrary;
using UnityEngine;
using UnityEngine.UI;
using XLua;
using AllaNor;

[Hotfix]
public class EquipShopSettingItemView : MonoBehaviour
{
    public UIButton                        bg_btn;
    public UILabel                         name_lbl;
    [HideInInspector]
    public int                             level;
    [HideInInspector]
    public QuickSellLogic.EquipShopCategory category;
	
    public void BgClick()
    {
        MsgDispatch.SendMsg("QuickSellLogic_CLICK_SELECT_ITEM", this, false);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    void Awake()
    {
        Reset();
    }

    void Reset()
    {
        name_lbl.text = "";
    }

    /// <summary>
    /// A level of -1 shows the same tip in every category. A category outside the four cases keeps
    /// whatever text the label already had.
    /// </summary>
    public void SetData(QuickSellLogic.EquipShopCategory category, int level)
    {
        this.level = level;
        this.category = category;
        switch (category)
        {
            case QuickSellLogic.EquipShopCategory.Level:
                // Level and Phase both format the level with GetTotalLevelString, but they use
                // different tip keys.
                name_lbl.text = level == -1 ? Global.GetTip("E_B_S_D_1") : Global.GetTip("E_S_S_I_D_1", Global.GetTotalLevelString(level, false, false, false));
                break;
            case QuickSellLogic.EquipShopCategory.Quality:
                // The quality's hex colour code is joined in front of its colour name to make one
                // tip argument. GodPowerQuality formats its text the same way.
                name_lbl.text = level == -1 ? Global.GetTip("E_B_S_D_1") : Global.GetTip("E_B_S_D_3", ColorFormatHelper.GetHexColorByQuality(level, false, false) + ColorFormatHelper.GetColorNameByQuality(level));
                break;
            case QuickSellLogic.EquipShopCategory.Phase:
                name_lbl.text = level == -1 ? Global.GetTip("E_B_S_D_1") : Global.GetTip("E_B_S_D_2", Global.GetTotalLevelString(level, false, false, false));
                break;
            case QuickSellLogic.EquipShopCategory.GodPowerQuality:
                name_lbl.text = level == -1 ? Global.GetTip("E_B_S_D_1") : Global.GetTip("E_B_S_D_3", ColorFormatHelper.GetHexColorByQuality(level, false, false) + ColorFormatHelper.GetColorNameByQuality(level));
                break;
        }
    }
}
