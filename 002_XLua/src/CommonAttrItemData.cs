/*
 * Fills a row of one or two attribute labels from CommonAttrData and toggles the divider line. A
 * non-empty specialDesc, prefixed with the attribute colour, is shown in place of the
 * key-and-value text.
 */
using UnityEngine;

public class CommonAttrItemData : MonoBehaviour
{
	public UILabel attrLeft_lbl;

	public UILabel attrRight_lbl;

	public GameObject line_go;

	public void PlaySound()
	{
		Global.OpenCloseSound();
	}

	public void InitData(CommonAttrData left, CommonAttrData right = null, bool show_line = true)
	{
		if (!string.IsNullOrEmpty(left.specialDesc))
		{
			this.attrLeft_lbl.text = ColorFormatHelper.GetAttrTypeColorHex() + left.specialDesc;
		}
		else
		{
			this.attrLeft_lbl.text = Global.GetCommonAttrDesc(left.attrKey, left.attrValue, true);
		}
		// With no right entry, the right label is blanked and the left label grows to fit. With
		// one, the left label shrinks into 200 units.
		if (right == null)
		{
			this.attrRight_lbl.text = "";
			this.attrLeft_lbl.overflowMethod = UILabel.Overflow.ResizeFreely;
		}
		else
		{
			this.attrLeft_lbl.overflowMethod = UILabel.Overflow.ShrinkContent;
			this.attrLeft_lbl.width = 200;
			if (!string.IsNullOrEmpty(right.specialDesc))
			{
				this.attrRight_lbl.text = ColorFormatHelper.GetAttrTypeColorHex() + right.specialDesc;
			}
			else
			{
				this.attrRight_lbl.text = Global.GetCommonAttrDesc(right.attrKey, right.attrValue, true);
			}
		}
		this.line_go.SetActive(show_line);
	}
}
