/*
 * Shows a notice that another player has sent the local player flowers, and reacts to its buttons.
 * Notice data arrives either through Init or through a dispatched message, and both routes go
 * through UpdateGetShowInfo. That method fills the two labels and stores the matched flower record
 * and the sender info in fields that HuiZengEvent and HuiZengClick read later. The message
 * listener is added in Awake and removed in OnDestroy, while the buttons are wired in Start.
 * HuiZengEvent builds one give request and chooses to send it at once or after a confirmation tip.
 * The tip callbacks close the panel before sending.
 */
using System.Collections.Generic;
using LogicLibrary;
using UnityEngine;
using AllaNor;

public class FlowerSystemGetPanelView : CustomBehavior
{
    public GameObject rTopClose_go;
    public GameObject close_go;
    public UILabel flowerGetTip_lbl;
    public UILabel leiJiGet_lbl;
    public GameObject huiZeng_go;
    public GameObject chat3_go;

    /// <summary>
    /// Flower record whose _item_id matched the last notice. It is cleared on every update and
    /// stays null when nothing matched.
    /// </summary>
    private flower_systemDB lastGetFlowerData;
    /// <summary>
    /// Sender info from the last notice. It is cleared on every update, and both give paths refuse
    /// to act while it is null.
    /// </summary>
    private CommonSpace.PlayerFacadeInfo _PlayerInfo;

    /// <summary>
    /// Panel name that every close path passes to UIManager.Close, the tip callbacks included.
    /// </summary>
    public const string flowerSystemGetPanel = "flowersystemgetpanel";
    /// <summary>
    /// Message key. Because it is registered in Awake, notices dispatched before Start still update
    /// the labels.
    /// </summary>
    public const string flowerSystemGet_UpdateGetShowInfo = "FlowerSystem_UpdateGetShowInfo";

    /// <summary>
    /// Runs from Start, so all four button GameObjects must be assigned in the inspector before
    /// then.
    /// </summary>
    void AddUIListeners()
    {
        UIEventListener.Get(close_go).onClick = CloseClick;
        UIEventListener.Get(huiZeng_go).onClick = HuiZengClick;
        UIEventListener.Get(chat3_go).onClick = Chat3Click;
        UIEventListener.Get(rTopClose_go).onClick = RTopCloseClick;
    }

    void AddListeners()
    {
        // Paired with RemoveListeners in OnDestroy; without it the dispatcher would keep calling
        // into a destroyed panel.
        AllaNor.MsgDispatch.AddListener(flowerSystemGet_UpdateGetShowInfo, UpdateGetShowInfo);
    }

    void RemoveListeners()
    {
        AllaNor.MsgDispatch.RemoveListener(flowerSystemGet_UpdateGetShowInfo, UpdateGetShowInfo);
    }
    void Awake()
    {
        AddListeners();
    }

    // Use this for initialization
    void Start()
    {
        AddUIListeners();

    }

    void OnDestroy()
    {
        RemoveListeners();
    }

    /// <summary>
    /// Uses the same path as dispatched notices, so param must be an S_C_InformReceIcon. Anything
    /// else clears both fields and leaves the labels unchanged.
    /// </summary>
    public override void Init(object param)
    {
        UpdateGetShowInfo(param);
    }
 
