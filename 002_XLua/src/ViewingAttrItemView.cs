/*
 * Shows one attribute row. InitInfo fills the name and value labels only when JsonDB has a config
 * row for the id; otherwise both labels keep their earlier text.
 */
using UnityEngine;
using XLua;

[Hotfix]
public class ViewingAttrItemView : MonoBehaviour
{
	public UILabel attrValue_lbl;
	public UILabel attrName_lbl;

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

	public void InitInfo(int attrId, string attrValue1, string attrValue2="")
	{
		if(JsonDB.Get_character_attributeDB(attrId) != null)
		{
			attrName_lbl.text = Global.GetAttributeName(attrId);
			string str = string.Empty;
			// A second value turns the text into a range, so "10" and "20" give "10-20".
			if(string.IsNullOrEmpty(attrValue2))
				str = attrValue1;
			else
				str = StringHelper.BuildString(attrValue1,"-",attrValue2);
			attrValue_lbl.text = str;
		}
	}
	
	public void PlaySound()
	{
		Global.OpenCloseSound();
	}
}
