/*
 * Builds one list item for each config entry in JsonDB.jinjie_fb_configDBDict and fills the lower
 * detail area from server replies. Start runs the CreateItem coroutine, which sends the "jinjiefb"
 * 100 request only after the items exist. The reply comes to CommonLuaMsg, which Awake registers
 * for message 219. CommonLuaMsg stores one JinJieFuBenServerInfo per list index in severInfo_dic
 * and clicks an item, which leads to RefreshDownUI and GetServerData. ComeIn uses NoTime,
 * isLevelEnough and mTipWindId to choose a confirm window or Sure, which sends request 200 and
 * sets reqId so the next reply reselects that item.
 */
using System.Collections;
using System.Collections.Generic;
using ProtoBuf;
using System.IO;
using System;
using UnityEngine;
using LogicLibrary;
using XLua;

// Token: 0x0200296D RID: 10605
[Hotfix]
[LuaCallCSharp]
public class JinJiePanelData : CustomBehavior
{
    public Transform mContent;
    public UIScrollView mListList;
    public UIGrid mItemParent;
    public GameObject mItem;
    [HideInInspector]
    public List<JinJieItemData> ItemDataList = new List<JinJieItemData>();
    [HideInInspector]
    public string ID = "-1";
    [HideInInspector]
    public int GuideIndex;
    /// <summary>
    /// Stays true until the first panel-info reply has been handled, so OnEnable sends no request
    /// during the first enable, when CreateItem sends it once the items exist.
    /// </summary>
    private bool isFirst = true;
    /// <summary>
    /// Holds the server state keyed by list index and is replaced on each panel-info reply;
    /// RefreshDownUI reads it with the same index that it passes to SetSelect.
    /// </summary>
    private Dictionary<int, JinJieFuBenServerInfo> severInfo_dic = new Dictionary<int, JinJieFuBenServerInfo>();
    public GameObject chongZhi_go;
    public GameObject shouChong_go;
    public UILabel mMianFei_Time;
    public UISprite Button_sprite;
    public UILabel Button_Label;
    public UISprite mChongZhiButton_sprite;
    public UILabel mChongZhiButton_Label;
    public GameObject ChongZhi_Panel;
    public UILabel mNum;
    public GameObject TiaoZhan_Button;
    public UIScrollView mItemList;
    public UIGrid mItemRewardParent;
    public GameObject mShouChongTip;
    public GameObject mChongZhiTip;
    public GameObject mShowTip;
    /// <summary>
    /// Copied from the selected entry by GetServerData; ComeIn calls Sure directly for 0, shows a
    /// VIP prompt for 1, 4 and 5, a ChongZhiPanel prompt for 2 and a reset prompt for 3, and does
    /// nothing for other values.
    /// </summary>
    private int mTipWindId;
    /// <summary>
    /// Set to true when the selected entry's button text differs from the Challenge_tip text;
    /// ComeIn checks mTipWindId only when this is true.
    /// </summary>
    private bool NoTime;
    private const string rechargeVipTip = "TIP_MATERIAL_VIP_NOT_ENOUGH";
    private const string rechargeTip = "TIP_MATERIAL_MONEY_NOT_ENOUGH";
    private const string resetTip = "TIP_MATERIAL_RESET";
    private const string lockTip = "TIP_MATERIAL_LOCK";
    /// <summary>
    /// Compares the selected config's _need_level with the main character's level; RefreshDownUI
    /// sets it only when it finds the config, otherwise the previous selection's value remains.
    /// </summary>
    private bool isLevelEnough;
    public GameObject CostTip;
    /// <summary>
    /// Holds the config id sent by Sure, or -1 when none is pending; the next panel-info reply
    /// clicks that item and resets this to -1.
    /// </summary>
    private int reqId = -1;

    // Token: 0x0600E838 RID: 59448 RVA: 0x003C6940 File Offset: 0x003C4B40
    private void Awake()
    {
        // Stays registered until OnDestroy removes it, so replies are handled even while the
        // object is disabled.
        AllaNor.MsgDispatch.AddListener(219, new Action<object>(this.CommonLuaMsg));
    }

    // Token: 0x0600E839 RID: 59449 RVA: 0x003C6957 File Offset: 0x003C4B57
    public override void Init(object param)
    {
        try
        {
            // The unboxing cast throws for null or a non-int value, and the empty catch swallows
            // that.
            this.GuideIndex = (int)param;
        }
        catch
        {
        }
    }

