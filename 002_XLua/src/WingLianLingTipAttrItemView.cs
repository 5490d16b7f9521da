/*
 * Fills the UILabel on its own GameObject with one attribute line, built from the attribute's name
 * and formatted value through the WingLianLing_Tip_13 tip.
 */
using UnityEngine;

public class WingLianLingTipAttrItemView : MonoBehaviour
{
	private void AddUIListeners()
	{
	}

	private void AddListeners()
	{
	}

	private void RemoveListeners()
	{
	}

	private void Awake()
	{
		AddUIListeners();
		AddListeners();
	}

	private void OnDestroy()
	{
		RemoveListeners();
	}

	public void InitShowInfo(int attrId = 0, long attrValue = 0L)
	{
		string attributeName = Global.GetAttributeName(attrId);
		string attributeNum = Global.GetAttributeNum(attrId, attrValue);
		UILabel attrLabel = base.transform.GetComponent<UILabel>();
		// If the GameObject has no UILabel, the call does nothing.
		if (attrLabel != null)
		{
			attrLabel.text = Global.GetTip("WingLianLing_Tip_13", attributeName, attributeNum);
		}
	}

	public void PlaySound()
	{
		Global.OpenCloseSound();
	}
}