    /// <summary>
    /// Builds a single give request and mutates it inside callbacks. Each callback captures the
    /// same request object, so the nNum set just before sending is what goes out.
    /// </summary>
    void HuiZengEvent()
    {
        // The model is fetched before the guard because its isPopWindow flag picks the branch
        // below.
        LogicLibrary.FlowerSystemPanelLogic flowerModel = ModelManager.Instance.Get<FlowerSystemPanelLogic>();

        if (lastGetFlowerData == null || _PlayerInfo == null)
        {
            return;
        }

        // Defaults to one flower of the received type for the sender. The batch callbacks
        // overwrite nNum before sending.
        FlowerSystem.C_S_ClickGiveButton C_S_ClickGiveButtonTmp = new FlowerSystem.C_S_ClickGiveButton();
        C_S_ClickGiveButtonTmp.nFlowerType = lastGetFlowerData._id;
        C_S_ClickGiveButtonTmp.strTargetRoleId = _PlayerInfo.strRoleID;
        C_S_ClickGiveButtonTmp.nNum = 1;

        int priceValue = lastGetFlowerData._price._value;
        int itemId = lastGetFlowerData._item_id;
        string itemName = lastGetFlowerData._name;

        // When the item definition is found, the name is wrapped in the quality colour code and a
        // closing "[-]" for the tip text. Otherwise the plain flower record name is used.
        InterMsg.InterItemDef InterItemDefTmp = Global.mInterClient.TryGetItemDesp(itemId);
        if (InterItemDefTmp != null)
        {
            itemName = StringHelper.BuildString(new object[] 
            { 
                EquipUtil.GetEffectLabelColor(InterItemDefTmp._DB._quality),
                InterItemDefTmp._DB._name,
                "[-]"
            });
        }
        
        string roleName = StringHelper.GetShortName(_PlayerInfo.strRoleName);
        // With isPopWindow false, only flower id 1 sent to a mutual friend who passes the 20-unit
        // check gets the batch tip. Every other case closes the panel and sends one flower with no
        // confirmation.
        if (!flowerModel.isPopWindow)
        {
                if ((lastGetFlowerData._id == 1) && flowerModel.GetFriendStatus(StringExpand.AFToInt64(_PlayerInfo.strRoleID)) == (int)FriendStatus.MUTUALLYFRIENDS && CheckFuncHelper.CheckBagNumOrCurrencyIsEnough(itemId, 20, false))
                {
                    int bagNum = InterMsg.InterItemDef.GetItemNumInBag(itemId);
                    // If bagNum is 0 the method ends here, and nothing is sent or shown.
                    if (bagNum > 0)
                    {
                        TipParam tipParamTmp1 = new TipParam();
                        tipParamTmp1.Text = Global.GetTip("TIP_FLOWER_BATCHUSEITEM", new object[]{ bagNum, itemName});
                        tipParamTmp1.LButtonFont = Global.GetTip("F_S_P_D_11378");
                        tipParamTmp1.RButtonFont = Global.GetTip("ZZDA_P_1");
                        tipParamTmp1.Width = 550;
                        // The left button sends 10 and the right button sends the whole bag count.
                        // For example, with bagNum 35 the right button sends 35.
                        tipParamTmp1.LCallBack = delegate()
                        {
                            UIManager.GetInstance().Close(flowerSystemGetPanel);
                            C_S_ClickGiveButtonTmp.nNum = 10;
                            Global.SendLuaMsg<FlowerSystem.C_S_ClickGiveButton>("flower", 103, C_S_ClickGiveButtonTmp);
                        };
                        tipParamTmp1.RCallBack = delegate()
                        {
                            UIManager.GetInstance().Close(flowerSystemGetPanel);
                            C_S_ClickGiveButtonTmp.nNum = bagNum;
                            Global.SendLuaMsg<FlowerSystem.C_S_ClickGiveButton>("flower", 103, C_S_ClickGiveButtonTmp);
                        };
                        MsgDispatch.SendMsg(ProtoCommand.KeepPopMessage_COMMTIPSWINDOW, tipParamTmp1);
                    }
                       
                }
                else
                {
                    UIManager.GetInstance().Close(flowerSystemGetPanel);
                    Global.SendLuaMsg<FlowerSystem.C_S_ClickGiveButton>("flower", 103, C_S_ClickGiveButtonTmp);
                } 
        }
        else
        {
            // With isPopWindow true, friend status is checked first, and a non-friend always gets
            // a confirmation before anything is sent.
            if (flowerModel.GetFriendStatus(StringExpand.AFToInt64(_PlayerInfo.strRoleID)) == (int)FriendStatus.MUTUALLYFRIENDS)
            {
                if ((lastGetFlowerData._id == 1) && CheckFuncHelper.CheckBagNumOrCurrencyIsEnough(itemId, 20, false))
                {
                    int bagNum = InterMsg.InterItemDef.GetItemNumInBag(itemId);
                    if (bagNum > 0)
                    {
                        TipParam tipParamTmp1 = new TipParam();
                        tipParamTmp1.Text = Global.GetTip("TIP_FLOWER_BATCHUSEITEM", new object[] { bagNum, itemName });
                        tipParamTmp1.LButtonFont = Global.GetTip("F_S_P_D_11378");
                        tipParamTmp1.RButtonFont = Global.GetTip("ZZDA_P_1");
                        tipParamTmp1.Width = 550;
                        tipParamTmp1.LCallBack = delegate()
                        {
                            UIManager.GetInstance().Close(flowerSystemGetPanel);
                            C_S_ClickGiveButtonTmp.nNum = 10;
                            Global.SendLuaMsg<FlowerSystem.C_S_ClickGiveButton>("flower", 103, C_S_ClickGiveButtonTmp);
                        };
                        tipParamTmp1.RCallBack = delegate()
                        {
                            UIManager.GetInstance().Close(flowerSystemGetPanel);
                            C_S_ClickGiveButtonTmp.nNum = bagNum;
                            Global.SendLuaMsg<FlowerSystem.C_S_ClickGiveButton>("flower", 103, C_S_ClickGiveButtonTmp);
                        };
                        MsgDispatch.SendMsg(ProtoCommand.KeepPopMessage_COMMTIPSWINDOW, tipParamTmp1);
                    }
                    
                }
                else
                {
                    // For a mutual friend outside the batch case, one available unit sends at
                    // once. Otherwise a purchase confirmation that shows priceValue is opened.
                    if (CheckFuncHelper.CheckBagNumOrCurrencyIsEnough(itemId, 1, false) == true)
                    {
                        UIManager.GetInstance().Close(flowerSystemGetPanel);
                        Global.SendLuaMsg<FlowerSystem.C_S_ClickGiveButton>("flower", 103, C_S_ClickGiveButtonTmp);
                    }
                    else
                    {
                        TipParam tipParamTmp1 = new TipParam();
                        tipParamTmp1.Text = Global.GetTip("TIP_FLOWER_BUY_FRIEND_ITEM", new object[]
                {
                    priceValue,
                    itemName,
                    roleName
                });
                        tipParamTmp1.GouFont = Global.GetTip("TIP_COMMON_NOT_LOGIN_SHOW");
                        tipParamTmp1.Width = 550;
                        tipParamTmp1.Height = 450;
                        tipParamTmp1.RCallBack = delegate()
                        {
                            UIManager.GetInstance().Close(flowerSystemGetPanel);
                            Global.SendLuaMsg<FlowerSystem.C_S_ClickGiveButton>("flower", 103, C_S_ClickGiveButtonTmp);
                        };
                        // The checkbox callback closes the panel and stores the inverse of the
                        // checkbox. Ticking it sets isPopWindow false, so later gives take the
                        // first branch and skip single-send confirmations.
                        tipParamTmp1.GCallBack = (isShow) =>
                        {
                            UIManager.GetInstance().Close(flowerSystemGetPanel);
                            flowerModel.isPopWindow = !isShow;
                        };
                        MsgDispatch.SendMsg(ProtoCommand.KeepPopMessage_COMMTIPSWINDOW, tipParamTmp1);
                    }
                }
            }
            else
            {
                // The tip text for a non-friend depends on whether one unit is available. Either
                // way, the right button sends the single request.
                string sayStr = "";
                if (CheckFuncHelper.CheckBagNumOrCurrencyIsEnough(itemId, 1, false) == true)
                {
                    sayStr = Global.GetTip("TIP_FLOWER_BUY_NOT_FRIEND_ITEM", new object[]{
                        itemName,
                        roleName
                    });
                }
                else
                {
                    sayStr = Global.GetTip("TIP_FLOWER_BUY_NOT_FRIEND_NOT_ITEM", new object[]{
                        priceValue,
                        itemName,
                        roleName
                    });
                }

                TipParam tipParamTmp1 = new TipParam();
                tipParamTmp1.Text = sayStr;
                tipParamTmp1.GouFont = Global.GetTip("TIP_COMMON_NOT_LOGIN_SHOW");
                tipParamTmp1.Width = 550;
                tipParamTmp1.Height = 450;
                tipParamTmp1.RCallBack = delegate()
                {
                    UIManager.GetInstance().Close(flowerSystemGetPanel);
                    Global.SendLuaMsg<FlowerSystem.C_S_ClickGiveButton>("flower", 103, C_S_ClickGiveButtonTmp);
                };
                tipParamTmp1.GCallBack = (isShow) =>
                {
                    UIManager.GetInstance().Close(flowerSystemGetPanel);
                    flowerModel.isPopWindow = !isShow;
                };
                MsgDispatch.SendMsg(ProtoCommand.KeepPopMessage_COMMTIPSWINDOW, tipParamTmp1);
            }
        }    
    }