    // Token: 0x0600E83A RID: 59450 RVA: 0x003C696C File Offset: 0x003C4B6C
    private void OnDisable()
    {
    }

    // Token: 0x0600E83B RID: 59451 RVA: 0x003C696E File Offset: 0x003C4B6E
    private void OnEnable()
    {
        // Re-enabling after the first reply sends a new request, so the stored server state is
        // refreshed.
        if (!this.isFirst)
        {
            this.SendMsg();
        }
    }

    // Token: 0x0600E83C RID: 59452 RVA: 0x003C6981 File Offset: 0x003C4B81
    private void Start()
    {
        this.LoadJson();
    }

    // Token: 0x0600E83D RID: 59453 RVA: 0x003C6990 File Offset: 0x003C4B90
    private void CommonLuaMsg(object param)
    {
        // The payload must hold "windowid", "talkid" and "msg" entries of these types; a missing
        // key or a wrong type throws here, outside both try blocks.
        Dictionary<object, object> dictionary = (Dictionary<object, object>)param;
        int moduleType = (int)dictionary["windowid"];
        int talkId = (int)dictionary["talkid"];
        Stream stream = (Stream)dictionary["msg"];
        // Only window 31 is handled: talk 1 carries per-item panel info and talk 2 a close flag.
        if (moduleType == 31)
        {
            if (talkId == 1)
            {
                JinJieProto.Panel_info panel_info = Global.ProtoDeserialize<JinJieProto.Panel_info>(stream);
                try
                {
                    // Every reply array is read at the list index, so each array needs at least
                    // ItemDataList.Count entries; when one is shorter, the exception goes to the
                    // catch after the earlier indices were already stored.
                    for (int i = 0; i < (int)this.ItemDataList.Count; i++)
                    {
                        JinJieFuBenServerInfo dataParam = new JinJieFuBenServerInfo
                        {
                            mConsume = panel_info.mConsume[i],
                            mButton = panel_info.mButton[i],
                            mButtonState = panel_info.mButtonState[i],
                            mTipWindId = panel_info.mTipWindId[i],
                            mDouble = panel_info.mDouble[i],
                            strLable = panel_info.strLable[i],
                            bNeedDisPrice = panel_info.bNeedDisPrice[i]
                        };
                        // Replacing an existing key and adding a missing one keeps exactly one
                        // entry per index across repeated replies.
                        if (this.severInfo_dic.ContainsKey(i))
                        {
                            this.severInfo_dic[i] = dataParam;
                        }
                        else
                        {
                            this.severInfo_dic.Add(i, dataParam);
                        }
                        // The call runs after the entry for index i has been stored.
                        this.ItemDataList[i].GetServerData(i);
                        // Passes true when the label contains the D_D_U_P_L_10133 tip text, the
                        // same test GetServerData uses to move mMianFei_Time and hide CostTip.
                        this.ItemDataList[i].SetHasTimes(panel_info.strLable[i].Contains(Global.GetTip("D_D_U_P_L_10133", new object[0])));
                    }
                    // When no red point is active, rpIndex keeps 0 and the first item is selected.
                    // With red points active on items 2 and 4, the loop stops at 2.
                    int rpIndex = 0;
                    for (int i = 0; i < (int)this.ItemDataList.Count; i++)
                    {
                        if (this.ItemDataList[i].redPoint.activeSelf)
                        {
                            rpIndex = i;
                            break;
                        }
                    }
                    // Guide setup runs only on the first reply, when the item list is complete.
                    if (this.isFirst)
                    {
                        this.isFirst = false;
                        this.InitGuide();
                    }
                    // After Sure has sent an entry request, the reply reselects that entered item
                    // instead of the red-point one.
                    if (this.reqId != -1)
                    {
                        // Locate the requested item and click it
                        int selectID = this.ItemDataList.Find(a => this.reqId == a.ID).selfInfoID;
                        this.ItemDataList[selectID].OnClickItem();
                        this.reqId = -1;
                    }
                    else
                    {
                        // Otherwise scroll to the first item with a red point and click it
                        float scrollBarValue = Global.GetScrollBarValue(this.mItemParent, this.mListList, this.ItemDataList[rpIndex].transform);
                        // GetScrollBarValue works out the bar position for the rpIndex item;
                        // setting the bar scrolls the list there before the click.
                        Global.FindChild(base.transform, "ItemLists_srollBar").GetComponent<UIScrollBar>().value = scrollBarValue;
                        this.ItemDataList[rpIndex].OnClickItem();
                    }
                }
                catch (Exception ex)
                {
                    LoggerHelper.Error(ex.Message, null);
                }
            }
            else if (talkId == 2)
            {
                JinJieProto.CloseWindowFlag closeWindowFlag = Global.ProtoDeserialize<JinJieProto.CloseWindowFlag>(stream);
                try
                {
                    // TO_COMFIRM_FLAG broadcasts JinJieItemComeIn with the current ID and then
                    // closes afmenu and this panel; any other flag does nothing.
                    if (closeWindowFlag.mCloseFlag == (int)JinJieProto.CLOSE_WINDOW_TO_COMFIRM_FLAG.TO_COMFIRM_FLAG)
                    {

                        AllaNor.MsgDispatch.SendMsg("JinJieItemComeIn", this.ID, true);
                        UIManager.GetInstance().Close("afmenu");
                        UIManager.GetInstance().Close("jinjiepanel");
                    }
                }
                catch (Exception ex2)
                {
                    LoggerHelper.Error(ex2.Message, null);
                }
            }
        }
    }

