/*
 * Drives one item of the assistance upgrade screen. Init takes a server record and copies its id
 * and state, then SetData lays out labels, sprites, costs and button text for that id and state.
 * Every item listens on the same XuanShangItemUpdateData event, and UpItemdata keeps only records
 * whose id matches its own before re-running the same layout. State 1 starts the UpDate_Time
 * coroutine, which redraws remaining time, progress fill and cost each frame; state 2 turns on the
 * periodic effect calls driven by Update. ReleaseClick turns the current state into a click
 * request for the HelpSystem Lua module.
 */
using System;
using LogicLibrary;
using UnityEngine;
using AllaNor;

/// <summary>
/// 助力提升界面
/// </summary>
public class HelpTwoItemView : MonoBehaviour
{
    public UILabel targetLv_lbl;
    public UILabel targetExp_lbl;
    public UILabel itemTitle_lbl;
    public UILabel haveNum_lbl;
    public UISprite moneyIcon_spr;
    public UILabel moneyNum_lbl;
    public GameObject release_go;
    public UILabel releaseTxt_lbl;
    public UISprite targetBg_spr; //背景
    public UISprite targetIcon_spr;//图片
    public GameObject jinDuTiao_go;//进度条
    public UISprite preValue_spr;
    public UILabel surplusTime_lbl;
    public GameObject button_go;
    public UISprite button_spr;
    public GameObject redPoint_spr;
    public GameObject Effect_go;

    /// <summary>
    /// Title colours for item types 1, 2 and 3 respectively, assigned by the itemType switch in
    /// SetData.
    /// </summary>
    public Color Comm_color, Silver_color, Gold_color;
    /// <summary>
    /// Seconds between AFHideShow calls on Effect_go while isShowEffect is set; addtimer
    /// accumulates frame time toward it.
    /// </summary>
    public int timerEffect = 2;
    public float addtimer = 0;

    private int itemType;
    private int itemState;
    private int countdown;
    /// <summary>
    /// Cost shown on moneyNum_lbl and compared against mYinzi in ReleaseClick; both SetData and
    /// every coroutine frame rewrite it, so the click check uses whichever ran last.
    /// </summary>
    private int expendMoneyNum = 100;
    /// <summary>
    /// Publishes remaining, copied from nPublishNum; it feeds the publish cost formula and the
    /// haveNum label.
    /// </summary>
    public int GetNum = 10;
    private HelpSystem.xuanShangInfo itemData;
    private bool isShowEffect;
    /// <summary>
    /// Config row for itemType, fetched on the first SetData call only and reused by every later
    /// call.
    /// </summary>
    private helpSystemXSCfgDB helpSystemXSCfgDB;
	
    public int Num;
    /// <summary>
    /// Handle of the running countdown so a new state 1 layout can stop the old coroutine before
    /// starting another.
    /// </summary>
    public Coroutine co;

    /// <summary>
    /// Seconds left when the countdown starts; state 1 replaces the 1800 default with nCountdown
    /// before the coroutine reads it.
    /// </summary>
    private int limittime = 1800;
    /// <summary>
    /// Seconds elapsed since the coroutine started, summed from Time.deltaTime.
    /// </summary>
    private float counttime;
    private int lefttime;
    private int hour;
    private int min;
    private int sec;
    private string displayhour;
    private string displaymin;
    private string displaysec;
    private float dealtime;
    private bool isShaux;
    

    /// <summary>
    /// Listeners are registered here, ahead of Init; UpItemdata reads itemData, so Init must run
    /// before the first update event arrives.
    /// </summary>
    void Awake()
    {
        AddUIListeners();
        AddListeners();
    }

    void Start()
    {
        Global.LoadEffect("zhuli_saoguang_effect", Effect_go.GetComponent<UISprite>());
    }

