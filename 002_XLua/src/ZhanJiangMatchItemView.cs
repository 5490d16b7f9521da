/*
 * Fills one player slot on the match-success screen with a flag background chosen by side, a
 * country icon, a shortened name and a head icon, then shows its content object. Its lifecycle
 * hooks are empty.
 */
using UnityEngine;
using ObnoRio;
using DG.Tweening;
using LogicLibrary;
using ProtoBuf;
using ProtoBuf.Meta;
using XLua;
using Chat;
using GrabFlagWar;

public class ZhanJiangMatchItemView : MonoBehaviour
{
	public GameObject conent_go;
	public UISprite bgIcon_spr;
	public UISprite countryIcon_spr;
	public UISprite headIcon_spr;
	public UILabel name_lbl;
	public const string bgName_1 = "img_zjpp_lanqi";
	public const string bgName_2 = "img_zjpp_hongqi";
	public const string bgName_3 = "img_zjpp_lvqi";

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
		this.AddUIListeners();
		this.AddListeners();
	}

	private void OnDestroy()
	{
		this.RemoveListeners();
	}

	public void InitInfoShow(int index = 0, GrabFlagWar.sSignUpPlayerInfo playerInfo = null)
	{
		// Index 1 selects bgName_1 and 2 selects bgName_2. Any other value, including the default
		// 0, selects bgName_3. MakePixelPerfect then sizes the sprite to the chosen image.
		if (index == 1)
		{
			this.bgIcon_spr.spriteName = bgName_1;
		}
		else if (index == 2)
		{
			this.bgIcon_spr.spriteName = bgName_2;
		}
		else
		{
			this.bgIcon_spr.spriteName = bgName_3;
		}
		this.bgIcon_spr.MakePixelPerfect();
		// Requires a non-null playerInfo, because its fields are read without a check.
		int country = playerInfo.nCountry;
		this.SetingCountryIcon(country);
		this.name_lbl.text = StringHelper.GetShortName(playerInfo.strName);
		this.headIcon_spr.spriteName = Global.GetPlayerHeadIconName(playerInfo.nHeadIcon, playerInfo.gender, playerInfo.nJob, false);
		GameObjectExpand.AFShow(this.conent_go);
	}

	private void SetingCountryIcon(int countryIndex = 0)
	{
		this.countryIcon_spr.spriteName = Global.GetCountryIconName(countryIndex);
	}

	public void PlaySound()
	{
		Global.OpenCloseSound();
	}
}