    // Token: 0x0600E83E RID: 59454 RVA: 0x003C6C40 File Offset: 0x003C4E40
    public void RefreshDownUI(int itemId, int dicKey)
    {
        // itemId is a config id and dicKey a list index. ID keeps the id for Sure, and dicKey
        // selects both the highlighted item and the server entry.
        this.ID = itemId.ToString();
        this.SetSelect(dicKey);
        jinjie_fb_configDB jinjie_fb_configDB = null;
        if (JsonDB.jinjie_fb_configDBDict.TryGetValue(itemId, out jinjie_fb_configDB))
        {
            // For example, a _need_level of 40 and a character level of 38 give false;
            // GetServerData then hides both shouChong_go and chongZhi_go, and ComeIn and Sure show
            // the lock alert.
            this.isLevelEnough = (jinjie_fb_configDB._need_level <= Global.mInterClient.mMainCharacter.mLevel);
            List<CommonAwardInfo> list = Global.ParseAwardMsg(jinjie_fb_configDB._front_awards);
            // The previous selection's reward views are destroyed before the new ones are built.
            if (this.mItemRewardParent.transform.childCount > 0)
            {
                NGUITools.DestroyChildren(this.mItemRewardParent.transform);
            }
            for (int i = 0; i < list.Count; i++)
            {
                int typeId = list[i].typeId;
                int count = list[i].num;
                // Reward types that have no entry in InterClient.mItemDesp2 are skipped.
                if (InterClient.mItemDesp2.ContainsKey(typeId))
                {
                    InterMsg.InterItemDef itemDesp = InterClient.mItemDesp2[typeId];
                    UtilItemParam utilItemParam = new UtilItemParam();
                    utilItemParam.mParent = this.mItemRewardParent.transform;
                    utilItemParam.mTypeID = typeId;
                    utilItemParam.ShowTag = false;
                    // A count of 1 leaves mZipNum unset, while a count of 5 sets it to 5.
                    if (count > 1)
                    {
                        utilItemParam.mZipNum = count;
                    }
                    AllaNor.MsgDispatch.SendMsg(LocalMsgType.BUILDPUBLICITEM, utilItemParam, true);
                }
            }
            // RepositionRewardItem lays out the built reward views after the WaitForSeconds_001
            // delay, not in this frame.
            base.StartCoroutine(this.RepositionRewardItem());
        }
        JinJieFuBenServerInfo dataParam;
        // Before the first reply there is no entry, so only the config-based part is refreshed.
        if (this.severInfo_dic.TryGetValue(dicKey, out dataParam))
        {
            this.GetServerData(dataParam);
        }
    }