    /// <summary>
    /// Unregisters the update handler so the shared dispatcher stops calling this view once it is
    /// destroyed.
    /// </summary>
    void OnDestroy()
    {
        RemoveListeners();
    }

    void Update()
    {
        // addtimer is compared before it grows, so with timerEffect 2 the first AFHideShow runs on
        // the first frame that starts with at least 2 seconds accumulated, and the count then
        // restarts from 0.
        if (isShowEffect)
        {
            if (addtimer >= timerEffect)
            {
                GameObjectExpand.AFHideShow(Effect_go);
                addtimer = 0;
            }
            addtimer += Time.deltaTime;
        }
    }

    /// <summary>
    /// 添加控件监听
    /// </summary>
    private void AddUIListeners()
    {
        UIEventListener.Get(release_go).onClick = this.ReleaseClick;
    }

    /// <summary>
    /// 添加事件监听
    /// </summary>
    private void AddListeners()
    {
        MsgDispatch.AddListener(HelpUpgradeLogic.XuanShangItemUpdateData,UpItemdata);
    }

    /// <summary>
    /// 销毁移除事件
    /// </summary>
    private void RemoveListeners()
    {
        MsgDispatch.RemoveListener(HelpUpgradeLogic.XuanShangItemUpdateData,UpItemdata);
    }

    public void UpItemdata(object param)
    {
        if (param != null)
        {
            HelpSystem.xuanShangInfo data = param as HelpSystem.xuanShangInfo;
            // Every item view receives the same event, so this id check keeps only the record for
            // this item and ignores the rest.
            if (data.xuanShangId == itemData.xuanShangId)
            {
                this.itemData = data;
                itemType = itemData.xuanShangId;
                itemState = itemData.xuanShangState;
                var db = JsonDB.Get_helpSystemXSCfgDB(itemType);
                GetNum = itemData.nPublishNum;
                // A finished countdown in state 2 with zero experience sends message 100 to
                // HelpSystem, the same request the base panel sends on activation.
                if (itemData.nCountdown <= 0 && itemState == 2 && data.getExp == 0)
                {
                    Global.SendLuaMsg<string>("HelpSystem", 100, "");
                }
                // When no publishes remain and the server reports the ready state, the item is
                // forced into state 3, the greyed-out "none left" look.
                if (itemData.nPublishNum <= 0 && itemState == 0)
                {
                    itemState = 3;
                }
                SetData();
            }
        }
    } 


    /// <summary>
    /// Entry point for a fresh record: it applies the same copying and state 3 rule as UpItemdata,
    /// without the id filter or the message 100 check, then lays out through SetData.
    /// </summary>
    public void Init(HelpSystem.xuanShangInfo _data)
    {
        this.itemData = _data;
        itemType = itemData.xuanShangId;
        itemState = itemData.xuanShangState;
        var db = JsonDB.Get_helpSystemXSCfgDB(itemType);
        GetNum = itemData.nPublishNum;
        if (itemData.nPublishNum <= 0 && itemState == 0)
        {
            itemState = 3;
        }
        SetData();
    }

