/*
 * One selectable row in the depot auto-destroy setting dropdowns. SetData stores a category and
 * level and builds the label from them. A click broadcasts the row itself, so the settings panel
 * can read both values from it.
 */
using UnityEngine;
using AllaNor;
using guildpack;
using static LogicLibrary.UnionSystemLogic;

public class UnionDepotSettingItemData : MonoBehaviour
{
	public UIButton bg_btn;
	public UILabel name_lbl;

	[HideInInspector]
	public int level;
	[HideInInspector]
	public UnionDepotDestroyCategory category;

	public void BgClick()
	{
		MsgDispatch.SendMsg("UnionSystemLogic_CLICK_SELECT_ITEM", this);
	}

	public void PlaySound()
	{
		Global.OpenCloseSound();
	}

	void Awake()
	{
		Reset();
	}

	private void Reset()
	{
		name_lbl.text = "";
	}

	public void SetData(UnionDepotDestroyCategory category, int level)
	{
		this.level = level;
		this.category = category;
		// Level 0 shows the same tip in every category. Other levels format a tip with the level,
		// or build a quality color name.
		switch (category)
		{
			case UnionDepotDestroyCategory.RolePhase:
				name_lbl.text = ColorFormatHelper.GetDefaultColorHex() + (level == 0 ? Global.GetTip("F_Z_S_P_3") : Global.GetTip("E_S_D_11311",level));
				break;
			case UnionDepotDestroyCategory.RoleQuality:
				// Role quality inserts that quality's own color hex after the default one, so the
				// name shows in the quality's color; pet quality keeps the default color.
				name_lbl.text = ColorFormatHelper.GetDefaultColorHex() + (level == 0 ? Global.GetTip("F_Z_S_P_3") : ColorFormatHelper.GetHexColorByQuality(level) + ColorFormatHelper.GetColorNameByQuality(level) + Global.GetTip("U_D_S_I_D_11740"));
				break;
			case UnionDepotDestroyCategory.PetQuality:
				name_lbl.text = ColorFormatHelper.GetDefaultColorHex() + (level == 0 ? Global.GetTip("F_Z_S_P_3") : ColorFormatHelper.GetColorNameByQuality(level) + Global.GetTip("U_D_S_P_D_11742"));
				break;
		}
	}
}