    // Token: 0x0600E83F RID: 59455 RVA: 0x003C6D7C File Offset: 0x003C4F7C
    private void GetServerData(JinJieFuBenServerInfo dataParam)
    {
        // The button text picks the mode. Text equal to Challenge_tip shows TiaoZhan_Button and
        // clears NoTime; any other text goes on ChongZhi_Panel's label and sets NoTime.
        if (dataParam.mButton == Global.GetTip("Challenge_tip", new object[0]))
        {
            this.Button_Label.text = dataParam.mButton;
            GameObjectExpand.AFShow(this.TiaoZhan_Button);
            GameObjectExpand.AFHide(this.ChongZhi_Panel);
            this.NoTime = false;
        }
        else
        {
            this.mChongZhiButton_Label.text = dataParam.mButton;
            GameObjectExpand.AFShow(this.ChongZhi_Panel);
            GameObjectExpand.AFHide(this.TiaoZhan_Button);
            this.NoTime = true;
        }

        // mShowTip is shown only for a dungeon whose server data asks for the discount price.
        if (dataParam.bNeedDisPrice)
        {
            GameObjectExpand.AFShow(this.mShowTip);
        }
        else
        {
            GameObjectExpand.AFHide(this.mShowTip);
        }

        // ComeIn reuses this text as the argument of the reset prompt.
        this.mNum.text = dataParam.mConsume.ToString();
        this.mTipWindId = dataParam.mTipWindId;
        // The level check overrides mDouble: below the level, both markers are hidden.
        if (!this.isLevelEnough)
        {
            GameObjectExpand.AFHide(this.shouChong_go);
            GameObjectExpand.AFHide(this.chongZhi_go);
        }
        else
        {
            // mDouble 1 hides both markers, 2 shows only chongZhi_go, 3 shows only shouChong_go,
            // and any other value hides both.
            switch (dataParam.mDouble)
            {
            case 1:
                GameObjectExpand.AFHide(this.shouChong_go);
                GameObjectExpand.AFHide(this.chongZhi_go);
                break;
            case 2:
                GameObjectExpand.AFHide(this.shouChong_go);
                GameObjectExpand.AFShow(this.chongZhi_go);
                break;
            case 3:
                GameObjectExpand.AFShow(this.shouChong_go);
                GameObjectExpand.AFHide(this.chongZhi_go);
                break;
            default:
                GameObjectExpand.AFHide(this.shouChong_go);
                GameObjectExpand.AFHide(this.chongZhi_go);
                break;
            }
        }
        this.mMianFei_Time.text = dataParam.strLable;
        // If the label contains the tip text, it moves to y -288 and CostTip is hidden; otherwise
        // it moves to y -263 and CostTip is shown.
        if(this.mMianFei_Time.text.Contains(Global.GetTip("D_D_U_P_L_10133", new object[0])))
        {
            this.mMianFei_Time.transform.localPosition = new Vector3(-51f, -288f);
            this.CostTip.SetActive(false);
        }
        else
        {
            this.mMianFei_Time.transform.localPosition = new Vector3(-51f, -263f);
            this.CostTip.SetActive(true);
        }
    }

    // Token: 0x0600E840 RID: 59456 RVA: 0x003C6FCC File Offset: 0x003C51CC
    private void SetSelect(int index)
    {
        // Only the item at index is marked selected; an index outside the list leaves every item
        // unselected.
        for (int i = 0; i < (int)this.ItemDataList.Count; i++)
        {
            this.ItemDataList[i].SetSelect(i == index);
        }
    }