    /// <summary>
    /// Layout runs in two passes. The itemType switch sets title, colours, icons and a default icon
    /// and button position, then the itemState switch may override that position, the money icon
    /// and the cost. Example: type 1 in state 1 ends with the icon shown and the button at -15,
    /// although the type pass hid it.
    /// </summary>
    private void SetData()
    {
        if (this.helpSystemXSCfgDB == null)
        {
            this.helpSystemXSCfgDB = JsonDB.Get_helpSystemXSCfgDB(itemType);
        }
        // _publish_consumeId is split on ';'. Index 0 becomes the money sprite name and index 1
        // the base cost; with fewer than two parts, the cost and sprite keep their previous
        // values.
        var nums = this.helpSystemXSCfgDB._publish_consumeId.Split(';');
        switch (itemType)
        {
            case 1:
                GameObjectExpand.AFHide((moneyIcon_spr).gameObject);
                TransformExpand.AFSetY(button_go.transform, 0);
                itemTitle_lbl.text = Global.GetTip("HelpUpgrade_1");
                itemTitle_lbl.color = Comm_color;
                targetBg_spr.spriteName = "img_wupinlan3";
                targetIcon_spr.spriteName = "img_zhuli_zzicon_lan";
                break;
            case 2:
                GameObjectExpand.AFShow((moneyIcon_spr).gameObject);
                TransformExpand.AFSetY(button_go.transform, -15);
                itemTitle_lbl.text = Global.GetTip("HelpUpgrade_2");
                itemTitle_lbl.color = Silver_color;
                targetBg_spr.spriteName = "img_wupinlan4";
                targetIcon_spr.spriteName = "img_zhuli_zzicon_zi";
                break;
            case 3:
                GameObjectExpand.AFShow((moneyIcon_spr).gameObject);
                TransformExpand.AFSetY(button_go.transform, -15);
                itemTitle_lbl.text = Global.GetTip("HelpUpgrade_3");
                itemTitle_lbl.color = Gold_color;
                targetBg_spr.spriteName = "img_wupinlan5";
                targetIcon_spr.spriteName = "img_zhuli_zzicon_cheng";
                break;
        }
        targetIcon_spr.MakePixelPerfect();
        if (nums.Length >= 2)
        {
            // Publish cost rises with each publish used: base + (_finish_num - GetNum) *
            // _publish_step. With base 50, _finish_num 10, GetNum 7 and step 20 that is 50 + 3 *
            // 20 = 110. int.Parse throws if the field is not an integer.
            expendMoneyNum = int.Parse(nums[1]) + (this.helpSystemXSCfgDB._finish_num - GetNum)*this.helpSystemXSCfgDB._publish_step;
            moneyNum_lbl.text = expendMoneyNum.ToString();
            moneyIcon_spr.spriteName = nums[0];
        }
        targetLv_lbl.text = Global.GetTip("Help_upgradeToLevel", Global.GetTotalLevelString((long)itemData.canLevel.AFToDouble()), false);
        targetExp_lbl.text = Global.GetTip("Help_upgradeGetExp", itemData.getExp);
        // Split the same way as the publish field, but read only in state 1 for the finish-now
        // price.
        var nums1 = this.helpSystemXSCfgDB._finish_consumeId.Split(';');
        switch (itemState)
        {
            case 0:
                Global.SetGrey(button_spr, false);
                if (itemType == 1)
                {
                    releaseTxt_lbl.text = Global.GetTip("HelpUpgrade_4");
                }
                else
                {
                    releaseTxt_lbl.text = Global.GetTip("HelpUpgrade_5");
                }
                GameObjectExpand.AFHide(jinDuTiao_go);
                GameObjectExpand.AFShow(targetLv_lbl.gameObject);
                GameObjectExpand.AFHide(Effect_go);
                GameObjectExpand.AFHide(redPoint_spr);               
                isShowEffect = false;
                break;
            case 1:
                Global.SetGrey(button_spr, false);
                GameObjectExpand.AFShow(jinDuTiao_go);
                GameObjectExpand.AFHide(targetLv_lbl.gameObject);
                releaseTxt_lbl.text = Global.GetTip("HelpUpgrade_6");
                GameObjectExpand.AFShow((moneyIcon_spr).gameObject);
                TransformExpand.AFSetY(button_go.transform, -15);
                limittime = itemData.nCountdown;
                countdown = helpSystemXSCfgDB._countdown;
                // Any running countdown is stopped first so two coroutines never write the same
                // labels; with no time left, none is started.
                if (limittime > 0)
                {
                    if (co != null)
                        StopCoroutine(co);
                    co = StartCoroutine("UpDate_Time");
                }
                if (nums1.Length >= 2)
                {
                    // The finish cost is charged per started block of _second seconds: with price
                    // 5, limittime 125 and _second 60, Ceiling(2.08) = 3 blocks, so the cost is
                    // 15.
                    expendMoneyNum = int.Parse(nums1[1]) * (int)Math.Ceiling((float)limittime /helpSystemXSCfgDB._second);
                    moneyNum_lbl.text = expendMoneyNum.ToString();
                    moneyIcon_spr.spriteName = nums1[0];
                }

                GameObjectExpand.AFHide(Effect_go);
                GameObjectExpand.AFHide(redPoint_spr);
                isShowEffect = false;
                break;
            case 3:
                Global.SetGrey(button_spr, false);
                GameObjectExpand.AFHide((moneyIcon_spr).gameObject);
                TransformExpand.AFSetY(button_go.transform, 0);
                if (itemType == 1)
                {
                    releaseTxt_lbl.text = Global.GetTip("HelpUpgrade_4");
                }
                else
                {
                    releaseTxt_lbl.text = Global.GetTip("HelpUpgrade_5");
                }
                Global.SetGrey(button_spr, true);
                GameObjectExpand.AFHide(jinDuTiao_go);
                GameObjectExpand.AFShow(targetLv_lbl.gameObject);
                GameObjectExpand.AFHide(Effect_go);
                GameObjectExpand.AFHide(redPoint_spr);
                isShowEffect = false;
                break;
            case 2:
                GameObjectExpand.AFHide((moneyIcon_spr).gameObject);
                TransformExpand.AFSetY(button_go.transform, 0);
                preValue_spr.fillAmount = 1;
                // Stops the countdown by method name, matching the string-started coroutine from
                // state 1, and pins the bar full at 00:00.
                StopCoroutine("UpDate_Time");
                surplusTime_lbl.text = Global.GetTip("HelpUpgrade_9", "00:00");
                if (itemType == 1)
                {
                    releaseTxt_lbl.text = Global.GetTip("C_K_get_reward");
                }
                else
                {
                    releaseTxt_lbl.text = Global.GetTip("C_K_get_reward");
                }
                GameObjectExpand.AFShow(jinDuTiao_go);
                GameObjectExpand.AFHide(targetLv_lbl.gameObject);
                Global.SetGrey(button_spr, false);
                GameObjectExpand.AFShow(Effect_go);
                GameObjectExpand.AFShow(redPoint_spr);
                isShowEffect = true;
                break;
        }
        // Runs after the state switch for every state, including values that no case handles.
        haveNum_lbl.text = Global.GetTip("HelpUpgrade_7", GetNum);
    }

