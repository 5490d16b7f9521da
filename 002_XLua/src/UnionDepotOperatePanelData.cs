/*
 * A Unity NGUI panel for choosing how many units of one guild depot item to deposit or withdraw,
 * sending the matching request and then closing. Init reads the operation type and item from a
 * dictionary, sets the unit price from the item's data record, shows an item tip and a titled
 * background frame. The quantity buttons and the number keyboard keep buyNum between 1 and
 * maxBuyNum, and ShowTotalPrice redraws the price and raises maxBuyNum. ShowTotalPrice reads
 * currentItem without a null check, so Init must set the item before Start runs.
 */
using guildpack;
using InterMsg;
using LogicLibrary;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;

public class UnionDepotOperatePanelData : CustomBehavior
{
    public GameObject offsetNode_go;
    public UILabel itemName_lbl;
    public UILabel numName_lbl;
    public UILabel operateName_lbl;
    public Transform bg_tf;
    public Transform item_tf;
    public UIButton reduce_btn;
    public UIButton keyboard_btn;
    public UILabel itemNum_lbl;
    public UIButton add_btn;
    public UIButton max_btn;
    public UILabel moneyNum_lbl;
    public UIButton operate_btn;
    private int operateType = 0; // 0-允许存入，1-允许取出
    /// <summary>
    /// Kept at 1 or more by ReduceClick and CompleteEnter, and capped by AddClick and MaxClick.
    /// </summary>
    private int buyNum = 1;// 购买个数
    /// <summary>
    /// Starts at 1 and only rises, inside ShowTotalPrice, when the stack or affordable count is
    /// above 1; otherwise it keeps its earlier value.
    /// </summary>
    private int maxBuyNum = 1;// 最大购买个数
    /// <summary>
    /// Set in Init from the item's deposit or take-out integral field, depending on operateType.
    /// </summary>
    private int singlePrice = 1;//单价
    private InterItem currentItem = null;//当前物品

    /// <summary>
    /// 减按钮
    /// </summary>
    public void ReduceClick()
    {
        // Stops at 1 so the quantity never reaches zero.
        if (buyNum > 1)
        {
            buyNum--;
            ShowTotalPrice();
        }
    }

    /// <summary>
    /// 打开键盘按钮
    /// </summary>
    public void KeyboardClick()
    {
        //发消息以打开自定义数字键盘
        Dictionary<string, object> d = new Dictionary<string, object>();
        // The keyboard gets the current quantity, the upper limit and the button's world position.
        d.Add("default", buyNum);
        d.Add("max", maxBuyNum);
        d.Add("pos", keyboard_btn.transform.position);
        MsgDispatch.SendMsg(LocalMsgType.NUM_KEY_BOARD, d, true);
    }

    /// <summary>
    /// 加按钮
    /// </summary>
    public void AddClick()
    {
        if (buyNum < maxBuyNum)
        {
            buyNum++;
            ShowTotalPrice();
        }
    }

    /// <summary>
    /// 最大值按钮
    /// </summary>
    public void MaxClick()
    {
        if (buyNum != maxBuyNum)
        {
            buyNum = maxBuyNum;
            ShowTotalPrice();
        }
    }

    /// <summary>
    /// 操作按钮
    /// </summary>
    public void OperateClick()
    {
        // A deposit has no cost check, but a withdrawal is sent only when the depot money covers
        // buyNum times singlePrice.
        if (operateType == 0)
        {
            //存入
            C_S_Depot_Deposit_Item_Req req = new C_S_Depot_Deposit_Item_Req();
            req.nItemTypeID = currentItem.mTypeID;
            req.nItemPos = currentItem.mPosition;
            req.nNum = buyNum;
            // "guild" with message id 112 is deposit and 113 is extract. Both carry the item's
            // type id, slot position and the chosen count.
            Global.SendLuaMsg<C_S_Depot_Deposit_Item_Req>("guild", 112, req);
        }
        else if (operateType == 1)
        {
            //提取
            int allMoney = ModelManager.Instance.Get<UnionSystemLogic>().depotMoneyNum;
            int buyMoney = buyNum * singlePrice;
            if (allMoney >= buyMoney)
            {
                C_S_Depot_Extract_Item_Req req = new C_S_Depot_Extract_Item_Req();
                req.nItemTypeID = currentItem.mTypeID;
                req.nItemPos = currentItem.mPosition;
                req.nNum = buyNum;
                Global.SendLuaMsg<C_S_Depot_Extract_Item_Req>("guild", 113, req);
            }
            else
            {
                // When the money falls short, an alert is shown instead of a request, and the
                // panel still closes below.
                Global.Alert(Global.GetTip("U_D_O_P_D_11734"), false);
            }
        }
        // Runs on every path, including the failed-withdraw alert, so a request is sent at most
        // once per opening.
        Close();
    }

