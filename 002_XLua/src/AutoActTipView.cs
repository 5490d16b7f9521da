/*
 * Drives the auto-action status strip and the flying-shoes button. Awake wires the click and
 * item-change handlers, registers this view on UIMsgReceive and starts hidden. Each frame, Update
 * reads DisplayMap state flags in priority order, shows one indicator and shows or hides Content.
 * Hiding Content is paired with a FLYSHOESTATE 0 message. ShowShoes stores the chosen shoe item in
 * curShoesId, which the click and item-change handlers then read. A click either sends a teleport
 * request to a remembered destination or opens the purchase flow.
 */
using UnityEngine;
using ObnoRio;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

public class AutoActTipView: MonoBehaviour
{
    //飞鞋提示按钮
    public GameObject flyShoesTips_go;
    public UILabel flyShoesTips_lbl;
    //飞鞋图标按钮
    public GameObject shoesFly_go;
    public UILabel shoesNum_lbl;

    public GameObject Content;
    public GameObject objAutoFight;
    public GameObject objAutoGo;
    public GameObject objAutoCollect;
    public GameObject objAutoFollow;
    public GameObject objDigGo;
    public GameObject objDigCollect;

    /// <summary>
    /// Item id picked by ShowShoes, or 0 when no shoes fit. It stays as it is until ShowShoes runs
    /// again, which happens only when the go indicator is switched on.
    /// </summary>
    private int curShoesId;

    /// <summary>
    /// Handle of the tip countdown. The countdown runs on Global.uiMsgReceive, not on this
    /// component, so it must be stopped through that same object.
    /// </summary>
    private Coroutine showShoesTipsCor;

    void OnEnable()
    {
        // The config value is split on '|' and its second field, converted to an int, is the
        // countdown length in seconds; for example "a|5" gives a 5-second tip. The flag is cleared
        // only after the tip is shown, so with fewer than two fields it stays set.
        if (Global.uiMsgReceive.isShowFlyShoesTips)
        {
            string data = Global.GetGlobalConfig("ShowFlyShoesTipsLevel");
            if (!string.IsNullOrEmpty(data))
            {
                string[] s_Lis = data.Split('|');
                if (s_Lis.Length > 1)
                {
                    //打开飞鞋的提示界面
                    ShowFlyShoesTips(s_Lis[1].AFToInt());
                    Global.uiMsgReceive.isShowFlyShoesTips = false;
                }
            }
        }
    }

    //添加UI事件
    void AddUIListeners()
    {
        // Assigning onClick replaces any handler set earlier on that listener.
        UIEventListener.Get(shoesFly_go).onClick = ShoesFlyClick;
    }

    void AddListeners()
    {
        // Message 1000003 is handled as an item-count change. It is paired with RemoveListeners in
        // OnDestroy, so the dispatcher stops calling a destroyed view.
        AllaNor.MsgDispatch.AddListener(1000003, Process_Item_Change);
    }

    void RemoveListeners()
    {
        AllaNor.MsgDispatch.RemoveListener(1000003, Process_Item_Change);
    }

