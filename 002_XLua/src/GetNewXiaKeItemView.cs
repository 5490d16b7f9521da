/*
 * Fills a card for a newly obtained hero: name, introduction, star row, quality background, and
 * two textures from the item that the hero's activation consume card refers to. InitShowInfo
 * accepts either a hero id or a recruit result node. The node is first mapped to a hero id through
 * the panel logic. The panel logic is fetched from ModelManager on first use and cached.
 */
using InterMsg;
using LogicLibrary;
using DataLibrary;
using hero;

using UnityEngine;
using UnityEngine.UI;

[XLua.LuaCallCSharp]
public class GetNewXiaKeItemView : MonoBehaviour
{
	public UISprite quailty_spr;	
	public UITexture cardIcon_tex;
	public UILabel kaPaiName_lbl;
	public UIGrid xingXing_grid;
	public UILabel kaPaiInfo_lbl;
	
	public UITexture xkCardIcon_tex;

	private XiaKePanelLogic panelLogic;
    private XiaKePanelLogic GetPanelLogic()
    {
        if(panelLogic == null)
        {
            panelLogic = ModelManager.Instance.Get<XiaKePanelLogic>();
        }
        return panelLogic;
    }

    /// <summary>
    /// add ui listeners
    /// </summary>
    private void AddUIListeners() {

		}

	/// <summary>
    /// add event listeners
    /// </summary>
    private void AddListeners()
    {
			
    }

	/// <summary>
	/// remove listeners
	/// </summary>
	private void RemoveListeners()
	{
		
	}
	
	//xingxingNum星星数量
	private void RefreshXingXingInfo(int xingxingNum = 0)
    {
		// Star rows show at most five icons, so the count wraps: 7 stars shows 2, 10 shows 5, 5
		// shows 5. The icon level is what separates one round of five from the next.
		int kongIconLvl = GetPanelLogic().GetStarIconLevel(xingxingNum);
		int maxGrid = xingxingNum % 5 > 0 ? xingxingNum % 5 : 5;
		
		// Zero or negative star counts hide every icon.
		if(xingxingNum <= 0)
		{
			maxGrid = 0;
		}
        int childCount = xingXing_grid.transform.childCount;
        for (int i = 0; i < childCount; i++)
        {
            UISprite thisItem = xingXing_grid.transform.GetChild(i).GetComponent<UISprite>();
			// All children get the same sprite, chosen by the icon level. Only the first maxGrid
			// stay visible.
			string xingXingIconName = GetPanelLogic().GetXingXingIconName(kongIconLvl);
			thisItem.spriteName = xingXingIconName;
            thisItem.gameObject.SetActive(maxGrid>i);		
        }

        // Re-lays out the grid after the visibility changes.
        xingXing_grid.Reposition();
    }
	
	//初始化数据
	public void InitShowInfo(int heroId)
	{
		HeroCfgDB heroCfgDB = JsonDB.Get_HeroCfgDB(heroId);
		if(heroCfgDB == null)
		{
			// An unknown hero id returns early and leaves the card's previous contents unchanged.
			return;
		}
		kaPaiName_lbl.text = heroCfgDB._name;
		int xingXingNum = heroCfgDB._initStar;
		RefreshXingXingInfo(xingXingNum);
		kaPaiInfo_lbl.text = heroCfgDB._Introduction;
		InterItemDef itemDef = InterClient.mItemDesp2[heroCfgDB._actConsumeCard._key];
		var uiTextureZoomTemp = new UITextureParam(cardIcon_tex.gameObject);
        // The card frame uses the item's quality plus one, e.g. quality 2 loads "img_kapai3". The
        // background sprite below uses the hero's own quality instead.
        uiTextureZoomTemp.texturePath = AssetsManager.data_CommonTexPath + "img_kapai" + (itemDef._DB._quality + 1);
        uiTextureZoomTemp.texture = cardIcon_tex;
        UITextureManager.Instance.LoadTexture(uiTextureZoomTemp);	
        quailty_spr.spriteName = EquipUtil.GetQualityBgSprName(heroCfgDB._quality);
       
		var uiTextureZoomTempII = new UITextureParam(xkCardIcon_tex.gameObject);
        uiTextureZoomTempII.texturePath = AssetsManager.data_GoodIconPath + itemDef._DB._icon_id;
        uiTextureZoomTempII.texture = xkCardIcon_tex;
        UITextureManager.Instance.LoadTexture(uiTextureZoomTempII);
	}
	
	//初始化数据
	public void InitShowInfo(RecruitResultNode resultNode)
	{
		int heroId = GetPanelLogic().GetHeroId(resultNode.nId);
		InitShowInfo(heroId);
	}
	
	/// <summary>
    /// 按钮音效
    /// </summary>
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