    /// <summary>
    /// 播放声音
    /// </summary>
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    private void Awake()
    {
        // Empties the five labels before any data arrives.
        Reset();
        // These three subscriptions are paired with the removals in OnDestroy, so the handlers
        // stop running once the panel is gone.
        MsgDispatch.AddListener("Numkeyboard_CompleteEnter", CompleteEnter);
        MsgDispatch.AddListener("Numkeyboard_MaxInputAlert", MaxInputAlert);
        MsgDispatch.AddListener("UnionSystemLogic_UPDATE_DEPOT_MONEY_DATA", UpdateDepotMoneyData);
    }

    private void Start()
    {
        ShowTotalPrice();
        ShowItemData();
    }

    private void OnDestroy()
    {
        MsgDispatch.RemoveListener("Numkeyboard_CompleteEnter", CompleteEnter);
        MsgDispatch.RemoveListener("Numkeyboard_MaxInputAlert", MaxInputAlert);
        MsgDispatch.RemoveListener("UnionSystemLogic_UPDATE_DEPOT_MONEY_DATA", UpdateDepotMoneyData);
    }

    /// <summary>
    /// 重置UI数据
    /// </summary>
    private void Reset()
    {
        this.itemName_lbl.text = "";
        this.itemNum_lbl.text = "";
        this.moneyNum_lbl.text = "";
        this.numName_lbl.text = "";
        this.operateName_lbl.text = "";
    }

    /// <summary>
    /// 初始化数据
    /// </summary>
    /// <param name="param"></param>
    public override void Init(object param)
    {
        Dictionary<string, object> cd = param as Dictionary<string, object>;
        if (cd != null)
        {
            // Unboxing casts: a missing "type" key or a non-int value throws here.
            this.operateType = (int)cd["type"];
            this.currentItem = cd["interItem"] as InterItem;
            if (this.operateType == 0)
            {
                this.singlePrice = currentItem._DB._guild_depot_integral;
            }
            else
            {
                this.singlePrice = currentItem._DB._guild_depot_take_out_integral;
            }
            Vector3 uiPos = Vector3.zero;
            // Materials, god-hood and spirit items get one of two positions depending on whether
            // the record has an avatar id, and every other item falls to the default case. The
            // chosen vector goes to SettingOffsetNodeGo.
            if (InterItemDef.IsMaterial(currentItem.mTypeID)
                || InterItemDef.IsGodHood(currentItem.mTypeID)
                || InterItemDef.IsSpiritEquip(currentItem.mTypeID))
            {
                if (currentItem._DB._avatar_id != 0)
                {
                    uiPos = new Vector3(300f, -12f, 0f);
                }
                else
                {
                    uiPos = new Vector3(158f, -12f, 0f);
                }
            }
            else
            {
                switch (currentItem._DB._type_big)
                {
                    default:
                        uiPos = new Vector3(158f, 108f, 0f);
                        break;
                }
            }
            SettingOffsetNodeGo(uiPos);
            Dictionary<string, object> d = new Dictionary<string, object>();
            d.Add("interitem", currentItem);
            d.Add("uipos", new Vector3(-338f, -12f, 0f));
            d.Add("showsec", false);
            d.Add("closeGoto",true);
            d.Add("closeBlackBg",true);
            // The tip is drawn at a fixed position with closing and black-background flags set.
            // Close hides it again through MatItemTip_Close_Tip.
            MsgDispatch.SendMsg("MatItemTip_Show_Tip", d, false);
        }
        // This runs even when param is not a dictionary, in which case operateType keeps its
        // previous value.
        if (this.operateType == 0)
        {
            // Close is passed as the frame's close callback, so closing the frame also closes the
            // panel and its tip. isBgShieldClosed lets a click on the background shield close it
            // as well.
            PubBgPrefabParam param1 = PubBgPrefabView.BuildPubBgPrefabParam(Global.GetTip("p_10172"), bg_tf, Close, PubBgPrefabType.BgType1, 681, 388);
            param1.isBgShieldClosed = true;
            MsgDispatch.SendMsg(LocalMsgType.SHOW_PUBBGPREFAB, param1, false);
            this.numName_lbl.text = Global.GetTip("U_D_O_P_D_11735");
            this.operateName_lbl.text = Global.GetTip("p_10172");
        }
        else if (this.operateType == 1)
        {
            PubBgPrefabParam param1 =PubBgPrefabView.BuildPubBgPrefabParam(Global.GetTip("U_D_O_P_2"), bg_tf, Close, PubBgPrefabType.BgType1, 681, 388);
            param1.isBgShieldClosed = true;
            MsgDispatch.SendMsg(LocalMsgType.SHOW_PUBBGPREFAB, param1, false);
            this.numName_lbl.text = Global.GetTip("U_D_O_P_D_11736");
            this.operateName_lbl.text = Global.GetTip("U_D_O_P_2");
        }
    }

