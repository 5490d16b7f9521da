/*
 * Shows one attribute as a name label and a value label. Both init methods take the name from
 * type_desp when it is non-empty, or else look it up from attr_type. InitData2 differs only in how
 * it looks up that name and wraps it in a color tag. A positive attack_max turns the value into a
 * colored pair of attr_value and attack_max instead of a single formatted number.
 */
using UnityEngine;
using XLua;

[Hotfix]
public class EquipSignatureAttrItemView : MonoBehaviour
{
	public UILabel attrType_lbl;

	public UILabel attrValue_lbl;

	private void AddUIListeners()
	{
	}

	private void AddListeners()
	{
	}

	private void RemoveListeners()
	{
	}

	public void InitData(int attr_type, long attr_value, string type_desp = "", long attack_max = 0L)
	{
		if (!string.IsNullOrEmpty(type_desp))
		{
			attrType_lbl.text = type_desp;
		}
		else
		{
			// Unlike InitData2, this lookup passes true as the second argument and adds no color
			// wrapping.
			attrType_lbl.text = Global.GetAttributeName(attr_type, true, 0, false, false);
		}
		if (attack_max > 0)
		{
			attrValue_lbl.text = StringHelper.BuildString(ColorFormatHelper.GetAttrValueColorHex(), StringHelper.GetAttackValueString(attr_value.ToString(), attack_max.ToString()));
		}
		else
		{
			// Without a maximum, the value is formatted by attribute type, passing true and 2 as
			// the formatting options.
			attrValue_lbl.text = Global.GetAttributeNum(attr_type, attr_value, true, 2);
		}
	}

	public void InitData2(int attr_type, long attr_value, string type_desp = "", long attack_max = 0L)
	{
		if (!string.IsNullOrEmpty(type_desp))
		{
			attrType_lbl.text = type_desp;
		}
		else
		{
			attrType_lbl.text = StringHelper.BuildString("[F1F0D6]", Global.GetAttributeName(attr_type, false, 0, false, false), "[-]");
		}
		if (attack_max > 0)
		{
			attrValue_lbl.text = StringHelper.BuildString(ColorFormatHelper.GetAttrValueColorHex(), StringHelper.GetAttackValueString(attr_value.ToString(), attack_max.ToString()));
		}
		else
		{
			attrValue_lbl.text = Global.GetAttributeNum(attr_type, attr_value, true, 2);
		}
	}

	public void SetPos(int _x)
	{
		// Only the value label's X position changes, which lets callers line up values across
		// rows.
		attrValue_lbl.transform.AFSetX(_x);
	}

	public void PlaySound()
	{
		Global.OpenCloseSound();
	}
}
