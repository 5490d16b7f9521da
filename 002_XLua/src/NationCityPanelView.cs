/*
 * Shows the king cities of the player's nation and of the opposing one, and lets the player page
 * through nations to see each nation's cities. Awake starts on the character's own nation, asks
 * the server for domain data and registers for the reply. The first reply is stored in Info and
 * drawn by CreateItemNew, which fills two widgets, one for each king city. Left and right clicks
 * step NationType through the show id list with wrap-around, then redraw the stored Info with
 * CreatItem. Both draw paths share itemList, so widgets made by one are reused by the other. Both
 * also set the static domain name when the character's guild holds a city of the character's
 * nation.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using DataLibrary;

public class NationCityPanelView : MonoBehaviour
{
    public GameObject cityItem_pref ;

    /// <summary>
    /// Widgets by draw position, where slot i sits under child i of city_tf. CreateItemNew uses
    /// slots 0 and 1, and CreatItem grows the list by one slot for each city of NationType.
    /// </summary>
    private List<cityItemView> itemList = new List<cityItemView>() ;

    private BangPaiDuiZhanViewData logic ;
    private NationSystemPanelViewData viewData ;

    /// <summary>
    /// Last domain panel reply. It is null until Guild_DomainInfo arrives, and paging then redraws
    /// from it without sending a new request.
    /// </summary>
    private GuildDomainWar.S_C_DomainPanelData Info ;
    private List<int> idList = new List<int>() ;

    /// <summary>
    /// NationType is the nation now shown, and NationIndex is its position in idList. RightClick
    /// and LeftClick keep the two in step.
    /// </summary>
    private int NationType ;
    private int NationIndex ;

    /// <summary>
    /// King cities picked by CreateItemNew for NationType and for the other nation. These fields
    /// are never cleared, so a reply without a matching king city leaves the earlier node and
    /// config in place.
    /// </summary>
    private GuildDomainWar.DomainPanelNode myNode;
    private GuildDomainWar.DomainPanelNode enemyNode;

    private GuildDomainWarCfgDB myDb ;
    private GuildDomainWarCfgDB enemyDb ;

    public UILabel myOccupy_lbl ;
    public UILabel enemyOccupy_lbl ;

    public UISprite model_spr ;

    public UISprite enemyNation_spr ;

    public GameObject right_go ;
    public GameObject left_go ;
    public UISprite tip_spr ;
    public UISprite nation_spr ;
    public Transform city_tf ;

    public GameObject help_go ;
    /// <summary>
    /// Help entry id passed to Global.ShowHelp by HelpClick.
    /// </summary>
    public const int helpId = 218;
    /// <summary>
    /// Orders nodes by ascending domain id, so 12 comes before 30. CreatItem uses it to sort its
    /// list.
    /// </summary>
    private int CompareItem(GuildDomainWar.DomainPanelNode left, GuildDomainWar.DomainPanelNode right)
    {
        return left.sDomainId.CompareTo(right.sDomainId);
    }

    /// <summary>
    /// Splits king cities by country. A king city whose _country equals NationType becomes the own
    /// node, and any other king city becomes the enemy node. If several match, the last one in the
    /// list wins. Non-king cities are skipped.
    /// </summary>
    private void CreateItemNew(List<GuildDomainWar.DomainPanelNode> nodeList)
    {
        SetNationInfo();
        for (int i = 0; i < nodeList.Count; i++)
        {
            GuildDomainWar.DomainPanelNode node = nodeList[i];
            GuildDomainWarCfgDB db = JsonDB.Get_GuildDomainWarCfgDB(node.sDomainId);
            if(db._isKingCity == 1)
            {
                if(NationType == db._country)
                {
                    myNode = node;
                    myDb = db;
                }else
                {
                    enemyNode = node;
                    enemyDb = db;
                }
            }
        }

        // The own slot is marked only when the occupying guild name equals the character's guild
        // and the city belongs to the character's nation. The enemy slot is never marked.
        bool isMy = false ;
        if (!string.IsNullOrEmpty(myNode.sGuildName)){
            isMy = myNode.sGuildName.Equals(Global.mInterClient.mMainCharacter.mGuildName) && myDb._country == Global.mInterClient.mMainCharacter.mNation;
            if(isMy)
            {
                NationSystemPanelViewData.mDomainName = myDb._name;
            }
        }
        
        // The first draw creates both widgets under children 0 and 1 of city_tf. Later replies
        // reuse them, and the enemy slot keeps the SetIsMy(false) it got at creation.
        if (itemList.Count == 0)
        {
            cityItemView myItem = Global.AddWidget<cityItemView>(city_tf.GetChild(0), cityItem_pref);
            cityItemView enemyItem = Global.AddWidget<cityItemView>(city_tf.GetChild(1), cityItem_pref);

            myItem.SetIsMy(isMy);
            enemyItem.SetIsMy(false);

            itemList.Add(myItem);
            itemList.Add(enemyItem);

            myItem.SetInfo(myNode, myDb);
            enemyItem.SetInfo(enemyNode, enemyDb);
        }
        else
        {
            itemList[0].SetIsMy(isMy);
            itemList[0].SetInfo(myNode, myDb);
            itemList[1].SetInfo(enemyNode, enemyDb);
        }

        // An empty guild name means the city has no occupant, so the label gets a fixed tip text
        // instead of a guild name.
        if (string.IsNullOrEmpty(myNode.sGuildName))
        {
            myOccupy_lbl.text = Global.GetTip("occupy_tip", Global.GetTip("P&H_D_S_P&11"));
        }
        else
        {
            myOccupy_lbl.text = Global.GetTip("occupy_tip", StringHelper.GetShortName(myNode.sGuildName));
        }

        if (string.IsNullOrEmpty(enemyNode.sGuildName))
        {
            enemyOccupy_lbl.text = Global.GetTip("occupy_tip", Global.GetTip("P&H_D_S_P&11"));
        }
        else
        {
            enemyOccupy_lbl.text = Global.GetTip("occupy_tip", StringHelper.GetShortName(enemyNode.sGuildName));
        }
    }

    /// <summary>
    /// Used when paging: every city of NationType is shown in domain id order, reusing existing
    /// widgets and adding new ones under child count of city_tf, so that transform needs as many
    /// children as the nation has cities. The occupant labels name the occupants of the king city
    /// of NationType and of the other one, as on the first reply.
    /// </summary>
    private void CreatItem(List<GuildDomainWar.DomainPanelNode> nodeList)
    {
        // 列表排序
        nodeList.Sort(CompareItem);

        // The sort above reorders Info.domainList in place, because nodeList is that same list.
        SetNationInfo();

        int count = 0;
        for (int i = 0; i < nodeList.Count; i++)
        {
            GuildDomainWar.DomainPanelNode node = nodeList[i];
            GuildDomainWarCfgDB db = JsonDB.Get_GuildDomainWarCfgDB(node.sDomainId);
            if (db._isKingCity == 1)
            {
                UILabel occupy_lbl = NationType == db._country ? myOccupy_lbl : enemyOccupy_lbl;
                if (string.IsNullOrEmpty(node.sGuildName))
                {
                    occupy_lbl.text = Global.GetTip("occupy_tip", Global.GetTip("P&H_D_S_P&11"));
                }
                else
                {
                    occupy_lbl.text = Global.GetTip("occupy_tip", StringHelper.GetShortName(node.sGuildName));
                }
            }
            // Cities of NationType fill slots in sorted order. For example, ids 30, 12 and 21 land
            // in slots 0, 1 and 2 as 12, 21 and 30.
            if (db._country == NationType)
            {
                cityItemView item;

                if (count < itemList.Count)
                {
                    item = itemList[count];
                }
                else
                {
                    item = Global.AddWidget<cityItemView>(city_tf.GetChild(count), cityItem_pref);
                    itemList.Add(item);
                }
                // This reset comes first so that a reused widget marked in an earlier draw is
                // cleared, unless this city is the character's.
                item.SetIsMy(false);
                count++;
                if (!string.IsNullOrEmpty(node.sGuildName))
                {
                    bool isMy = node.sGuildName.Equals(Global.mInterClient.mMainCharacter.mGuildName) && db._country == Global.mInterClient.mMainCharacter.mNation;
                    if (isMy)
                    {
                        item.SetIsMy(isMy);
                        NationSystemPanelViewData.mDomainName = db._name;
                    }
                }
                item.SetInfo(node, db);
            }
        }
    }

    private void SetNationInfo()
    {
        nation_spr.spriteName = Global.GetNationSprName((UtilCountryType)NationType);
        // The opposing flag uses 3 minus NationType, so nation 1 shows 2 against it and nation 2
        // shows 1.
        enemyNation_spr.spriteName = Global.GetNationSprName((UtilCountryType)(3 - NationType));
        // The tip badge shows one sprite for the character's nation and another for the ally
        // nation, and is hidden for any other nation.
        if (NationType == Global.mInterClient.mMainCharacter.mNation)
        {
            tip_spr.spriteName = "img_dt_bgicon";
            GameObjectExpand.AFShow(tip_spr.gameObject);
        }else if(NationType == Global.mInterClient.mMainCharacter.mAllyNation)
        {
            tip_spr.spriteName = "img_dt_mgicon";
            GameObjectExpand.AFShow(tip_spr.gameObject);
        }else
        {
            GameObjectExpand.AFHide(tip_spr.gameObject);
        }
    }

    /// <summary>
    /// Finds NationType in the show id list by a linear scan. The last match wins, and if there is
    /// no match, NationIndex keeps its old value.
    /// </summary>
    private void SetIndex()
    {
        idList = NationSystemPanelViewData.GetShowIdList();
        for (int i = 0; i < idList.Count; i++)
        {
            if (idList[i] == NationType)
            {
                NationIndex = i;
            }
        }
    }
    /// <summary>
    /// Null parameters are ignored, and any other value is passed unchanged to the city info panel.
    /// </summary>
    private void OnClickCityItem(object param)
    {
        if (param != null)
        {
            UIManager.GetInstance().Open("cityinfopanel", param);
        }
    }
    /// <summary>
    /// Each reply replaces Info and redraws the two king cities for whatever NationType paging is
    /// on.
    /// </summary>
    private void Result_OpenDomainInfo(object param)
    {
        Info = param as GuildDomainWar.S_C_DomainPanelData;
        CreateItemNew(Info.domainList);
        
    }

    private void Result_DeclareWar(object param)
    {
    }

    private void Result_WarStar(object param)
    {
    }

    private void AddUIListeners()
    {
        UIEventListener.Get(right_go).onClick = RightClick;
        UIEventListener.Get(left_go).onClick = LeftClick;
        UIEventListener.Get(help_go).onClick = HelpClick;

    }

    private void AddListeners()
    {
        AllaNor.MsgDispatch.AddListener("Guild_DomainInfo", Result_OpenDomainInfo);
        AllaNor.MsgDispatch.AddListener("Guild_WarStart", Result_WarStar);
        AllaNor.MsgDispatch.AddListener("CityItemClick_Info", OnClickCityItem);
    }

    private void RemoveListeners()
    {
        AllaNor.MsgDispatch.RemoveListener("Guild_DomainInfo", Result_OpenDomainInfo);
        AllaNor.MsgDispatch.RemoveListener("Guild_WarStart", Result_WarStar);
        AllaNor.MsgDispatch.RemoveListener("CityItemClick_Info", OnClickCityItem);
    }

    /// <summary>
    /// NationType must be set before SetIndex and SetNationInfo, since both read it. The domain
    /// request is sent here, and its reply reaches Result_OpenDomainInfo through the
    /// Guild_DomainInfo listener.
    /// </summary>
    private void Awake()
    {
        NationType = Global.mInterClient.mMainCharacter.mNation;
        SetIndex();
        SetNationInfo();
        logic = ModelManager.Instance.Get<BangPaiDuiZhanViewData>();
        logic.Send_DomainInfo();

        AddUIListeners();
        AddListeners();
    }

    /// <summary>
    /// Removes the same three message listeners that Awake added, so no handler runs on a destroyed
    /// panel.
    /// </summary>
    private void OnDestroy()
    {
        RemoveListeners();
    }

    /// <summary>
    /// Steps forward with wrap-around: with three ids, index 2 goes back to 0.
    /// </summary>
    public void RightClick(GameObject go)
    {
        PlaySound();
        if(NationIndex == idList.Count - 1)
        {
            NationIndex = 0;
        }else
        {
            NationIndex++;
        }
        NationType = idList[NationIndex];
        // Info stays null until the first reply arrives, so paging before then only moves NationType
        // and the reply draws it.
        if (Info != null)
        {
            CreatItem(Info.domainList);
        }
    }

    /// <summary>
    /// Steps back with wrap-around: index 0 goes to the last id in the list.
    /// </summary>
    public void LeftClick(GameObject go)
    {
        PlaySound();
        if(NationIndex == 0)
        {
            NationIndex = idList.Count - 1;
        }else
        {
            NationIndex--;
        }
        NationType = idList[NationIndex];
        if (Info != null)
        {
            CreatItem(Info.domainList);
        }
    }
    public void HelpClick(GameObject go)
    {
        PlaySound();
        Global.ShowHelp(helpId);
    }
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