    private void SettingOffsetNodeGo(Vector3 vector3)
    {
    }

    /// <summary>
    /// 完成输入
    /// </summary>
    /// <param name="param"></param>
    private void CompleteEnter(object param)
    {
        int tmpNum = (int)param;
        // Zero, negative or unchanged values are ignored. The value is not clamped here, since the
        // keyboard was given maxBuyNum as its limit.
        if (this.buyNum != tmpNum)
        {
            if (tmpNum > 0)
            {
                this.buyNum = tmpNum;
                ShowTotalPrice();
            }
        }
    }

    /// <summary>
    /// 最大输入提示
    /// </summary>
    /// <param name="param"></param>
    private void MaxInputAlert(object param)
    {
        Global.Alert(Global.GetTip("B_S_L_10995"), false);
    }

    /// <summary>
    /// 更新公会金库金钱数据
    /// </summary>
    /// <param name="cmd"></param>
    private void UpdateDepotMoneyData(object cmd)
    {
        // Called when the depot money changes, so the withdraw limit and the money shown follow
        // the new total.
        ShowTotalPrice();
    }

    /// <summary>
    /// 显示总价数据
    /// </summary>
    private void ShowTotalPrice()
    {
        // For example, 3 units at a singlePrice of 20 gives a price of 60.
        int price = this.buyNum * this.singlePrice;
        if (operateType == 0)
        {
            //当前堆叠的个数
            int stackNum = currentItem.mZipNum;
            // The deposit limit is the stack size. A single-item stack leaves maxBuyNum unchanged.
            if (stackNum > 1)
            {
                maxBuyNum = stackNum;
            }
            string str = Global.GetTip("U_D_O_P_D_11737");//存入上限
            this.moneyNum_lbl.text = StringHelper.BuildString(ColorFormatHelper.NewGetPanelColorStr(NewPanelColor.brown_dark_11,true),str,"[-]",ColorFormatHelper.NewGetPanelColorStr(NewPanelColor.blue_dark_12,true),price,"[-]");
        }
        else if (operateType == 1)
        {
            //持有贡献度
            int allMoney = ModelManager.Instance.Get<UnionSystemLogic>().depotMoneyNum;
            int affordNum = 1;
            if (this.singlePrice > 0)
            {
                // Example: 50 depot money, price 20 and a stack of 5 gives min(50/20, 5) = min(2,
                // 5) = 2. If the money drops to 15, the count becomes 0, which is not above 1, so
                // maxBuyNum stays 2.
                affordNum = Mathf.Min(allMoney / this.singlePrice, currentItem.mZipNum);
            }
            else
            {
                // A zero or negative price would divide by zero, so the whole stack is treated as
                // affordable.
                affordNum = currentItem.mZipNum;
            }
            if (affordNum > 1)
            {
                maxBuyNum = affordNum;
            }
            string str = Global.GetTip("U_D_O_P_D_11738");//取出上限
            // Shows the held money followed by "/" and the price of the current quantity. Each
            // "[-]" closes the NGUI colour tag opened before it.
            this.moneyNum_lbl.text = StringHelper.BuildString(ColorFormatHelper.NewGetPanelColorStr(NewPanelColor.brown_dark_11,true),str,ColorFormatHelper.NewGetPanelColorStr(NewPanelColor.blue_dark_12,true),allMoney,"[-]/",price,"[-]");
        }
        // The quantity label is refreshed on every call, after maxBuyNum may have changed.
        this.itemNum_lbl.text = this.buyNum.ToString();      
    }

    /// <summary>
    /// 显示物品数据
    /// </summary>
    private void ShowItemData()
    {
        if (currentItem != null)
        {
            // Builds a non-clickable icon under item_tf at 1.1 scale, carrying the item's stack
            // count.
            UtilItemParam item = new UtilItemParam();
            item.mParent = this.item_tf;
            item.mTypeID = currentItem.mTypeID;
            item.mZipNum = currentItem.mZipNum;
            item.mItem = currentItem;
            item.mLocalScale = new Vector3(1.1f, 1.1f);
            item.CanClick = false;
            UIMsgReceive.instance.CreatPubItem(item);
            // The name is coloured by the item's quality, and "[-]" ends that colour.
            this.itemName_lbl.text = StringHelper.BuildString(EquipUtil.GetEffectLabelColor(currentItem._DB._quality), currentItem._DB._name, "[-]");
        }
    }

    /// <summary>
    /// 关闭按钮
    /// </summary>
    private void Close()
    {
        // The tip is closed first, then the panel itself by its registered name.
        MsgDispatch.SendMsg("MatItemTip_Close_Tip", null, false);
        UIManager.GetInstance().Close("uniondepotoperatepanel");
    }
}