    // Token: 0x0600E841 RID: 59457 RVA: 0x003C7000 File Offset: 0x003C5200
    public void ComeIn()
    {
        // When NoTime is false, the challenge button is active and the else branch calls Sure,
        // which does its own level check.
        if(this.NoTime == true)
        {
            // Below the level, the lock alert is shown before any prompt is opened.
            if (this.isLevelEnough == false)
            {
                this.ShowLockAlert();
                return;
            }

            switch (this.mTipWindId)
            {
                case 0:
                    this.Sure();
                    break;
                case 1:
                case 4:
                case 5:
                    string arg = "";
                    // Each VIP prompt id passes a different number to GetVipName (1 gives 2, 4
                    // gives 1, 5 gives 3), and the result fills the tip text.
                    switch(this.mTipWindId)
                    {
                        case 1:
                            arg = Global.GetVipName(2, true);
                            break;
                        case 4:
                            arg = Global.GetVipName(1, true);
                            break;
                        case 5:
                            arg = Global.GetVipName(3, true);
                            break;
                    }
                    TipParam tipParam = new TipParam();
                    tipParam.Title = Global.GetTip("A_U_G_P_L_10119", new object[0]);
                    tipParam.Text = Global.GetTip("TIP_MATERIAL_VIP_NOT_ENOUGH", new object[]
                    {
                        arg
                    });
                    tipParam.LButtonFont = Global.GetTip("C_cancel2", new object[0]);
                    tipParam.RButtonFont = Global.GetTip("Sure_tip2", new object[0]);
                    // Only the right button gets a callback here, which opens panel 1220.
                    tipParam.RCallBack = new CommTipData.ButtonClick(this.OpenVIPPanel);
                    AllaNor.MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, tipParam, false);
                    break;
                case 2:
                    TipParam tipParam2 = new TipParam();
                    tipParam2.Title = Global.GetTip("A_U_G_P_L_10119", new object[0]);
                    tipParam2.Text = Global.GetTip("TIP_MATERIAL_MONEY_NOT_ENOUGH", new object[0]);
                    tipParam2.LButtonFont = Global.GetTip("C_cancel2", new object[0]);
                    tipParam2.RButtonFont = Global.GetTip("Sure_tip2", new object[0]);
                    tipParam2.RCallBack = new CommTipData.ButtonClick(this.ChongZhiPanel);
                    AllaNor.MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, tipParam2, false);
                    break;
                case 3:
                    // This Global flag is shared with everything else that reads it; when it is
                    // false, the reset prompt is skipped and Sure runs at once.
                    if (Global.JinJieItemData_Reset_isPopWindow)
                    {
                        TipParam tipParam3 = new TipParam();
                        tipParam3.Title = Global.GetTip("A_U_G_P_L_10119", new object[0]);
                        tipParam3.Text = Global.GetTip("TIP_MATERIAL_RESET", new object[]
                        {
                this.mNum.text
                        });
                        tipParam3.LButtonFont = Global.GetTip("C_cancel2", new object[0]);
                        tipParam3.RButtonFont = Global.GetTip("J_J_I_1", new object[0]);
                        tipParam3.GouFont = Global.GetTip("TIP_COMMON_NOT_LOGIN_SHOW", new object[0]);
                        tipParam3.RCallBack = new CommTipData.ButtonClick(this.Sure);
                        // Cancelling turns the prompt back on. The checkbox callback stores the
                        // inverse of isShow, so a checked box stops the prompt for later entries.
                        tipParam3.LCallBack = delegate ()
                        {
                            Global.JinJieItemData_Reset_isPopWindow = true;
                        };
                        tipParam3.GCallBack = delegate (bool isShow)
                        {
                            Global.JinJieItemData_Reset_isPopWindow = (isShow == false);
                        };
                        AllaNor.MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, tipParam3, false);
                    }
                    else
                    {
                        this.Sure();
                    }
                    break;
            }

        }
        else
        {
            this.Sure();
        }
    }

    private void Sure()
    {
        if (!this.isLevelEnough)
        {
            this.ShowLockAlert();
            return;
        }
        // reqId is set before the request so that the reply following it reselects this item.
        this.reqId = StringExpand.AFToInt(this.ID, 0);
        Global.mInterClient.LuaMsg("jinjiefb", 200, this.ID);
    }

    // Token: 0x0600E842 RID: 59458 RVA: 0x003C7302 File Offset: 0x003C5502
    private void ShowLockAlert()
    {
        string tip = Global.GetTip("TIP_MATERIAL_LOCK", new object[0]);
        // An empty or missing tip text shows no alert.
        if (!string.IsNullOrEmpty(tip))
        {
            Global.Alert(tip, false, new object[0]);
        }
    }

    // Token: 0x0600E843 RID: 59459 RVA: 0x003C732C File Offset: 0x003C552C
    private void OpenVIPPanel()
    {
        SystemOpenUtil.OpenPanel(1220, null, false, null, 0);
    }

    // Token: 0x0600E844 RID: 59460 RVA: 0x003C7354 File Offset: 0x003C5554
    private void ChongZhiPanel()
    {
        SystemOpenUtil.OpenPanel(1108, 2, false, null, 0);
    }

    // Token: 0x0600E845 RID: 59461 RVA: 0x003C7380 File Offset: 0x003C5580
    private IEnumerator RepositionRewardItem()
    {
        // Waits for WaitForSeconds_001 before laying out the reward grid and resetting its scroll
        // view.
        yield return WaitForSecondsCache.WaitForSeconds_001;
        this.mItemRewardParent.Reposition();
        this.mItemList.ResetPosition();
        yield break;
    }

    // Token: 0x0600E846 RID: 59462 RVA: 0x003C7399 File Offset: 0x003C5599
    private void LoadJson()
    {
        try
        {
            base.StartCoroutine(this.CreateItem());
        }
        catch (Exception ex)
        {
            LoggerHelper.Error("进阶副本出错：" + ex.Message, null);
        }
    }

    // Token: 0x0600E847 RID: 59463 RVA: 0x003C73D4 File Offset: 0x003C55D4
    private void OnDestroy()
    {
        AllaNor.MsgDispatch.RemoveListener(219, new Action<object>(this.CommonLuaMsg));
    }

    // Token: 0x0600E848 RID: 59464 RVA: 0x003C73EC File Offset: 0x003C55EC
    public void Close()
    {
        UIManager.GetInstance().Close("jinjiepanel");
    }

    // Token: 0x0600E849 RID: 59465 RVA: 0x003C73FD File Offset: 0x003C55FD
    private IEnumerator CreateItem()
    {
        List<int> li = new List<int>();
        // Copying and sorting the keys makes items appear in ascending config-id order whatever
        // the dictionary's order.
        foreach (int configId in JsonDB.jinjie_fb_configDBDict.Keys)
        {
            li.Add(configId);
        }
        li.Sort();
        int i = 0;
        while (i < li.Count)
        {
            // Each instance is parented to the grid with zero local position and unit scale, then
            // receives its config and this panel through GetData.
            GameObject gameObject = UnityEngine.Object.Instantiate<GameObject>(this.mItem);
            gameObject.transform.parent = this.mItemParent.transform;
            gameObject.transform.localPosition = Vector3.zero;
            gameObject.transform.localScale = Vector3.one;
            JinJieItemData component = gameObject.GetComponent<JinJieItemData>();
            this.ItemDataList.Add(component);
            jinjie_fb_configDB jinjie_fb_configDB = JsonDB.Get_jinjie_fb_configDB(li[i]);
            component.GetData(jinjie_fb_configDB, this);
            // The loop ends after the first config whose _need_level exceeds the character's
            // level. That item is still added, and later ones are not; for need levels 10, 20 and
            // 30 with a character at 25, all three are created and the loop stops after 30.
            if (jinjie_fb_configDB != null)
            {
                if (jinjie_fb_configDB._need_level > Global.mInterClient.mMainCharacter.mLevel)
                {
                    break;
                }
            }
            // The break skips this Reposition for the last item; RePosition later sets
            // repositionNow.
            this.mItemParent.Reposition();
            // Yielding a plain value makes Unity resume the coroutine on the next frame, so one
            // item is created per frame.
            yield return 0.02f;
            int num2 = i;
            i = num2 + 1;
        }
        // The request is sent only after the loop, so the reply arrays match the finished list.
        this.SendMsg();
        base.StartCoroutine(this.RePosition());
        yield break;
    }

    // Token: 0x0600E84A RID: 59466 RVA: 0x003C7414 File Offset: 0x003C5614
    private IEnumerator RePosition()
    {
        // repositionNow lets the grid lay itself out; the scroll view is reset after the
        // WaitForSeconds_001 delay.
        this.mItemParent.repositionNow = true;
        yield return WaitForSecondsCache.WaitForSeconds_001;
        this.mListList.ResetPosition();
        yield break;
    }

    // Token: 0x0600E84B RID: 59467 RVA: 0x003C742F File Offset: 0x003C562F
    private void SendMsg()
    {
        // Request 100 with an empty argument asks for panel info, and its reply comes back to
        // CommonLuaMsg as talk 1.
        Global.mInterClient.LuaMsg("jinjiefb", 100, "");
    }

    // Token: 0x0600E84C RID: 59468 RVA: 0x003C7448 File Offset: 0x003C5648
    private void InitGuide()
    {
        GuideManagerLogic guideManagerLogic = ModelManager.Instance.Get<GuideManagerLogic>();
        // The guide counts as active when either the GuideCopyMaterialDailyItem check passes or
        // the last step opened panel 1002.
        bool inGuide = guideManagerLogic.CheckIsGuideInPanel(GuideManagerLogic.GuideIdentify.GuideCopyMaterialDailyItem) || guideManagerLogic.CheckLastStepIsOpenPanel(1002);
        if (inGuide)
        {
            // With no items the guide ends; otherwise TiaoZhan_Button is registered under 100203
            // with ComeIn as its action, and the guide moves to its next step.
            if (this.ItemDataList.Count <= 0)
            {
                guideManagerLogic.EndGuide(1, 0, false);
            }
            else
            {
                guideManagerLogic.AddGuideAllBtnDic(100203, this.TiaoZhan_Button.transform, delegate ()
                {
                    this.ComeIn();
                }, false);
                guideManagerLogic.DoNextGuideStep();
            }
        }
    }
}
