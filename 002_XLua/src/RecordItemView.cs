/*
 * Fills one scroll-list row. Init must run before the row is shown: it stores the name, count and
 * country, writes the shortened name and the count to their labels, and picks the country icon.
 */
using UnityEngine;
using XLua;

public class RecordItemView : MonoBehaviour
{
	public string roleName;
	public int recordNum;
	public int country;
	public UISprite bg_spr;
	public UILabel flowerNum_lbl;
	public UILabel roleName_lbl;
	public UISprite countrySpr_spr;
	public UIDragScrollView dragSv;

	public string wuSprName = "img_wuicon";
	public string shuSprName = "img_shuicon";
	public string weiSprName = "img_weiicon";
	public string mangSprName = "img_mangicon";

	[HotFix]
	void AddUIListeners()
	{
	}

	[HotFix]
	void AddListeners()
	{
	}

	[HotFix]
	void RemoveListeners()
	{
	}

	[HotFix]
	public void Init(string _name, int _num, int _countr = 1, UIScrollView uIScroll = null, int index = 1)
	{
		roleName = _name;
		recordNum = _num;
		country = _countr;
		// Linking the row's drag component to the list's scroll view lets drags on the row move
		// the list.
		dragSv.scrollView = uIScroll;
		roleName_lbl.text = StringHelper.GetShortName(roleName);
		flowerNum_lbl.text = recordNum.ToString();
		countrySpr_spr.spriteName = Global.GetCountryIconName(country);
		// The background shows only on even indices, so the default index 1 hides it, 2 shows it
		// and 3 hides it again.
		bg_spr.gameObject.SetActive(index % 2 == 0);
	}

	[HotFix]
	public void PlaySound()
	{
		Global.OpenCloseSound();
	}
}
