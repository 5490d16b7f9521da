/*
 * Shows a tip text wrapped in a color tag and a closing "[-]" tag, and plays a click sound.
 */
using UnityEngine;

public partial class NotEnoughTipsData : MonoBehaviour
{

	public UILabel tips_lbl;

	public void PlaySound()
	{
		Global.OpenCloseSound ();
	}

	public void SetTips(string tips,string tipsColor=""){
		string m_tipsColor = tipsColor;
		// A null or empty color uses the default tag.
		if(string.IsNullOrEmpty(m_tipsColor)){
			m_tipsColor = "[583e2c]";
		}
		tips_lbl.text = StringHelper.BuildString (m_tipsColor, tips, "[-]");
	}
}