    /// <summary>
    /// clickType is always itemState + 1, so state 0 sends 1, state 1 sends 2 and state 2 sends 3.
    /// State 3 only alerts and sends nothing.
    /// </summary>
    public void ReleaseClick(GameObject go)
    {
        PlaySound();
        if (itemState == 3)
        {     
            Global.Alert(Global.GetTip("HelpUpgrade_8"));
            return;
        }
        if (itemState == 0)
        {
            if (itemType == 1)
            {
                HelpSystem.C_S_ClickXsButton data = new HelpSystem.C_S_ClickXsButton();
                data.xuanShangId = this.itemType;
                data.clickType = itemState + 1;
                Global.SendLuaMsg<HelpSystem.C_S_ClickXsButton>("HelpSystem", 200, data);
                LoggerHelper.Debug("助力页面==111");
            }
            else if(itemType == 2)
            {
                // Only type 2 checks mYinzi against expendMoneyNum before sending; types 1 and 3
                // send with no balance check here.
                if (Global.mInterClient.mMainCharacter.mYinzi >= expendMoneyNum)
                {
                    HelpSystem.C_S_ClickXsButton data = new HelpSystem.C_S_ClickXsButton();
                    data.xuanShangId = this.itemType;
                    data.clickType = itemState + 1;
                    Global.SendLuaMsg<HelpSystem.C_S_ClickXsButton>("HelpSystem", 200, data);
                    LoggerHelper.Debug("助力页面==222");
                }
                else if (Global.mInterClient.mMainCharacter.mYinzi < expendMoneyNum)
                {
                    Global.Alert("银两不足");
                    Global.ShowItemTips(19017);
                }
            }
            else if (itemType == 3)
            {
                HelpSystem.C_S_ClickXsButton data = new HelpSystem.C_S_ClickXsButton();
                data.xuanShangId = this.itemType;
                data.clickType = itemState + 1;
                Global.SendLuaMsg<HelpSystem.C_S_ClickXsButton>("HelpSystem", 200, data);
                Global.SendLuaMsg<string>("HelpSystem", 100, "");
                LoggerHelper.Debug("助力页面==333");
            }


        }
        else if (itemState == 1)
        {
            HelpSystem.C_S_ClickXsButton data = new HelpSystem.C_S_ClickXsButton();
            data.xuanShangId = this.itemType;
            data.clickType = itemState + 1;
            Global.SendLuaMsg<HelpSystem.C_S_ClickXsButton>("HelpSystem", 200, data);
            LoggerHelper.Debug("助力页面==444");
        }
        else if (itemState == 2)
        {
            HelpSystem.C_S_ClickXsButton data = new HelpSystem.C_S_ClickXsButton();
            data.xuanShangId = this.itemType;
            data.clickType = itemState + 1;
            Global.SendLuaMsg<HelpSystem.C_S_ClickXsButton>("HelpSystem", 200, data);
            // The reward claim, like the type 3 publish, follows the click with message 100, the
            // same request sent when the countdown reaches zero.
            Global.SendLuaMsg<string>("HelpSystem", 100, "");
            LoggerHelper.Info("领取奖励===" + data.xuanShangId + "====" + data.clickType);
            LoggerHelper.Debug("助力页面==555");
        }
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    /// <summary>
    /// Each frame recomputes time left from total elapsed whole seconds rather than counting down
    /// step by step. Example: limittime 3725 gives hour 1, min 2 and sec 5 on the first frame.
    /// </summary>
    private System.Collections.IEnumerator UpDate_Time()
    {
        counttime = 0;
        lefttime = limittime;
        while (lefttime >= 0)
        {
            counttime += Time.deltaTime;
            dealtime += Time.deltaTime;
            if (limittime >= (int)counttime)
            {
                lefttime = limittime - (int)counttime;
                this.min = lefttime % 3600 / 60;
                this.hour = lefttime / 3600;
                this.sec = lefttime % 60;
                var _strTimeLeft = TimeFormatHelper.TimeToDisplay(hour, min, sec, true);
                surplusTime_lbl.text = Global.GetTip("HelpUpgrade_9", _strTimeLeft);
                // The fill grows as time runs out and is measured against the config _countdown,
                // not limittime: countdown 1800 and lefttime 900 give 0.5.
                preValue_spr.fillAmount = 1 - (float)lefttime / countdown;
                // This uses the same ceiling-per-block price as SetData, but the unit price comes
                // from the HELP_MIA_COMPLETE global config instead of _finish_consumeId.
                expendMoneyNum = int.Parse(Global.GetGlobalConfig("HELP_MIA_COMPLETE")) * (int)Math.Ceiling((float)lefttime /helpSystemXSCfgDB._second);
                moneyNum_lbl.text = expendMoneyNum.ToString();
                // Reaching exactly zero sends message 100 and ends the coroutine without changing
                // itemState locally.
                if (lefttime == 0)
                {
                    Global.SendLuaMsg<string>("HelpSystem", 100, "");
                    yield break;
                }
            }
            else
            {
                // If a long frame carries elapsed whole seconds past limittime without landing on
                // 0, the loop ends here without sending message 100.
                lefttime = 0;
                break;
            }       
            yield return null;
        }
    }
}