    /// <summary>
    /// Both fields are cleared first, so a wrong param type or a missed lookup cannot leave data
    /// from an earlier notice behind.
    /// </summary>
    void UpdateGetShowInfo(object param)
    {
        lastGetFlowerData = null;
        _PlayerInfo = null;

        FlowerSystem.S_C_InformReceIcon InformReceIconTmp = param as FlowerSystem.S_C_InformReceIcon;
        if (InformReceIconTmp == null)
        {
            return;
        }

        // Linear scan where the first record whose _item_id equals the notice's item id wins. If
        // ids repeat, dictionary enumeration order decides which one.
        Dictionary<int, flower_systemDB>.Enumerator itor = JsonDB.flower_systemDBDict.GetEnumerator();
        while (itor.MoveNext())
        {
            if (itor.Current.Value._item_id == InformReceIconTmp.nItemId)
            {
                lastGetFlowerData = itor.Current.Value;
                break;
            }
        }

        // A missing record is only logged. The labels are still filled, but both give paths will
        // then refuse to act.
        if (lastGetFlowerData == null)
        {
            LoggerHelper.Debug("鲜花系统==花的数据==为空" + InformReceIconTmp.nItemId);
        }
        else
        {
            LoggerHelper.Debug("鲜花系统==花的数据==不为空");
        }
        
        // When player info is missing, the method returns before the labels are set, so the
        // previous text stays.
        _PlayerInfo = InformReceIconTmp.PlayerInfo;
        if (_PlayerInfo == null)
        {
            LoggerHelper.Debug("鲜花系统==角色的数据==为空");
            return;
        }
        else
        {
            LoggerHelper.Debug("鲜花系统==角色的数据==不为空");
        }


        string roleName = StringHelper.GetShortName(_PlayerInfo.strRoleName);
        string itemName = "";
        // The shown item name comes from the item definition table, not the flower record, and is
        // empty when no definition exists.
        itemdefDB itemdefDBTmp = JsonDB.Get_itemdefDB(InformReceIconTmp.nItemId);
        if (itemdefDBTmp != null)
        {
            itemName = itemdefDBTmp._name;
        }

        // Arguments, in order: country name looked up from nCountry as a string, short sender
        // name, item name, and the count in this notice.
        flowerGetTip_lbl.text = Global.GetTip("FlowerSystem_Tip4", new object[]{
            Global.GetCountryName(_PlayerInfo.nCountry.ToString()),
            roleName,
            itemName,
            InformReceIconTmp.nCount
        });

        LoggerHelper.Debug("鲜花系统==您今日累计收到鲜花=="+
            InformReceIconTmp.dailyGetCount +
            "==朵==CountryId==" +
            _PlayerInfo.nCountry + 
            "==Id==" +
            InformReceIconTmp.nItemId);

        // Shows the daily running total, separate from this notice's count.
        leiJiGet_lbl.text = Global.GetTip("FlowerSystem_Tip5", new object[]{
            InformReceIconTmp.dailyGetCount
        });
        LoggerHelper.Debug("花的名称===" + itemName);

    }
    public void RTopCloseClick(GameObject go)
    {
        PlaySound();
        UIManager.GetInstance().Close(flowerSystemGetPanel);
    }
    public void CloseClick(GameObject go)
    {
        LoggerHelper.Debug("鲜花系统==关闭收花页面");
        PlaySound();
        UIManager.GetInstance().Close(flowerSystemGetPanel);
    }

