/*
 * Drives one slot of a bag or warehouse scroll list: it shows the slot's lock state or its item,
 * and turns clicks into game actions. DataConfig picks the slot's data from a shared static list
 * and passes it to SetInfo. SetInfo then either hides the item or builds a PubItemView whose
 * single and double click callbacks point back here. A single click only runs after a 0.3 second
 * wait, so that a double click can cancel it. It then toggles decomposition selection or opens an
 * item tips view with context buttons, and each button's callback sends a server request or opens
 * a panel.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using ObnoRio;
using ProtoBuf;
using XLua;
//装备和道具的单项
[Hotfix]
public class roleBagItemView : NGUIScrollItemBase
{
    /// <summary>
    /// Written by ShowLock and read by OnBgClick to decide which alert or purchase request a click
    /// on the lock overlay produces.
    /// </summary>
    private UtilBagLockType lockType;
    /// <summary>
    /// For every lock type this holds the slot data's unLockNeedVipLv, which is used as the level
    /// in the alerts and as buyNum in purchase requests.
    /// </summary>
    private int lockParam;
    //点击后是否进行了双击事件
    private bool IsDoubleClicked = false;
    private bool inDecompose = false;
    /// <summary>
    /// Slot position of the shown item, int.MaxValue until one is shown; SetInfo writes this and
    /// mTypeID only when the slot holds a known item, so an emptied slot keeps the previous values.
    /// </summary>
    private int mPosition =int.MaxValue;
    public int mTypeID;
    private int targetpos = int.MaxValue;
    /// <summary>
    /// Created once in CreateItem and reused through Create on later refreshes, so a recycled
    /// scroll item does not create a second view.
    /// </summary>
    private PubItemView itemView = null;
    private BagItemParam itemParam;
    private InterMsg.InterItemDef mInterItemDef;
    /// <summary>
    /// Set through OtherFun; it has to be set before DataConfig runs, because it picks which static
    /// list the index reads from.
    /// </summary>
    private bool IsWarehouse;//是否是仓库
    public UISprite tag_spr;
    public GameObject bg_go;
    public GameObject select_go;
    public Transform item_tf;
    public GameObject null_go;
    public GameObject lock_go;
    public UILabel lock_lbl;
    /// <summary>
    /// Names the GameObject after the index and reads the slot data from the warehouse or bag list
    /// by that same index, so the index has to be inside that list's range.
    /// </summary>
    public override void DataConfig(int index)
    {
        name = index + "";
        if (IsWarehouse == true)
        {
            itemParam = EquipDepotView.warehouseParamList[index];
        }
        else
        {
            itemParam = EquipBagView.bagParamList[index];
        }
        SetInfo(itemParam);
    }
    public BagItemParam GetParam()
    {
        return itemParam;
    }
    /// <summary>
    /// Attached to lock_go's click in AddListeners. Level, VIP and depot VIP locks only show a tip
    /// with the required value. Buy locks send a price request for lockParam cells, message 101 for
    /// bag cells and 103 for depot cells.
    /// </summary>
    public void OnBgClick(GameObject go = null)
    {
        if(lockType == UtilBagLockType.Level)
        {
            Global.Alert(Global.GetTip("ID_BAG_LOCK_ITEM_INFO1",new object[]{lockParam}),false);
        }
        else if(lockType == UtilBagLockType.VipLevel)
        {
            Global.Alert(Global.GetTip("ID_BAG_LOCK_ITEM_INFO2",new object[]{lockParam}),false);
        }
        else if(lockType == UtilBagLockType.Buy)
        {
            //购买背包格子
            bagdepotsystem.c_s_get_buy_bagCell_price msgData = new bagdepotsystem.c_s_get_buy_bagCell_price();
            msgData.buyNum = lockParam;
            Global.SendLuaMsg("bagdepot", 101, msgData);
        }
        else if(lockType == UtilBagLockType.DepotVipLevel)
        {
            Global.Alert(Global.GetTip("ID_BAG_LOCK_ITEM_INFO4",new object[]{lockParam}),false);    
        }
        else if(lockType == UtilBagLockType.DepotBuy)
        {
            //购买仓库格子
             bagdepotsystem.c_s_get_buy_depotCell_price msgData = new bagdepotsystem.c_s_get_buy_depotCell_price();
            msgData.buyNum = lockParam;
            Global.SendLuaMsg("bagdepot", 103, msgData);
        }
        
    }
    public override void OtherFun(object param)
    {
        // The scroll list's extra parameter is turned into a bool, which makes a slot a warehouse
        // slot.
        IsWarehouse = Convert.ToBoolean(param);
    }
    private void SetInfo(BagItemParam param)
    {
        // The lock overlay is updated before the item, so an empty slot still shows its lock
        // state.
        ShowLock(param.lockType, param.unLockNeedVipLv);
        tag_spr.spriteName = "";

        // Both a missing item and a type ID with no entry in the item description table count as
        // an empty slot: the selection flag is cleared and the item transform is hidden.
        if (param.it == null || InterClient.mItemDesp2.ContainsKey(itemParam.it.mTypeID) == false)
        {
            itemParam.isSelect = false;
            SetSelectGo(false);
            item_tf.gameObject.AFHide();
        }
        else 
        {
            mInterItemDef = InterClient.mItemDesp2[itemParam.it.mTypeID];
            mPosition = itemParam.it.mPosition;
            mTypeID = itemParam.it.mTypeID;
            CreateItem(param.it);
        }

        // For an empty slot this is always false, because isSelect was cleared above.
        SetSelectGo(param.isSelect);
    }
    public void SetSelectGo(bool isShow)
    {
        select_go.SetActive(isShow);
    }
    /// <summary>
    /// The local itemParam here shadows the field and holds only view settings; the click callbacks
    /// route the view's single and double clicks back into this class.
    /// </summary>
    private void CreateItem(InterMsg.InterItem it)
    {
        item_tf.gameObject.AFShow();
        UtilItemParam itemParam = new UtilItemParam();
        itemParam.mParent = item_tf;
        itemParam.mTypeID = it.mTypeID;
        itemParam.mItem = it;
        itemParam.IsBagItem = true;
        
        itemParam.BgClick = this.OnClickItem;
        itemParam.BGDoubleClick = this.Double_Click;
        itemParam.ShowTag = true;
        if (itemView != null)
        {
            itemView.Create(itemParam);
        }
        else
        {
            itemView = Global.uiMsgReceive.CreatPubItem(itemParam);
        }
    }
    /// <summary>
    /// Stores the lock type and parameter for OnBgClick. Level and VIP locks show their required
    /// value in the label, buy locks show the overlay with no text, and None hides it. A type not
    /// listed in the switch leaves the overlay as it was.
    /// </summary>
    private void ShowLock(UtilBagLockType lock_type,int param =0)
    {
        lockType = lock_type;
        lockParam = param;
        switch (lock_type)
        {
            case UtilBagLockType.None:
                {
                    lock_go.AFHide();
                    lock_lbl.text = "";
                }
                break;
            case UtilBagLockType.Level:
                {
                    lock_go.AFShow();
                    lock_lbl.text = Global.GetTip("B_N_I_D_1", lockParam);
                }
                break;
            case UtilBagLockType.VipLevel:
                {
                    lock_go.AFShow();
                    lock_lbl.text = Global.GetTip("B_N_I_D_2", lockParam);
                }
                break;
            case UtilBagLockType.Buy:
                {
                    lock_go.AFShow();
                    lock_lbl.text = "";
                }
                break;
            case UtilBagLockType.DepotVipLevel:
                {
                    lock_go.AFShow();
                    lock_lbl.text = Global.GetTip("B_N_I_D_2", lockParam);
                }
                break;
            case UtilBagLockType.DepotBuy:
                {
                    lock_go.AFShow();
                    lock_lbl.text = "";
                }
                break;
        }
    }
    /// <summary>
    /// Resets the double click flag and starts the delayed single click check; each click starts
    /// its own coroutine.
    /// </summary>
    public void OnClickItem(PubItemView view = null)
    {
        IsDoubleClicked = false;
        StartCoroutine(WaitCheckIsDoubleClick());
    }

    /// <summary>
    /// Waits one frame per loop iteration and adds up deltaTime until more than 0.3 seconds have
    /// passed, about 19 frames at 60 fps. If Double_Click sets IsDoubleClicked first, the coroutine
    /// ends with no action. The timer is checked before the flag, so a double click that lands in
    /// the frame where the timer passes 0.3 still lets the single click action run.
    /// </summary>
    IEnumerator WaitCheckIsDoubleClick()
    {
        float timer = 0f;
        while(true)
        {
            yield return 1;
            timer += Time.deltaTime;
            if (timer > 0.3f)
            {
                break;
            }
            //点击后是否双击了
            if (IsDoubleClicked)
            {
                yield break;
            }
        }
            PlaySound();
            if (inDecompose)
            {
                AllaNor.MsgDispatch.SendMsg("EQItem_Remove_DecomposeItem", mPosition);
            }
            else
            {
                // While the quick sell decomposition view is open, a click toggles this item in
                // the decomposition set, but only when its config has a decompose value other than
                // "-1".
                if (QuickSellView.instance && QuickSellView.instance.isDecomposeOpen)
                {
                    if (mInterItemDef != null && mInterItemDef._DB._decompose != "-1")
                    {
                        itemParam.isSelect = !itemParam.isSelect;
                        if (itemParam.isSelect)
                        {
                            AllaNor.MsgDispatch.SendMsg("EQItem_Add_DecomposeItem", mPosition);
                        }
                        else
                        {
                            AllaNor.MsgDispatch.SendMsg("EQItem_Remove_DecomposeItem", mPosition);
                        }
                        SetSelectGo(itemParam.isSelect);
                    }
                }
                else if (EquipDepotView.instance && EquipDepotView.instance.depotIsOpen && !InterMsg.InterItemDef.IsDepotPos(mPosition))
                {
                    Dictionary<string, object> data = new Dictionary<string, object>();
                    data.Add("typeid", mTypeID);

                    if (itemParam.it != null)
                        data.Add("interitem", itemParam.it);

                    List<UtilButtonParam> buttons = new List<UtilButtonParam>();
                    UtilButtonParam depot = new UtilButtonParam();
                    depot.ButtonFont = Global.GetTip("p_10172");
                    depot.CallBack = PutToDepot;
                    buttons.Add(depot);
                    data.Add("buttons", buttons);
                    AllaNor.MsgDispatch.SendMsg("ItemTipsViewData_ShowTips", data);
                }
                else
                {
                    Dictionary<string, object> data = new Dictionary<string, object>();
                    data.Add("typeid", mTypeID);

                    if (itemParam.it != null)
                        data.Add("interitem", itemParam.it);

                    List<UtilButtonParam> buttons = new List<UtilButtonParam>();

                    // Items in a depot or treasure depot get only a button to move them back to
                    // the bag; the other buttons below are built only for bag positions.
                    if (InterMsg.InterItemDef.IsDepotPos(mPosition) || InterMsg.InterItemDef.IsTreasureDepotPos(mPosition))
                    {
                        UtilButtonParam putbackpack = new UtilButtonParam();
                        putbackpack.ButtonFont = Global.GetTip("U_D_O_P_2");
                        putbackpack.CallBack = PutToEquip;
                        buttons.Add(putbackpack);
                    }
                    else if (InterMsg.InterItemDef.IsBagPos(mPosition))
                    {
                        //如果这个道具有效果则加一个使用按钮
                        if (mInterItemDef != null && mInterItemDef._DB._use_type > 0)
                        {
                            UtilButtonParam use = new UtilButtonParam();
                            use.ButtonFont = (InterMsg.InterItemDef.IsMaterial(mTypeID) ? Global.GetTip("Use_tip") : Global.GetTip("p_10167"));
                            use.CallBack = Use_Click;
                            buttons.Add(use);

                            // Batch use and use all appear only for types that allow them and only
                            // when the stack holds more than one item.
                            if (InterMsg.InterItemDef.CouldUseBatch(mInterItemDef) && itemParam.it != null && itemParam.it.mZipNum > 1)
                            {
                                UtilButtonParam batchUse = new UtilButtonParam();
                                batchUse.ButtonFont = Global.GetTip("p_10184");
                                batchUse.CallBack = BatchUseClick;
                                buttons.Add(batchUse);
                            }

                            //一键使用
							if (InterMsg.InterItemDef.CouldUseAll(mInterItemDef) && itemParam.it != null && itemParam.it.mZipNum > 1)
							{
								UtilButtonParam oneKyeUse = new UtilButtonParam();
								oneKyeUse.ButtonFont = Global.GetTip("ZZDA_P_1");
								oneKyeUse.CallBack = OneKeyUse_Click;
								buttons.Add(oneKyeUse);
							}
                            
                        }

                        //如果是装备且未锻造过，则显示拍售
                        if (itemParam.it != null && EquipUtil.IsItemInBag(itemParam.it.mPosition))
                        {
                            bool canToShelve = true;
                            if (InterMsg.InterItemDef.IsEquip(mTypeID))
                            {
								//装备强化过多少次不可以显示
								if (itemParam.it.mSubUpgradeCount > 0 || itemParam.it.mUpgradeCount > 0 ||
								   itemParam.it.mWashPrayAdd1 > 0 || itemParam.it.mWashPrayAdd2 > 0 ||
								   itemParam.it.mWashPrayAdd3 > 0 || itemParam.it.mWashPrayAdd4 > 0 ||
								   itemParam.it.mWashPrayAdd5 > 0 || itemParam.it.mWashPrayAdd6 > 0 )
                                {
                                    canToShelve = false;
                                }
                            }
                            if (canToShelve && InterMsg.InterItemDef.CheckItemFlag(itemParam.it.mItemFlags, InterMsg.InterItemDef.ItemFlag.Bind) == false && InterMsg.InterItemDef.CanPutaway(mTypeID))
                            {
                                UtilButtonParam auction = new UtilButtonParam();
                                auction.ButtonFont = Global.GetTip("Good_putaway_tip");
                                auction.CallBack = GotoAucitonShelvePanel;
                                buttons.Add(auction);
                            }
                        }

                        //如果是装备，就拥有合成
                        if (InterMsg.InterItemDef.IsEquip(mTypeID))
                        {
                            if (SystemOpenUtil.CheckSystemOpen(104802) && SystemOpenUtil.CheckUIDOpen("104802") && JsonDB.Get_EquipFusionDB(mTypeID) != null)
                            {
                                UtilButtonParam composeEquip = new UtilButtonParam();
                                composeEquip.ButtonFont = Global.GetTip("M_S_P_1");
                                composeEquip.CallBack = OpenEquipComposePanel;
                                buttons.Add(composeEquip);
                            }
                        }
                        else 
                        {
                            //非装备的新合成
                            bool bFind = false;
                            // Looks through every fusion recipe for one that consumes this type
                            // ID. bFind breaks the outer loop at the first match, so at most one
                            // compose button is added.
                            foreach (var item in JsonDB.FusionSystemDBDict.Values)
                            {
                                if (item._consume.Length == 0)
                                {
                                    continue;
                                }
                                for (int i = 0; i < item._consume.Length; i++)
                                {
                                    if (item._consume[i]._key == mTypeID)
                                    {
                                        UtilButtonParam composeEquip = new UtilButtonParam();
                                        composeEquip.ButtonFont = Global.GetTip("M_S_P_1");
                                        composeEquip.CallBack = HeCheng_Click;
                                        buttons.Add(composeEquip);
                                        bFind = true;
                                        break;
                                    }
                                }
                                if (bFind)
                                {
                                    break;
                                }
                            }
                        }
                        // Capes always get train and wash buttons. The compose button is added
                        // when the public config names a cape decompose item other than "0", or
                        // otherwise when any cape attribute position is above level 1.
                        if (InterMsg.InterItemDef.IsCapeEquip(mTypeID))
                        {
                            UtilButtonParam UButton = new UtilButtonParam();
                            UButton.ButtonFont = Global.GetTip("Common_Train");
                            UButton.CallBack = EquipCapeTrain_Click;
                            buttons.Add(UButton);
                            UtilButtonParam UButton2 = new UtilButtonParam();
                            UButton2.ButtonFont = Global.GetTip("Common_Wash");
                            UButton2.CallBack = EquipCapeWash_Click;
                            buttons.Add(UButton2);
                            bool flag = false;
                            EquipPublicDB equipPublicDB = JsonDB.Get_EquipPublicDB(1);
                            if (equipPublicDB != null && !string.IsNullOrEmpty(equipPublicDB._capeDecomposeItem) && !equipPublicDB._capeDecomposeItem.Equals("0"))
                            {
                                flag = true;
                            }
                            if (!flag)
                            {
                                for (int i = 0; i < itemParam.it.mCapeDataParam.capeAttrPosLevel.Count; i++)
                                {
                                    if (itemParam.it.mCapeDataParam.capeAttrPosLevel[i] > 1)
                                    {
                                        flag = true;
                                        break;
                                    }
                                }
                            }
                            if (flag)
                            {
                                UtilButtonParam UButton3 = new UtilButtonParam();
                                UButton3.ButtonFont = Global.GetTip("R_BTN_T");
                                UButton3.CallBack = EquipCapeCompose_Click;
                                buttons.Add(UButton3);
                            }
                        }
                        else if(mInterItemDef != null && mInterItemDef._DB._decompose.Contains(";") && SystemOpenUtil.CheckUIDOpen("1045") )
						{
							UtilButtonParam rodeOut = new UtilButtonParam();
							rodeOut.ButtonFont = Global.GetTip("M_T_B_L_10932");
							rodeOut.CallBack = BreakDown_Click;
							buttons.Add(rodeOut);
						}
                    }

                    data.Add("buttons", buttons);
                    // The "inbag" key goes only with this full button set and not with the depot
                    // only tips above.
                    data.Add("inbag", 1);
                    AllaNor.MsgDispatch.SendMsg("ItemTipsViewData_ShowTips", data);
                }
            }
    }

    void GotoAucitonShelvePanel()
    {
        SystemOpenUtil.OpenPanel(1275);
    }

    void OpenEquipComposePanel()
    {
        SystemOpenUtil.OpenPanel(104802, mPosition);
    }

    /// <summary>
    /// A GameObject name containing "constellationitem" sends a constellation message with the
    /// position as a string; any other name opens panel 1047 for the type.
    /// </summary>
    void HeCheng_Click()
    {
        //非装备合成
        if (base.name.IndexOf("constellationitem") >= 0)
        {
            Global.mInterClient.LuaMsg("constellation", 400, mPosition.ToString());
        }
        else
        {
            SystemOpenUtil.OpenPanel(1047, mTypeID);
        }
    }

   

    void EquipCapeTrain_Click()
    {
        SystemOpenUtil.OpenPanel(104811, mPosition);
    }

    void EquipCapeWash_Click()
    {
        SystemOpenUtil.OpenPanel(104812, mPosition);
    }

    void EquipCapeCompose_Click()
    {
        UIManager.GetInstance().Open("capecomposepanel", itemParam.it);
    }

	/// <summary>
	/// Uses the whole stack in one request, taking mZipNum as the count and falling back to 1 when
	/// no item data exists; any exception is swallowed.
	/// </summary>
	void OneKeyUse_Click()
	{
		try
		{
			int num = 1;
			if (itemParam.it != null)
			{
				num = itemParam.it.mZipNum;
			}
			Global.mInterClient.BagUseItem(mPosition, mTypeID, num, 0, 0);
		}
		catch
		{
		}
	}
	/// <summary>
	/// Equipment is routed by kind. Amulets open panel 1235, god power equipment sends a dress
	/// request with the system taken from the config sub type, and any other equipment goes through
	/// CheckZhuanYi.
	/// </summary>
	void Use_Click()
    {
        if (InterMsg.InterItemDef.IsEquip(mTypeID))
        {
            if (InterMsg.InterItemDef.isAmulet(mTypeID))
            {
                SystemOpenUtil.OpenPanel(1235);
            }
            else if (InterMsg.InterItemDef.IsGodPowerEquip(mTypeID))
            {
                if (mInterItemDef != null && itemParam.it != null)
                {
                    GodPowerEquip.C_S_DressEquip equipMsg = new GodPowerEquip.C_S_DressEquip();
                    equipMsg.nSystemId = InterMsg.InterItemDef.GetGodPowerEquipSystem(mInterItemDef._DB._sub_type);
                    equipMsg.nEquipId = mTypeID;
                    equipMsg.nPos = mPosition;
                    Global.SendLuaMsg("GodPowerEquip", 103, equipMsg);
                }
            }
            else
            {
                //选装了什么就转移什么
                targetpos = int.MaxValue;
                CheckZhuanYi();
            }
        }
        else
        {
            if (InterMsg.InterItemDef.IsSignatureSoulItem(mTypeID))
            {
                SystemOpenUtil.OpenPanel(104804);
            }
            else
            {
                // A _use_type of 1000 or more is used as a panel ID; a non-empty _use_param is
                // parsed to give that panel an argument. Smaller use types consume a single item.
                if (mInterItemDef._DB._use_type >= 1000)
                {
                    if (string.IsNullOrEmpty(mInterItemDef._DB._use_param))
                        SystemOpenUtil.OpenPanel(mInterItemDef._DB._use_type, null, true, null, 1000);
                    else
                        ProcessUserParamOpenPanel(mInterItemDef._DB._use_param);
                }
                else
                {
					Global.mInterClient.BagUseItem(mPosition, mTypeID, 1, 0, 0);
                }
            }
        }
    }

    //检查自动转移
    private void CheckZhuanYi()
    {
        // The item is used only when its job requirement is 0 or matches the character's job and
        // the character's level meets _need_level. A wrong job shows an alert with the item's name
        // in place of %s.
        try
        {
            if (mInterItemDef._DB._need_job == 0 || mInterItemDef._DB._need_job == Global.mInterClient.mMainCharacter.mJob)
            {
                if (Global.mInterClient.mMainCharacter.mLevel >= mInterItemDef._DB._need_level)
                {
                    int pos = InterMsg.InterItemDef.GetEquipPosition(mTypeID);
                    InterMsg.InterItem equip = (InterMsg.InterItem)Global.mInterClient.mMainCharacter.mItems[pos];
                    targetpos = pos;
                    Global.mInterClient.BagUseItem(mPosition, mTypeID, 1, 0, 1);
                }
            }
            else
            {
                Global.Alert(Global.GetTip("ID_USE_ITEM_JOB").Replace("%s", mInterItemDef._DB._name));
            }

        }//判断是否没有配置
        catch
        {
            // If anything in the checks above throws, the item is still used through the four
            // argument BagUseItem call.
            Global.mInterClient.BagUseItem(mPosition, mTypeID, 1, 0);
        }
    }

    /// <summary>
    /// The parameter has the form "kind;value". For "0;abc" the panel gets the string "abc", and
    /// for "1;7" it gets the int 7. Any other kind, or a string that does not split into exactly
    /// two parts, opens the panel with no argument.
    /// </summary>
    void ProcessUserParamOpenPanel(string useParam)
    {
        string[] parstr = useParam.Split(';');
        if (parstr.Length == 2)
        {
            switch (parstr[0])
            {
                case "0":
                    SystemOpenUtil.OpenPanel(mInterItemDef._DB._use_type, parstr[1], true, null, 1000);
                    break;
                case "1":
                    SystemOpenUtil.OpenPanel(mInterItemDef._DB._use_type, parstr[1].AFToInt(), true, null, 1000);
                    break;
                default:
                    SystemOpenUtil.OpenPanel(mInterItemDef._DB._use_type, null, true, null, 1000);
                    break;
            }
        }
        else
        {
            SystemOpenUtil.OpenPanel(mInterItemDef._DB._use_type, null, true, null, 1000);
        }
    }

    //放回人物背包
    void PutToEquip()
    {
        // Takes the lowest bag slot index that has no key in the character's items. With 3 bag
        // slots and items at 0 and 1 it picks 2; if none is free it alerts and moves nothing.
        int pos = -1;
        int bagSlot = InterMsg.InterItemDef.GetBagSlotNum();
        for (int i = 0; i < bagSlot; i++)
        {
            if (!Global.mInterClient.mMainCharacter.mItems.ContainsKey(i))
            {
                pos = i;
                break;
            }
        }
        if (pos == -1)
        {
            Global.Alert(Global.GetTip("EQI_L_10609"));
        }
        else
        {
            Global.mInterClient.ItemPositionExchange(mPosition, pos);
        }
    }

    //分解
    void BreakDown_Click()
    {
        // Equipment sends "Open_break" with this view; any other item opens the single sell panel
        // for its position. Exceptions are swallowed.
        try
        {
            if (InterMsg.InterItemDef.IsEquip(mTypeID))
            {
                AllaNor.MsgDispatch.SendMsg("Open_break", this, true);
            }
            else
            {
                UIManager.GetInstance().Open("sellsingleitempanel", mPosition);
            }
        }
        catch
        {
        }
    }

    void BatchUseClick()
    {
        // The batch use panel is set up in the open callback, once its GameObject exists, with
        // this slot's position and item.
        UIManager.GetInstance().Open("batchuseitempanel", null, 0, null, (UnityEngine.GameObject go, object parame) =>
        {
            if (go != null)
            {
                BatchUseItemPanelView panel = go.GetComponent<BatchUseItemPanelView>();
                panel.SetInfo(mPosition, itemParam.it);
            }
        });
    }

    //放到仓库
    void PutToDepot()
    {
        // Depot slots start at 1000. With 50 depot slots it scans 1000 through 1049 and takes the
        // first free key; if none is free it shows the depot full alert.
        int pos = -1;
        int depotSlot = 1000 + InterMsg.InterItemDef.GetDepotSlotNum();
        for (int i = 1000; i < depotSlot; i++)
        {
            if (!Global.mInterClient.mMainCharacter.mItems.ContainsKey(i))
            {
                pos = i;
                break;
            }
        }
        if (pos == -1)
        {
            Global.Alert(Global.GetTip("ALERT_DEPOT_ROOM_NOT_ENOUGH"));
        }
        else
        {
            Global.mInterClient.ItemPositionExchange(mPosition, pos);
        }
    }

    //双击后打开tips
    void Double_Click(PubItemView go)
    {
        // Empty slots ignore double clicks, so the flag stays unset and a pending single click
        // still runs.
        if (itemParam.it == null)
        {
            return;
        }
        //设置此项为已经双击
        IsDoubleClicked = true;
        PlaySound();
        // Double click shortcuts: items in the depot go back to the bag, and bag items go to the
        // depot while it is open. Otherwise bag items toggle decomposition selection or are used.
        if (InterMsg.InterItemDef.IsDepotPos(mPosition) || InterMsg.InterItemDef.IsTreasureDepotPos(mPosition))
        {
            PutToEquip();
            return;
        }
        if (InterMsg.InterItemDef.IsBagPos(mPosition))
        {
            if (EquipDepotView.instance != null)
            {
                if (EquipDepotView.instance.depotIsOpen)
                {
                    PutToDepot();
                    return;
                }
            }
            if (QuickSellView.instance && QuickSellView.instance.isDecomposeOpen)
            {
                if (inDecompose)
                {
                    AllaNor.MsgDispatch.SendMsg("EQItem_Remove_DecomposeItem", mPosition);
                }
                else
                {
                    // Unlike the single click path, a double click adds an item to decomposition
                    // only when its quality is below 5.
                    if (mInterItemDef != null && mInterItemDef._DB._decompose != "-1" && mInterItemDef._DB._quality < 5)
                    {
                        itemParam.isSelect = !itemParam.isSelect;//选中取反
                        if (itemParam.isSelect)
                        {
                            AllaNor.MsgDispatch.SendMsg("EQItem_Add_DecomposeItem", mPosition);
                        }
                        else
                        {
                            AllaNor.MsgDispatch.SendMsg("EQItem_Remove_DecomposeItem", mPosition);
                        }
                        SetSelectGo(itemParam.isSelect);
                    }
                }
            }
            else
            {
                Use_Click();
            }
        }
    }
    private void AddUIListeners()
    {
    }
    private void AddListeners()
    {
        // Only lock_go gets a click handler here; item clicks come through the PubItemView
        // callbacks set in CreateItem.
        UIEventListener.Get(this.lock_go).onClick = OnBgClick;
    }
    private void RemoveListeners()
    {
    }
    void Awake()
    {
        AddUIListeners();
        AddListeners();
    }
    void OnDestroy()
    {
        RemoveListeners();
    }
    public void BgClick(GameObject go)
    {
    }
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