    //飞鞋事件
    public void ShoesFlyClick(GameObject go)
    {

        // Any click ends a running tip countdown and hides the tip at once.
        if (showShoesTipsCor != null)
        {
            Global.uiMsgReceive.StopCoroutine(showShoesTipsCor);
            showShoesTipsCor = null;
            flyShoesTips_go.AFHide();
        }
        // With shoes in the bag, the destination is tried in this order: an enemy-country target,
        // a target in the player's own nation, then the last remembered find-path map. If none of
        // them applies, no request is sent.
        if (InterMsg.InterItemDef.GetItemNumInBag(curShoesId) > 0)//只有包裹里面有的才可以用
        {
            if (!string.IsNullOrEmpty(DisplayMap.lastEnermyCountryLoadData.targetMapId))
            {
                if (DisplayMap.lastEnermyCountryLoadData.countryType == FindCountryType.EnermyCountry)
                {
                    //双国家包含敌国
                    int count = 0;
                    foreach (var item in JsonDB.country_baseDBDict.Values)
                    {
                        if (item._country_show == 1)
                        {
                            count++;
                        }
                    }
                    // The cross-country lookup runs only when exactly two countries have
                    // _country_show set to 1. The count is rebuilt over every entry on each click.
                    if (count == 2)
                    {
                        string TargetPos = DisplayMap.lastEnermyCountryLoadData.targetMapId;
                        foreach (CountryMapDB countryMapDB in JsonDB.CountryMapDBDict.Values)
                        {
                            // _sameNameDiffCountry holds ';'-separated map ids for one place in
                            // different countries. Every group that contains the target map is
                            // searched for a member in a shown country other than the player's,
                            // and the first such member is used.
                            List<string> sameMapIdLis = countryMapDB._sameNameDiffCountry.Split(';').ToList();
                            bool haveSameMapId = false;
                            for (int i = 0; i < sameMapIdLis.Count; i++)//一个切换的地图组可能有多个
                            {
                                if (sameMapIdLis[i].Equals(TargetPos))
                                {
                                    haveSameMapId = true;
                                    break;
                                }
                            }
                            if (haveSameMapId)
                            {
                                for (int i = 0; i < sameMapIdLis.Count; i++)
                                {
                                    mapinfoDB mapinfoDB = JsonDB.Get_mapinfoDB(sameMapIdLis[i]);
                                    if (mapinfoDB != null)
                                    {
                                        if (mapinfoDB._county != Global.mInterClient.mMainCharacter.mNation && JsonDB.Get_country_baseDB(mapinfoDB._county)._country_show == 1)
                                        {
                                            // The chosen map and coordinates are also stored as
                                            // the last find-path destination, so the fallback
                                            // below can reuse them later. The continue-path string
                                            // is cleared.
                                            DisplayMap.mContinuFindRoud = "";
                                            DisplayMap.mLastFindMap = sameMapIdLis[i];
                                            DisplayMap.mLastFindMapX = DisplayMap.lastEnermyCountryLoadData.taregtPos.x;
                                            DisplayMap.mLastFindMapY = DisplayMap.lastEnermyCountryLoadData.taregtPos.y;
                                            Global.mInterClient.Send_C_S_UseFlyingShoes(sameMapIdLis[i], DisplayMap.lastEnermyCountryLoadData.taregtPos.x, DisplayMap.lastEnermyCountryLoadData.taregtPos.y);
                                            return;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // When the target is not an enemy country, the request is sent only if the
                    // target map belongs to the player's own nation. Otherwise control falls
                    // through to the last remembered destination.
                    mapinfoDB mapinfoDB = JsonDB.Get_mapinfoDB(DisplayMap.lastEnermyCountryLoadData.targetMapId);
                    if (mapinfoDB != null)
                    {
                        if (mapinfoDB._county == Global.mInterClient.mMainCharacter.mNation)
                        {
                            DisplayMap.mContinuFindRoud = "";
                            Global.mInterClient.Send_C_S_UseFlyingShoes(DisplayMap.lastEnermyCountryLoadData.targetMapId, DisplayMap.lastEnermyCountryLoadData.taregtPos.x, DisplayMap.lastEnermyCountryLoadData.taregtPos.y);
                            return;
                        }
                    }
                }
            }
            if (!string.IsNullOrEmpty(DisplayMap.mLastFindMap))
            {
                Global.mInterClient.Send_C_S_UseFlyingShoes(DisplayMap.mLastFindMap, DisplayMap.mLastFindMapX, DisplayMap.mLastFindMapY);
                return;
            }
        }
        else
        {
            // Out of shoes: the first shop entry selling this item is found and a buy message is
            // sent as "itemId_shopId_maxBuyCount", for example "1001_3_99". With curShoesId 0 or
            // no matching entry, an alert is shown instead.
            if (curShoesId > 0)
            {
                foreach (var item in JsonDB.shop_itemDBDict.Values)
                {
                    if (item._itemid == curShoesId)
                    {
                        string content = StringHelper.BuildString(curShoesId, "_", item._shopid, "_", item._maxbuycount);
                        AllaNor.MsgDispatch.SendMsg(LocalMsgType.BUYSELLITEM, content, true);
                        return;
                    }
                }
            }
            Global.Alert(Global.GetTip("Shoes_NoTips"));
        }
    }

    private int SortShoes(FlyingShoesDB left_db, FlyingShoesDB right_db)
    {
        // Sorts ascending by _orderOfuse, so ShowShoes prefers entries with lower values.
        return left_db._orderOfuse.CompareTo(right_db._orderOfuse);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    void Awake()
    {
        AddUIListeners();
        AddListeners();
        UIMsgReceive.instance._AutoActTip = this;
        HideAutoTips();
    }

    void OnDestroy()
    {
        RemoveListeners();
    }

    void Update()
    {
        // Nothing changes while mTarget is null. Branches are checked in order, so following wins
        // over all other states. The follow, fight, go and dig branches call HideAll only when
        // their indicator is not already active, so ShowShoes is not repeated every frame.
        if (DisplayMap.mTarget != null)
		{
            if(DisplayMap.mFollowTargetID > 0)
            {
                if(!objAutoFollow.activeInHierarchy)
                {
                    HideAll();
                    objAutoFollow.AFShow();
                }
                Content.AFShow();
            } else if (DisplayMap.mIsStopDoingSth)
            {
                // Stopping hides the strip once. The message is sent only while Content is
                // visible.
                if(Content.activeSelf)
                {
                    AllaNor.MsgDispatch.SendMsg(LocalMsgType.FLYSHOESTATE, 0, false);
                    Content.AFHide();
                }
            }
            else if (DisplayMap.mAutoFightState == 2)
            {
                //巡逻寻找怪
                if (!objAutoFight.activeInHierarchy)
                {
                    HideAll();
                    objAutoFight.AFShow();
                }
                // In both fight states this message is sent on every frame.
                AllaNor.MsgDispatch.SendMsg(LocalMsgType.FLYSHOESTATE, 0, false);
                Content.AFShow();
            }
			else if (DisplayMap.mAutoFightState == 1)
            {
				//先去打指定目标怪物
                if (!objAutoFight.activeInHierarchy)
                {
                    HideAll();
                    objAutoFight.AFShow();
                }
                AllaNor.MsgDispatch.SendMsg(LocalMsgType.FLYSHOESTATE, 0, false);
                Content.AFShow();
            }
			else if (DisplayMap.mIsCollecting)
			{
				//采集状态下
                HideAll();
                AllaNor.MsgDispatch.SendMsg(LocalMsgType.FLYSHOESTATE, 0, false);
                Content.AFShow();
			}
			else if(DisplayMap.mIsSitting)
			{
                // Sitting hides the indicators but leaves Content as it was.
                HideAll();
            }
            else if (DisplayMap.mIsCrossAuto)
            {
                // A null DigDic gives the go indicator plus a refreshed shoes button. Otherwise
                // the dig indicator is shown and the shoes button stays hidden.
                if (DisplayMap.DigDic == null)
                {
                    if (!objAutoGo.activeInHierarchy)
                    {
                        HideAll();
                        objAutoGo.AFShow();
                        // This runs only when switching into the go indicator. Until the next
                        // switch, the shoe choice stays fixed and only the count label refreshes.
                        ShowShoes();
                    }
                }
                else
                {
                    if (!objDigGo.activeInHierarchy)
                    {
                        HideAll();
                        objDigGo.AFShow();
                    }
                }
                Content.AFShow();
            }
            else
			{
                if (Content.activeSelf)
                {
                    AllaNor.MsgDispatch.SendMsg(LocalMsgType.FLYSHOESTATE, 0, false);
                    Content.AFHide();
                }
			}

        }
    }

    private void ShowShoes()
    {
        curShoesId = 0;
        // One pass over the shoes sorted by order of use makes two picks. lowestId is the first
        // entry with no office requirement that the level allows; it is kept as a fallback so the
        // button still shows when nothing usable is owned. curShoesId is the first entry that
        // office, level and bag count all allow. For example, owning only office-locked shoes
        // shows the fallback, and a click then offers to buy it.
        int lowestId = 0;
        //飞鞋排序
        List<FlyingShoesDB> Shoes = JsonDB.FlyingShoesDBDict.Values.ToList();
        Shoes.Sort(SortShoes);
        for (int i = 0; i < Shoes.Count; i++)
        {
            FlyingShoesDB fd = Shoes[i];
            if (lowestId == 0 && fd._officerLimit == 0 && Global.mInterClient.mMainCharacter.mLevel >= fd._openLevel)//用来标记认命前最低级的飞鞋，以防角色还未认命
            {
                lowestId = fd._nItemId;
            }
            if (curShoesId == 0 && Global.mInterClient.mMainCharacter.officeId >= fd._officerLimit && Global.mInterClient.mMainCharacter.mLevel >= fd._openLevel && InterMsg.InterItemDef.GetItemNumInBag(fd._nItemId) > 0)
            {
                curShoesId = fd._nItemId;
            }
        }
        if (curShoesId == 0)
        {
            curShoesId = lowestId;
        }
        if (curShoesId == 0)
        {
            // No entry fits the level, so the button stays hidden.
            shoesFly_go.AFHide();
        }
        else
        {

            shoesFly_go.AFShow();
            shoesNum_lbl.text = InterMsg.InterItemDef.GetItemNumInBag(curShoesId).ToString();
        }
    }

    public void HideAutoTips()
    {
        if (Content.activeSelf)
        {
            // The same hide-and-notify step as in Update. Awake uses it so the strip starts
            // hidden.
            AllaNor.MsgDispatch.SendMsg(LocalMsgType.FLYSHOESTATE, 0, false);
            Content.AFHide();
        }
    }

    private void HideAll()
	{
        objAutoFight.AFHide();
        objAutoGo.AFHide();
        objAutoCollect.AFHide();
        objAutoFollow.AFHide();
        objDigGo.AFHide();
        objDigCollect.AFHide();
        //如果最后一次是飞鞋按钮，切换回来默认只退闭飞鞋按钮，否则会导致飞鞋按钮展示不全
        shoesFly_go.AFHide();
	}

    private void Process_Item_Change(object param)
    {
        // The payload must be a Dictionary<string,int> with "clientmsg" and "typeID" keys, or the
        // cast or lookup throws. Only a change to the current shoe item refreshes the count.
        Dictionary<string, int> obj = (Dictionary<string, int>)param;
        //不响应界面发的消息
        if (obj["clientmsg"] == (int)ClientMsgTag.Ui_S_Send_Msg)
        {
            return;
        }
        if (obj["typeID"] == curShoesId)
        {
            shoesNum_lbl.text = InterMsg.InterItemDef.GetItemNumInBag(curShoesId).ToString();
        }
    }

    //显示飞鞋的提示
    public void ShowFlyShoesTips(int time)
    {
        // A new tip replaces any running countdown, so two countdowns never write the label at
        // once.
        if (showShoesTipsCor != null)
        {
            Global.uiMsgReceive.StopCoroutine(showShoesTipsCor);
            showShoesTipsCor = null;
        }
        flyShoesTips_go.AFShow();
        showShoesTipsCor = Global.uiMsgReceive.StartCoroutine(HideShoesTips(time));
    }

    IEnumerator HideShoesTips(int time)
    {
        // The label is refreshed once per WaitForSeconds_1 wait. For example, time 3 shows 3, 2
        // and 1, then hides. A time of 0 or less hides the tip at once.
        while (time > 0)
        {
            flyShoesTips_lbl.text = Global.GetTip("FlyShoesTips", time);
            yield return WaitForSecondsCache.WaitForSeconds_1;
            time--;
        }
        flyShoesTips_go.AFHide();
    }
}
