/*
 * Fills one row of the fashion total-attribute list. Init resolves the attribute's display name
 * and writes colored name and value labels. Ordinary attributes use the plain formatted value.
 * Conversion-rate rows use a tip-wrapped name and a percentage from the fashion panel logic, which
 * is looked up once and cached.
 */
using LogicLibrary;
using UnityEngine;
using AllaNor;

public class FashionAllAttrItemData : UnityEngine.MonoBehaviour
{
	[SerializeField]
	public UILabel attrKey_lbl;

	[SerializeField]
	public UILabel attrValue_lbl;

	public int attrKey;

	public string attrName;

	private FashionSurfacePanelLogic panelLogic;

	public void Init(int key, long value, bool convRateIs = false)
	{
		string text = Global.GetAttributeName(key, false, 0, false, true);
		attrKey = key;
		attrName = text;
		if (!convRateIs)
		{
            attrKey_lbl.text = $"{ColorFormatHelper.GetAttrTypeColorHex()}{Global.GetAttributeName(key, false, 0, false, true)}";
            attrValue_lbl.text = $"{ColorFormatHelper.GetAttrValueColorHex()}{Global.GetAttributeNum(key, value, false, 2)}";
            return;
		}
        attrKey_lbl.text = $"{ColorFormatHelper.GetAttrTypeColorHex()}{Global.GetTip("Fashion_Tip_1", text)}";
        // The long value is cast to int before the percentage is formatted.
        attrValue_lbl.text = $"{ColorFormatHelper.GetAttrValueColorHex()}{GetPanelLogic().AttrValueGetPercent((int)value, 2)}";
    }

	private FashionSurfacePanelLogic GetPanelLogic()
	{
		if (this.panelLogic == null)
		{
			this.panelLogic = ModelManager.Instance.Get<FashionSurfacePanelLogic>();
		}
		return this.panelLogic;
	}

	public void PlaySound()
	{
		Global.OpenCloseSound();
	}
}
