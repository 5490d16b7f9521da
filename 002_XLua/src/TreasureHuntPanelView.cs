 /*
  * Runs a lottery panel with two modes: mode 1 draws from equipment pools chosen by player level,
  * and mode 2 draws from a diamond pool. Init or a tab click sets nType. SendOpenMsg then loads
  * that mode's settings from the public config row and asks the server for panel data through
  * viewData. Replies come back through MsgDispatch handlers registered in Awake. Open-info and
  * pool-change replies for a different mode are dropped, and the rest fill the luck bar, award
  * icons, costs, records and pondDic. A lottery result appends records and then opens a result
  * panel built by looking up the drawn pool numbers in pondDic.
  */
 using System;
 using System.Collections;
 using System.Collections.Generic;
 using System.Linq;
 using DataLibrary;
 using AllaNor;
 using UnityEngine;

public class TreasureHuntPanelView : CustomBehavior
{
    #region ReplaceCode

    /// <summary>
    /// A null param returns before any request is sent, so the panel stays empty. Otherwise param
    /// must convert to an int: 222402 selects mode 2 and any other value selects mode 1.
    /// </summary>
    public override void Init(object param)
    {
        if (param == null)
        {
            return;
        }
        int tid = Convert.ToInt32(param);
        nType = 1;
        if (tid == 222402)
        {
            nType = 2;
        }

        SendOpenMsg();
    }

    /// <summary>
    /// Every per-mode value used later is set here: the tab highlight, the luck maximum for SetBar,
    /// the help id, the record format key and the uid that ConversionClick opens. It reads pubDb
    /// and viewData, which Awake assigns. The data request is sent last, after maxLuckyNum is set,
    /// because the reply's SetBar divides by it.
    /// </summary>
    private void SendOpenMsg()
    {
        if (nType == 1)
        {
            SetButton(equip_spr);
            maxLuckyNum = pubDb._eqpHuntMaxLuck;
            helpId = 285;
            recordTip = "TreasureHunt_tip2";
            uid = 222411;
        }
        else
        {
            SetButton(gold_spr);
            maxLuckyNum = pubDb._diaHuntMaxLuck;
            helpId = 286;
            recordTip = "TreasureHunt_tip3";
            uid = 222412;
        }

        tip_lbl.text = Global.GetTip("P&T_H_P&8",maxLuckyNum);
        SetBgUI(nType == 1);
        viewData.Send_OpenInfo(nType);
        GameMoneyChange();
    }

    /// <summary>
    /// Keeps a single tab highlighted by resetting the previously selected sprite first. On the
    /// first call selectBtnSpr is null, so nothing is reset.
    /// </summary>
    private void SetButton(UISprite btnSpr)
    {
        if (selectBtnSpr != null)
        {
            selectBtnSpr.spriteName = unSelectBtnName;
        }

        selectBtnSpr = btnSpr;
        selectBtnSpr.spriteName = selectBtnName;
    }

    /// <summary>
    /// The pool-type drop-down button type_go is shown only in equipment mode, the only mode whose
    /// pools CreateType lists.
    /// </summary>
    private void SetBgUI(bool showEquip)
    {
        equipBg_go.SetActive(showEquip);
        goldBg_go.SetActive(!showEquip);
        type_go.SetActive(showEquip);
    }

    private void OnClickShowRecord()
    {
        string str;
        str = CreateRecord();
        UIManager.GetInstance().Open("treasurehuntrecordpanel", str);
    }

