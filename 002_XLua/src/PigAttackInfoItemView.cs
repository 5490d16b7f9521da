/*
 * Fills one row of the pig attack list with a country icon, a shortened role name and the damage.
 * It links the row's drag component to the list's scroll view, so dragging a row scrolls the list.
 */
using UnityEngine;

public class PigAttackInfoItemView : MonoBehaviour
{
	public UILabel damage_lbl;

	public UILabel roleName_lbl;

	public UISprite countryIcon_spr;

	public UIDragScrollView dragSv;

	private void AddUIListeners()
	{
	}

	private void AddListeners()
	{
	}

	private void RemoveListeners()
	{
	}

	public void InitShowInfo(UIScrollView uIScrollView, RaisePigs.AttackInfoNode attackInfo = null)
	{
		dragSv.scrollView = uIScrollView;
		int nCountry = attackInfo.nCountry;
		countryIcon_spr.spriteName = Global.GetCountryIconName(nCountry);
		roleName_lbl.text = StringHelper.GetShortName(attackInfo.sName);
		damage_lbl.text = attackInfo.nDmg.ToString();
	}

	public void PlaySound()
	{
		Global.OpenCloseSound();
	}
}