    /// <summary>
    /// Does not call HuiZengEvent. It alerts when either field is missing, and otherwise opens
    /// panel 1204 with a detail parameter for the sender.
    /// </summary>
    public void HuiZengClick(GameObject go)
    {
        PlaySound();
        LoggerHelper.Debug("鲜花系统==回赠");

        if (lastGetFlowerData == null || _PlayerInfo == null)
        {
            Global.Alert(Global.GetTip("FlowerSystem_Tip2"));
            return;
        }

        Ranking3DDetailData.OpenParam openparam = new Ranking3DDetailData.OpenParam();
        openparam.type = 0;
        // long.Parse throws if strRoleID is not numeric, and then the panel is never opened.
        openparam.roleid = long.Parse(_PlayerInfo.strRoleID);
        openparam.playerName = _PlayerInfo.strRoleName;
        openparam.rank = -1;
        Dictionary<object, object> mainData = new Dictionary<object, object>();
        mainData.Add("name", _PlayerInfo.strRoleName);
        mainData.Add("ullRoleID", _PlayerInfo.strRoleID);
        // Set to 100 when the sender's role id equals the "ullRoleID" string of any friend entry,
        // and left at 0 otherwise.
        int title = 0;
        if (_PlayerInfo != null)
        {
            foreach (Dictionary<object, object> item in Global.mInterClient.mMainCharacter.mFriends.Values)
            {
                if (_PlayerInfo.strRoleID == item["ullRoleID"].ToString())
                {
                    title = 100;
                    break;
                }
            }
        }
        mainData.Add("title", title);
        openparam.mainData = mainData;
        SystemOpenUtil.OpenPanel(1204, openparam);

    }

    /// <summary>
    /// Opens panel 1296 first, then closes this one.
    /// </summary>
    public void Chat3Click(GameObject go)
    {
        PlaySound();
        LoggerHelper.Debug("鲜花系统==切换到社交聊天");

        SystemOpenUtil.OpenPanel(1296);
        UIManager.GetInstance().Close(flowerSystemGetPanel);
    }

    /// <summary>
    /// Shared by every button handler, so each click plays the open/close sound before doing
    /// anything else.
    /// </summary>
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