    /// <summary>
    /// Compares the owned count of the cost item with the price stored by OneClick or TenClick.
    /// Example: price 10 and 3 owned gives jewel 7, and the shop price is asked for those 7. If the
    /// buy tip is off, the draw is sent with whatever autoBuy value was last set. In the confirm
    /// window, the checkbox goes to GouCallBack, the right button to AutoBuy (which sends) and the
    /// left button to LCallBack (which does not).
    /// </summary>
    private void ShowNewTip()
    {
        int itemCount = InterMsg.InterItemDef.GetItemNum(clickTypeId);
        if (itemCount >= clickPrice)
        {
            viewData.Send_Lottery(nType, nCount,viewData.autoBuy);
        }
        else
        {
            if (viewData.mTreasureHuntBuyTip)
            {
                itemdefDB itemDB = JsonDB.Get_itemdefDB(clickTypeId);
                string itemName = EquipUtil.GetEffectLabelColor(itemDB._quality) + itemDB._name;
                int jewel = clickPrice - itemCount;
                int price = CheckFuncHelper.GetShopPrice(19008, clickTypeId, jewel);
                TipParam param = new TipParam();
                param.Text = Global.GetTip("TreasureHunt_tip1", itemName, price,jewel);
                param.GouFont = Global.GetTip("TIP_CJZP_TIP_4");
                param.GCallBack = GouCallBack;
                param.RCallBack = AutoBuy;
                param.LCallBack = LCallBack;
                MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, param, false);
            }
            else
            {
                viewData.Send_Lottery(nType, nCount,viewData.autoBuy);
            }
        }
    }

    private void SetDB(int key)
    {
        if (nType == 1)
        {
            SetEupipUI(key);
        }
        else
        {
            SetGoldUI(key);
        }
    }
    

    /// <summary>
    /// Entries are separated by '|' and fields by ';'. Field 0 is the pool number, 1 the item type,
    /// 2 the count and 5 the luck value, while fields 3 and 4 are not read. Example:
    /// "4;1001;2;0;0;50" stores pondDic[4] = {1001, 2, 50}. Empty entries are skipped, a repeated
    /// pool number overwrites the earlier one, and an entry with fewer than six fields throws.
    /// </summary>
    private void SetPondDic(string str)
    {
        string[] array = str.Split('|');
        for (int i = 0; i < array.Length; i++)
        {
            if (!string.IsNullOrEmpty(array[i]))
            {
                string[] item = array[i].Split(';');
                int pond = Convert.ToInt32(item[0]);
                int typeID = Convert.ToInt32(item[1]);
                int num = Convert.ToInt32(item[2]);
                int luck = Convert.ToInt32(item[5]);
                int[] param = new int[3] {typeID,num,luck};

                if (pondDic.ContainsKey(pond))
                {
                    pondDic[pond] = param;
                }
                else
                {
                    pondDic.Add(pond, param);
                }

            }
        }
    }
    
    /// <summary>
    /// Big awards fill at most two slots (t &lt; 2), so any further entries are ignored, and unused
    /// big slots are hidden before the grid is repositioned. Normal awards fill award_tf's children
    /// in order up to childCount. Children past the end of the list are not hidden and keep what
    /// they showed before.
    /// </summary>
    private void SetShowAward(DBVector2[] infoArr, bool isBig)
    {
        int t =0;
        int b=0;
        for (int i = 0; i < infoArr.Length; i++)
        {
            if (isBig&&t<2)
            {
                CreateItem(awardArr[t], infoArr[i]);
                awardArr[t].parent.gameObject.AFShow();
                t++;
            }
            else if (!isBig&&b<award_tf.childCount)
            {
                CreateItem(award_tf.GetChild(b), infoArr[i]);
                b++;
            }
        }

        if (isBig)
        {
            for (int i = t; i < awardArr.Length; i++)
            {
                awardArr[i].parent.gameObject.AFHide();
            }
            bigAward_grid.Reposition();
        }
    }

    /// <summary>
    /// Reuses the PubItemView already under the slot when there is one, so repeated refreshes
    /// update icons in place instead of stacking new ones.
    /// </summary>
    private void CreateItem(Transform parent, DBVector2 arr)
    {
        UtilItemParam param = new UtilItemParam();
        param.mTypeID = arr._key;
        param.mZipNum = arr._value;
        param.mParent = parent;
        if (parent.childCount > 0)
        {
            parent.GetChild(0).GetComponent<PubItemView>().Create(param);
        }
        else
        {
            Global.uiMsgReceive.CreatPubItem(param);
        }
        mTestId++;
    }

    /// <summary>
    /// Equipment mode reads its awards and pools from the row keyed by the server's pool key and
    /// its costs from pubDb._eqpHuntConsume. SetGoldUI follows the same steps with the diamond
    /// tables.
    /// </summary>
    private void SetEupipUI(int key)
    {
        EquipTreasureHuntDB dB;
        dB = JsonDB.Get_EquipTreasureHuntDB(key);
        SetPondDic(dB._pond);
        SetShowAward(dB._award, true);
        SetShowAward(dB._normal_award, false);
        SetPrice(pubDb._eqpHuntConsume);
    }

    private void SetGoldUI(int key)
    {
        DiamondTreasureHuntDB dB;
        dB = JsonDB.Get_DiamondTreasureHuntDB(key);
        SetPondDic(dB._pond);
        SetShowAward(dB._award, true);
        SetShowAward(dB._normal_award, false);
        SetPrice(pubDb._diaHuntConsume);
    }

    /// <summary>
    /// Walks the equipment config keys from last to first and lists only rows whose _needLevel is
    /// at or below the player's level. Existing rows in typeList are reused and relabelled, and
    /// rows beyond them are cloned from the typeItem_go template. The key is stored as the row's
    /// GameObject name so OnClickTypeItem can parse it back. Surplus rows are hidden, which matters
    /// when the method reruns on LEVELUP.
    /// </summary>
    private void CreateType()
    {
        int server_level = Global.mInterClient.mMainCharacter.mLevel;
        int child_con=0;
        List<int> keyList = JsonDB.EquipTreasureHuntDBDict.Keys.ToList();
        
        for(int i=keyList.Count-1;i>=0;i--)
        {
            EquipTreasureHuntDB dB = JsonDB.Get_EquipTreasureHuntDB(keyList[i]);
            if (server_level>= dB._needLevel)
            {
                if (child_con < typeList.Count)
                {
                    Transform tran = typeList[child_con];
                    tran.name = keyList[i].ToString();
                    tran.Find("typeItem|lbl").GetComponent<UILabel>().text = dB._name;
                    tran.gameObject.AFShow();
                }
                else
                {
                    // The template's label is set before cloning so the new row carries the name.
                    // Only new rows get the click listener, because reused rows already got it
                    // when they were created.
                    typeItem_lbl.text = dB._name;
                    Transform newTran = Global.AddWidget<Transform>(type_tf,typeItem_go);
                    UIEventListener.Get(newTran.gameObject).onClick = OnClickTypeItem;
                    newTran.gameObject.name = keyList[i].ToString();
                    typeList.Add(newTran);
                }
                child_con++;
            }
        }

        for (int i = child_con; i < typeList.Count; i++)
        {
            typeList[i].gameObject.AFHide();
        }

        type_tf.GetComponent<UIGrid>().Reposition();
    }
    
    /// <summary>
    /// Updates the label at once, but the pool contents only change when the server's
    /// ChangePondSucc reply reaches Result_ChangePond.
    /// </summary>
    private void OnClickTypeItem(GameObject go)
    {
        EquipTreasureHuntDB dB;
        selectEquipType = Convert.ToInt32(go.name);
        viewData.Send_ChangePond(nType, selectEquipType);
        dB = JsonDB.Get_EquipTreasureHuntDB(selectEquipType);
        type_lbl.text = dB._name;
        DropDownMaskClick();
    }

    /// <summary>
    /// Example: have 30 with maxLuckyNum 100 shows "30/100" and a fill of 0.3. The division is done
    /// in float, so the fill is not truncated to 0.
    /// </summary>
    private void SetBar(float have)
    {
        barNum_lbl.text = StringHelper.BuildString(have, "/", maxLuckyNum);
        float t = have / (float)maxLuckyNum;
        bar_spr.fillAmount = t;
    }

    /// <summary>
    /// Only diamond mode shows a refresh countdown, and equipment mode clears the label. nTime
    /// keeps the value either way.
    /// </summary>
    private void SetTime(int time)
    {
        nTime = time;
        if (nType == 1)
        {
            refreshTime_lbl.text ="";
        }
        else
        {
            refreshTime_lbl.text = Global.GetTip("TreasureHuntRefreshTime", nTime);
        }
    }

    /// <summary>
    /// Iterates from the end so the newest records come first, since lottery results are appended
    /// to recordList. A record whose item id has no config row yields an empty string but still
    /// adds a line break. Example: records A then B produce "B\nA".
    /// </summary>
    private string CreateRecord()
    {
        string record = "";
        for (int i = recordList.Count -1 ; i >= 0; i--)
        {
            itemdefDB dB = JsonDB.Get_itemdefDB(recordList[i].nItemID);
            string str="";
            if (dB != null)
            {
                str = Global.GetTip(recordTip, StringHelper.GetShortName(recordList[i].sName), EquipUtil.GetEffectLabelColor(dB._quality) + dB._name);
            }
            
            if (record == "")
            {
                record = str;
            }
            else
            {
                record = StringHelper.BuildString(record, "\n", str);
            }
        }
        return record;
    }

    /// <summary>
    /// Refreshes the owned/needed counts after a draw, using the cost ids and amounts stored by
    /// SetPrice.
    /// </summary>
    private void RefreshPriceNum()
    {
        int num = InterMsg.InterItemDef.GetItemNum(onePriceTypeId);
        onePrice_lbl.text = StringHelper.BuildString(num,"/",onePriceNum);

        num = InterMsg.InterItemDef.GetItemNum(tenPriceTypeId);
        tenPrice_lbl.text = StringHelper.BuildString(num, "/", tenPriceNum);

    }

    /// <summary>
    /// Each '|' entry is "pd;typeID;num". A pd of 1 sets up the single-draw button and any other pd
    /// sets up the ten-draw button, so a later entry for the same button overwrites the earlier
    /// one. Unlike SetPondDic, empty entries are not skipped, so a trailing '|' makes
    /// Convert.ToInt32 throw.
    /// </summary>
    private void SetPrice(string str) 
    {
        string[] array = str.Split('|');
        foreach (string a in array)
        {
            string[] item = a.Split(';');
            int pd = Convert.ToInt32(item[0]);
            int typeID = Convert.ToInt32(item[1]);
            int num = Convert.ToInt32(item[2]);
            UISprite icon;
            UILabel lab;
            if (pd == 1)
            {
                icon = oneIcon_spr;
                lab = onePrice_lbl;
                onePriceTypeId = typeID;
                onePriceNum = num;
            }
            else
            {
                icon = tenIcon_spr;
                lab = tenPrice_lbl;
                tenPriceTypeId = typeID;
                tenPriceNum = num;
            }

            DynamicIconAtlasManager._instance.SetSprite(item[1], icon);
            int itemNum = InterMsg.InterItemDef.GetItemNum(typeID);
            lab.text = StringHelper.BuildString(itemNum, "/", num);
        }
    }

    /// <summary>
    /// Waits the cached delay, then maps each drawn pool number to its {typeID, count, luck} entry,
    /// skipping numbers not in pondDic. The result panel also receives nCount and the last click's
    /// cost item and price.
    /// </summary>
    private IEnumerator ShowLotterPanel(List<int> numberList)
    {
        yield return WaitForSecondsCache.WaitForSeconds_03;
        List<int[]> itemParam = new List<int[]>();
        for(int i=0;i<numberList.Count;i++)
        {
            if (pondDic.ContainsKey(numberList[i]))
            {
                int[] param = pondDic[numberList[i]];
                itemParam.Add(param);
            }
        }
        UIManager.GetInstance().Open("treasurehuntgetitempanel", null,0,null, (GameObject go,object p) =>
        {
            getItemView = go.GetComponent<TreasureHuntGetItemPanelView>();
            getItemView.InitInfo(nCount, itemParam, clickTypeId, clickPrice);
        });
    }
    #endregion

    #region MsgResponse

    /// <summary>
    /// Shows the score that belongs to the current mode, so it is called again whenever nType
    /// changes and whenever the money message arrives.
    /// </summary>
    private void GameMoneyChange(object param = null)
    {
        if (nType == 1)
        {
            score_lbl.text=Global.GetTip("P&B_T_T_P&1", StringHelper.GetMoneyShortNum(Global.mInterClient.mMainCharacter.mEquipTreasureHuntScore, 1000000L));
        }
        else
        {
            score_lbl.text = Global.GetTip("P&B_T_T_P&1", StringHelper.GetMoneyShortNum(Global.mInterClient.mMainCharacter.mDiamondTreasureHuntScore, 1000000L));
        }
    }

    /// <summary>
    /// Drops replies for the other mode so that a late reply after a tab switch cannot overwrite
    /// the view. recordList is replaced wholesale here, while lottery results only append to it. In
    /// equipment mode the key also identifies the selected pool, so the drop-down label follows it.
    /// </summary>
    private void Update_OpenInfo(object param)
    {
        TreasureHunt.S_C_SendPanelData info;
        info = param as TreasureHunt.S_C_SendPanelData;
        if (nType != info.nType)
        {
            return;
        }
        SetBar(info.nLuckVal);
        SetDB(info.nKey);
        SetTime(info.nRefreshDay);
        recordList = info.recordList;
        if (info.nType == 1)
        {
            selectEquipType = info.nKey; 
            EquipTreasureHuntDB dB = JsonDB.Get_EquipTreasureHuntDB(selectEquipType);
            type_lbl.text = dB._name;
        }
    }

    /// <summary>
    /// There is no mode check here. Stopping the running coroutine first means that when results
    /// arrive in quick succession, only the latest one opens the result panel.
    /// </summary>
    private void Result_LotteryInfo(object param)
    {
        TreasureHunt.S_C_LotteryResult info;
        info = param as TreasureHunt.S_C_LotteryResult;
        for (int i = 0; i < info.recordList.Count; i++)
        {
            recordList.Add(info.recordList[i]);
        }
        SetBar(info.nLuckVal);
        if (co != null)
        {
            StopCoroutine(co);
        }
         co = StartCoroutine(ShowLotterPanel(info.nNumber));
        RefreshPriceNum();
    }

    private void Result_ChangePond(object param)
    {
        TreasureHunt.S_C_ChangePondSucc info;
        info = param as TreasureHunt.S_C_ChangePondSucc;
        if(nType != info.nType)
        {
            return;
        }
        SetDB(info.nKey);
    }

    /// <summary>
    /// A ticked box means "don't ask again", so the confirm window stops appearing in ShowNewTip.
    /// </summary>
    private void GouCallBack(bool select)
    {
        viewData.mTreasureHuntBuyTip = !select;
    }

    /// <summary>
    /// Remembers auto-buy for later draws and then draws immediately. LCallBack clears the flag
    /// without drawing.
    /// </summary>
    private void AutoBuy()
    {
        viewData.autoBuy = 1;
        viewData.Send_Lottery(nType, nCount, viewData.autoBuy);
    }

    private void LCallBack()
    {
        viewData.autoBuy = 0;
    }

    private void FRESH_RED_POINT(object param = null)
    {
        equipRp_go.SetActive(RedPointTipsData.HasRedPoint(222401));
        goldRp_go.SetActive(RedPointTipsData.HasRedPoint(222402));
    }

    private void LEVELUP(object param = null)
    {
        CreateType();
    }

    /// <summary>
    /// Reuses nCount, clickTypeId and clickPrice left by the last OneClick or TenClick, so it
    /// repeats the same kind of draw.
    /// </summary>
    private void LotteryAgain(object param)
    {
        ShowNewTip();
    }
    #endregion

    #region MonoBehaviour

    private void AddUIListeners()
    {
        UIEventListener.Get(close_go).onClick = CloseClick;
        UIEventListener.Get(help_go).onClick = HelpClick;
        UIEventListener.Get(gold_go).onClick = GoldClick;
        UIEventListener.Get(equip_go).onClick = EquipClick;
        UIEventListener.Get(one_go).onClick = OneClick;
        UIEventListener.Get(ten_go).onClick = TenClick;
        UIEventListener.Get(record_go).onClick = RecordClick;
        UIEventListener.Get(conversion_go).onClick = ConversionClick;
        UIEventListener.Get(type_go).onClick = TypeClick;
        UIEventListener.Get(dropDownMask_go).onClick = DropDownMaskClick;
    }

    /// <summary>
    /// Each key and handler here must match a RemoveListeners entry, since OnDestroy only undoes
    /// what is listed there.
    /// </summary>
    private void AddListeners()
    {
        MsgDispatch.AddListener("TreasureHunt_OpenInfo", Update_OpenInfo);
        MsgDispatch.AddListener("TreasureHunt_LotteryResult", Result_LotteryInfo);
        MsgDispatch.AddListener("TreasureHunt_ChangePondSucc", Result_ChangePond);
        MsgDispatch.AddListener("TreasureHunt_Again", LotteryAgain);
        MsgDispatch.AddListener(LocalMsgType.FRESH_RED_POINT, FRESH_RED_POINT);
        MsgDispatch.AddListener(LocalMsgType.LEVELUP, LEVELUP);
        MsgDispatch.AddListener(175, GameMoneyChange);
    }

    private void RemoveListeners()
    {
        MsgDispatch.RemoveListener("TreasureHunt_OpenInfo", Update_OpenInfo);
        MsgDispatch.RemoveListener("TreasureHunt_LotteryResult", Result_LotteryInfo);
        MsgDispatch.RemoveListener("TreasureHunt_ChangePondSucc", Result_ChangePond);
        MsgDispatch.RemoveListener("TreasureHunt_Again", LotteryAgain);
        MsgDispatch.RemoveListener(LocalMsgType.FRESH_RED_POINT, FRESH_RED_POINT);
        MsgDispatch.RemoveListener(LocalMsgType.LEVELUP, LEVELUP);
        MsgDispatch.RemoveListener(175, GameMoneyChange);
    }

    /// <summary>
    /// Fills the two big-award slots that SetShowAward indexes and loads the config row that
    /// SendOpenMsg reads. Listeners are added here, so replies can be handled as soon as the
    /// component exists.
    /// </summary>
    private void Awake()
    {
        awardArr[0] = award1_tf;
        awardArr[1] = award2_tf;
        pubDb = JsonDB.Get_TreasureHuntPublicDB(1);
        selectBtnName = "img_xb_xz";
        unSelectBtnName = "img_xb_wxz";
        viewData = ModelManager.Instance.Get<DataLibrary.TreasureHuntSytemViewData>();
        AddUIListeners();
        AddListeners();
    }

    /// <summary>
    /// Builds the pool list and red points once, and after that LEVELUP and FRESH_RED_POINT keep
    /// them current.
    /// </summary>
    private void Start()
    {
        CreateType();
        FRESH_RED_POINT();
    }

    private void OnDestroy()
    {
        RemoveListeners();
    }

    /// <summary>
    /// Also called after a pool type is picked, so the drop-down closes and the arrow flips back.
    /// </summary>
    public void DropDownMaskClick(GameObject go = null)
    {
        dropDown_go.SetActive(false);
        PlaySound();
        arrow_spr.flip = UIBasicSprite.Flip.Nothing;
    }

    public void TongqianClick(GameObject go)
    {
    }

    public void YinbiClick(GameObject go)
    {
    }

    public void JintiaoClick(GameObject go)
    {
    }

    public void YuanbaoClick(GameObject go)
    {
    }

    public void CloseClick(GameObject go = null)
    {
        UIManager.GetInstance().Close("treasurehuntpanel");
        PlaySound();
    }

    
    public void HelpClick(GameObject go)
    {
        PlaySound();
        Global.ShowHelp(helpId);
    }

    
    public void GoldClick(GameObject go)
    {
        nType = 2;
        SendOpenMsg();
        PlaySound();
    }

    public void EquipClick(GameObject go)
    {
        nType = 1;
        SendOpenMsg();
        PlaySound();
    }

    
    public void OneClick(GameObject go)
    {
        PlaySound();
        nCount = 1;
        clickTypeId = onePriceTypeId;
        clickPrice = onePriceNum;
        ShowNewTip();
    }

    
    public void TenClick(GameObject go)
    {
        PlaySound();
        nCount = 10;
        clickTypeId = tenPriceTypeId;
        clickPrice = tenPriceNum;
        ShowNewTip();
    }

    
    public void RecordClick(GameObject go)
    {
        PlaySound();
        OnClickShowRecord();
    }

    
    /// <summary>
    /// Opens the panel for the uid chosen by SendOpenMsg for the current mode, then closes this
    /// panel.
    /// </summary>
    public void ConversionClick(GameObject go)
    {
        SystemOpenUtil.OpenPanel(uid, null,false);
        CloseClick();
    }

    
    public void TypeClick(GameObject go)
    {
        PlaySound();
        dropDown_go.SetActive(true);
        arrow_spr.flip = UIBasicSprite.Flip.Vertically;
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
    #endregion

        #region Fields
        public UIGrid bigAward_grid;
        public UnityEngine.GameObject dropDownMask_go;
        public UILabel tongqian_lbl;
        public UnityEngine.GameObject tongqian_go;
        public UISprite tongqianIcon_spr;
        public UILabel yinbi_lbl;
        public UnityEngine.GameObject yinbi_go;
        public UISprite yinbiIcon_spr;
        public UILabel jintiao_lbl;
        public UnityEngine.GameObject jintiao_go;
        public UISprite jintiaoIcon_spr;
        public UILabel yuanbao_lbl;
        public UnityEngine.GameObject yuanbao_go;
        public UISprite yuanbaoIcon_spr;
        public UnityEngine.GameObject dropDown_go;
        public UnityEngine.GameObject typeItem_go;
        public UILabel typeItem_lbl;
        public UISprite dropDownbg_spr;
        public UIScrollView type_sv;
        public UnityEngine.Transform type_tf;
        public UnityEngine.GameObject close_go;
        public UILabel barNum_lbl;
        public UISprite bar_spr;
        public UnityEngine.GameObject help_go;
        public UnityEngine.GameObject gold_go;
        public UILabel gold_lbl;
        public UISprite gold_spr;
        public UnityEngine.GameObject goldRp_go;
        public UnityEngine.GameObject equip_go;
        public UILabel equip_lbl;
        public UnityEngine.GameObject equipRp_go;
        public UISprite equip_spr;
        public UILabel onePrice_lbl;
        public UISprite oneIcon_spr;
        public UnityEngine.GameObject one_go;
        public UILabel tenPrice_lbl;
        public UISprite tenIcon_spr;
        public UnityEngine.GameObject ten_go;
        public UILabel score_lbl;
        public UnityEngine.GameObject record_go;
        public UnityEngine.GameObject conversion_go;
        public UnityEngine.Transform award_tf;
        public UnityEngine.Transform award2_tf;
        public UnityEngine.Transform award1_tf;
        public UILabel tip_lbl;
        public UnityEngine.GameObject equipBg_go;
        public UnityEngine.GameObject goldBg_go;
        public UILabel refreshTime_lbl;
        public UnityEngine.GameObject type_go;
        public UILabel type_lbl;
        public UISprite arrow_spr;
        private DataLibrary.TreasureHuntSytemViewData viewData;
        private UISprite selectBtnSpr;
        private string selectBtnName;
        private string unSelectBtnName;
        private UnityEngine.Transform[] awardArr;
        /// <summary>
        /// Maps pool number to {typeID, count, luck}, filled by SetPondDic and read by
        /// ShowLotterPanel.
        /// </summary>
        private System.Collections.Generic.Dictionary<int, int[]> pondDic;
        /// <summary>
        /// 1 is equipment mode and 2 is diamond mode, and every per-mode branch in this class tests
        /// it.
        /// </summary>
        private int nType;
        private int maxLuckyNum;
        private TreasureHuntPublicDB pubDb;
        private int nTime;
        private int onePriceTypeId;
        private int onePriceNum;
        private int tenPriceTypeId;
        private int tenPriceNum;
        private int clickTypeId;
        private int clickPrice;
        private int nCount;
        private int selectEquipType;
        private System.Collections.Generic.List<UnityEngine.Transform> typeList;
        /// <summary>
        /// Holds draw records: replaced by open info, extended by lottery results and read
        /// newest-first by CreateRecord.
        /// </summary>
        private System.Collections.Generic.List<TreasureHunt.ServerRecord> recordList;
        private TreasureHuntGetItemPanelView getItemView;
        private UnityEngine.Coroutine co;
        private string recordTip;
        private int helpId;
        private int uid;
        private int mTestId;
        #endregion Fields

        #region Constructors

        /// <summary>
        /// nType starts at 1, so handlers that run before Init or a tab click treat the panel as
        /// being in equipment mode. The award array is sized 2 to match the two big-award slots.
        /// </summary>
        public TreasureHuntPanelView()
        {
            this.awardArr = new UnityEngine.Transform[2];
            this.pondDic = new System.Collections.Generic.Dictionary<int, int[] >();
            this.nType = 1;
            this.typeList = new System.Collections.Generic.List<UnityEngine.Transform>();
            this.recordList = new System.Collections.Generic.List<TreasureHunt.ServerRecord>();
            this.recordTip = "";
        }
        #endregion Constructors
    }
