/*
 * Runs a panel of per-day rewards plus a time-limited reward, all driven by one server reply.
 * Awake subscribes CommonLuaMsg to LUA_COMMON_MSGBOX, and OnDestroy removes it. Start then sends
 * request 100, builds the limited-reward row from a global config string and loads the effects. A
 * talkid 1 reply for the first-recharge window fills awardDic by day id, restarts the countdown
 * and picks a day through ClickDay. FreshButton then restyles every day button and rebuilds the
 * rewards and the model or picture for that day. GetClick and AwardGetClick send the claims, and
 * they share lastClickBtn, awardDic and isHasShouChong with the handler.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using DG.Tweening;
using UnityEngine;

public class schlpanelData : MonoBehaviour {
    public UISprite frontEffect_spr;
    public UISprite effect_spr;
    public GameObject countDown_go;
    public GameObject awardGet_go;
    public UILabel awardGet_lbl;
    public GameObject award_go;
    public GameObject get_go;

    public UILabel time_lbl;
    public UILabel tip_lbl;
    public UIScrollView award_sv;
    public Transform award_tf;

    public Transform btnEffect_tf;
    public UITexture icon_tex;
    public Transform modelParent_tf;
    public UILabel get_lbl;
    public UIScrollView upReward_sv;
    public UIGrid fashionReward_grid;
    public UIScrollView downReward_sv;
    public UIGrid itemReward_grid;
    public UIButton close_btn;
    /// <summary>
    /// Holds the running countdown so that a later base-data reply can stop it before starting a
    /// new one; otherwise two coroutines would both write time_lbl.
    /// </summary>
    private Coroutine mCountTimeCor;
    public GameObject schlRewardItemPref;
    /// <summary>
    /// dayBgList, redPointList and dayLabList are parallel: index i belongs to day i+1, and
    /// FreshButton walks dayBgList.Count while indexing the other two with the same i, so they need
    /// at least as many entries.
    /// </summary>
    public List<UISprite> dayBgList;
    public List<GameObject> redPointList;
    public List<UILabel> dayLabList;

    /// <summary>
    /// The selected day button. Its GameObject name is parsed with AFToInt as the day id, both for
    /// display and for the claim message, so day buttons must be named by their day number.
    /// </summary>
    private GameObject lastClickBtn;
    /// <summary>
    /// Keyed by the day id sent by the server; each reply overwrites entries and none are ever
    /// removed.
    /// </summary>
    private Dictionary<int, CareerFirstRecharge.dayAward> awardDic = new Dictionary<int, CareerFirstRecharge.dayAward>();

    /// <summary>
    /// Pooled reward views reused by index across SetReward calls; surplus views are hidden rather
    /// than destroyed.
    /// </summary>
    private List<PubItemView> downRewardItemList=new List<PubItemView>();
    private List<schlRewardItemData> upRewardItemList=new List<schlRewardItemData>();

    /// <summary>
    /// Set once any day reports awardState 1 or 2 and never reset; GetClick uses it to choose
    /// between sending a claim and opening another panel.
    /// </summary>
    private bool isHasShouChong=false;
    /// <summary>
    /// 领取全部按钮
    /// </summary>
    public void AwardGetClick(UnityEngine.GameObject go) {
        // Claims the limited-time reward with message 400 and an empty payload.
        Global.mInterClient.LuaMsg("CareerFirstRecharge", 400, "");
        PlaySound();
    }

    /// <summary>
    /// 关闭按钮
    /// </summary>
    public void CloseClick() {
        UIManager.GetInstance().Close("schlpanel");
    }

    /// <summary>
    /// 领取按钮
    /// </summary>
    public void GetClick() {
        // Nothing is selected until the first talkid 1 reply has been handled.
        if (lastClickBtn == null) {
            return;
        }

        // While no day has state 1 or 2, the click closes this panel and opens system 122901
        // instead of claiming.
        if (!isHasShouChong)
        {
            CloseClick();
            SystemOpenUtil.OpenPanel(122901);
            return;
        }
        CareerFirstRecharge.c_s_get_award msg = new CareerFirstRecharge.c_s_get_award();
        // The day id comes from the selected button's name, matching the keys of awardDic.
        msg.id = ((GameObject) lastClickBtn).name.AFToInt();
        Global.SendLuaMsg("CareerFirstRecharge", 200, msg);
    }

    private UI3DModel ui3DModel;
    private int curModelId;
    private string iconName;

    public void PlaySound() {
        Global.OpenCloseSound();
    }

    void Awake() {
        // Subscribing in Awake ensures the listener exists before Start sends its request.
        UIEventListener.Get(awardGet_go).onClick = AwardGetClick;
        AddListeners();
    }

    // Use this for initialization
    void Start() {
        // Pooled model holder under modelParent_tf; ShowModelOrPic checks it for null before
        // loading a model.
        ui3DModel = UI3DModelMgr.Pool(modelParent_tf.gameObject);
        ui3DModel.SetRotateStatus(false);
        
        LoadBtnEffect();
        // The day buttons and reward lists stay empty until the reply reaches CommonLuaMsg.
        SendMsg(100);
        
        CreateAward();
        
        Global.LoadEffect("shouchong_7_effect", effect_spr);
        Global.LoadEffect("shouchong_7z_effect", frontEffect_spr);
    }
    

    void OnDestroy() {
        RemoveListeners();
    }


    private void AddListeners() {
        MsgDispatch.AddListener((int)enumMsgID.LUA_COMMON_MSGBOX, CommonLuaMsg);
    }

    private void RemoveListeners() {
        MsgDispatch.RemoveListener((int)enumMsgID.LUA_COMMON_MSGBOX, CommonLuaMsg);
    }

    void LoadBtnEffect() {
    }

    void DoUITween() {
        transform.localScale = Vector3.one * .1f;
        // Grows the panel from 0.1 to full scale over 0.5 seconds.
        DOTween.To(() => transform.localScale, x => transform.localScale = x, Vector3.one, 0.5f);
    }

    public void ClickDay(GameObject go) {
        // Re-clicking the current day is ignored, so a refresh for an unchanged selection has to
        // call FreshButton directly, as CommonLuaMsg does.
        if (go == null || go == lastClickBtn) {
            return;
        }
        lastClickBtn = go;
        FreshButton();
    }

    void CreateAward() {
        // Expected format is "typeId;count" entries joined by '|'; for example "1001;5|1002;2"
        // creates two items with counts 5 and 2. Each entry needs both numeric fields for
        // Convert.ToInt32 and nums[1].
        string[] awardStrs = Global.GetGlobalConfig("CAREE_FIRST_RECHARGE_LIMIT_TIME_REWARD").Split('|');
        foreach (string str in awardStrs) {
            string[] nums = str.Split(';');
            UtilItemParam itemParam = new UtilItemParam();
            itemParam.mTypeID = Convert.ToInt32(nums[0]);
            itemParam.mParent = award_tf;
            itemParam.mZipNum = Convert.ToInt32(nums[1]);
            itemParam.mLocalScale=new Vector3(.85f,.85f,.85f);
            Global.uiMsgReceive.CreatPubItem(itemParam);
        }
        // Lays the grid out once, after all items exist.
        award_tf.GetComponent<UIGrid>().Reposition();
    }

    /// <summary>
    /// Restyles every day slot: the slot whose day equals the selected id gets the highlighted
    /// sprite and warm gradient and drives the rewards, button text, grey state and model; all
    /// others get the plain sprite and grey gradient. For example, with three slots and button "2"
    /// selected, i=1 is highlighted while i=0 and i=2 are greyed.
    /// </summary>
    void FreshButton() {
        if (lastClickBtn == null) {
            return;
        }
        for (int i = 0; i < dayBgList.Count; i++) {
            int day = ((GameObject) lastClickBtn).name.AFToInt();
            if (day == i+1) {
                dayBgList[i].spriteName = "btn_sc_anniu1";
                if (awardDic.ContainsKey(day)) {
                    CareerFirstRecharge.dayAward award = awardDic[day];
                    SetReward(award.itemList);
                    this.get_lbl.text = award.awardBtnName;
                    // The grey condition is false whenever isHasShouChong is false, so before any
                    // day is claimable or claimed the button stays active for GetClick to reroute.
                    Global.SetGrey(this.get_go.GetComponent<UISprite>(),this.get_lbl,award.awardState!=1&&this.isHasShouChong,false);    
                    dayLabList[i].gradientTop = ColorFormatHelper.CreateColor(252, 112, 62, 255);
                    dayLabList[i].gradientBottom = ColorFormatHelper.CreateColor(176, 42, 56, 255);
                    dayLabList[i].effectColor = ColorFormatHelper.CreateColor(255, 251, 205, 255);
                    ShowModelOrPic(award.ModelParam);
                    // State 1 lights the claim-button effect and this day's red point; any other
                    // state hides both.
                    if (award.awardState == 1) {
                        btnEffect_tf.gameObject.AFShow();
                        redPointList[i].AFShow();
                    }
                    else {                       
                        btnEffect_tf.gameObject.AFHide();
                        redPointList[i].AFHide();
                    }
                  
                }
                else {
                    redPointList[i].AFHide();
                    btnEffect_tf.gameObject.AFHide();
                }
            }
            else {
                if (awardDic.ContainsKey(i+1)) {
                    if (awardDic[i + 1].awardState == 2) {
                        dayBgList[i].spriteName = "btn_sc_anniu2";
                        dayLabList[i].gradientTop = ColorFormatHelper.CreateColor(164, 163, 163, 255);
                        dayLabList[i].gradientBottom = ColorFormatHelper.CreateColor(49, 49, 49, 255);
                        dayLabList[i].effectColor = ColorFormatHelper.CreateColor(225, 225, 225, 255);
                    }
                    else {
                        dayBgList[i].spriteName = "btn_sc_anniu2";
                        dayLabList[i].gradientTop = ColorFormatHelper.CreateColor(164, 163, 163, 255);
                        dayLabList[i].gradientBottom = ColorFormatHelper.CreateColor(49, 49, 49, 255);
                        dayLabList[i].effectColor = ColorFormatHelper.CreateColor(225, 225, 225, 255);
                    }
                    // Unselected days show a red point only when their state is 1.
                    redPointList[i].SetActive(awardDic[i+1].awardState==1);
                }
                else {
                    redPointList[i].AFHide();
                }
            }
            // Resizes the widget to the newly assigned sprite.
            dayBgList[i].MakePixelPerfect();
        }
    }

    /// <summary>
    /// modelParam type "1" expects "1;modelId;scale×100;px;py;pz;rx;ry;rz" (nine fields), so "150"
    /// gives scale 1.5. Type "0" expects "0;iconName", which is loaded from data_CommonTexPath. Any
    /// other type changes nothing.
    /// </summary>
    void ShowModelOrPic(string modelParam) {
        string[] paras = modelParam.Split(';');
        string type = paras[0];
        switch (type) {
            case "1": {
                modelParent_tf.gameObject.AFShow();
                icon_tex.gameObject.AFHide();
                int id = paras[1].AFToInt();
                // The model is reloaded only when its id differs from curModelId, so switching
                // between days that share a model keeps the loaded one.
                if (ui3DModel != null && curModelId != id) {
                    curModelId = id;
                    PlayerSculptParam sculptParam = new PlayerSculptParam();
                    sculptParam.systemUId = 4000;
                    sculptParam.instanceID = id;
                    sculptParam.centerSprite = modelParent_tf.GetComponent<UISprite>();
                    sculptParam.scale = paras[2].AFToFloat() / 100;
                    sculptParam.pos = new Vector3(paras[3].AFToFloat(), paras[4].AFToFloat(), paras[5].AFToFloat());
                    sculptParam.modelRotate = new Vector3(paras[6].AFToFloat(), paras[7].AFToFloat(), paras[8].AFToFloat());
                    sculptParam.gender = Global.mInterClient.mMainCharacter.mGender;
                    sculptParam.job = Global.mInterClient.mMainCharacter.mJob;
                    ui3DModel.LoadOtherModel(sculptParam);
                }
                break;
            }
            case "0": {
                modelParent_tf.gameObject.AFHide();
                icon_tex.gameObject.AFShow();
                string icon = paras[1];
                // Skips reloading the texture when the same icon is already shown.
                if (string.Equals(iconName, icon)) {
                    return;
                }
                iconName = icon;
                UITextureParam tParam = new UITextureParam(icon_tex.gameObject);
                tParam.texturePath = AssetsManager.data_CommonTexPath + icon;
                tParam.texture = icon_tex;
                tParam.isMakePixelPerfect = true;
                UITextureManager.Instance.LoadTexture(tParam);
                break;
            }
        }
    }
   
    /// <summary>
    /// Items with an empty label go to the lower grid as PubItemView at scale 1.1 with a quality
    /// background; labelled items go to the upper grid as schlRewardItemData. Views are reused by
    /// position and created only when the list grows. For example, if the previous day had four
    /// lower items and this one has two, indices 2 and 3 are hidden.
    /// </summary>
    void SetReward(List<CareerFirstRecharge.itemInfo> list) {
        upReward_sv.ResetPosition();
        downReward_sv.ResetPosition();
        
      
        int upIndex = 0;
        int downIndex = 0;
        for (int i = 0; i < list.Count; i++) {
            if (string.IsNullOrEmpty(list[i].label)) {
                UtilItemParam tmp=new UtilItemParam();
                tmp.mParent= itemReward_grid.transform;
                tmp.mTypeID=list[i].info.nItemID;
                tmp.mZipNum=list[i].info.nCount;
                tmp.mLocalScale=new Vector3(1.1f,1.1f,1.1f);
                tmp.ShowQualityBg = true;
                if (downIndex>=downRewardItemList.Count) {
                    // Newly created views get their data from the creation parameters, while
                    // reused views are rebound through Create.
                    PubItemView newItem = Global.uiMsgReceive.CreatPubItem(tmp);
                    downRewardItemList.Add(newItem);
                }
                else {
                    downRewardItemList[downIndex].gameObject.AFShow();
                    downRewardItemList[downIndex].Create(tmp);
                }
                downIndex++;
                // Asks the grid to lay out again on its next update, once the new children are in
                // place.
                itemReward_grid.repositionNow = true;
                
            }
            else {
                if (upIndex>=upRewardItemList.Count) {
                    schlRewardItemData tmp = Global.AddWidget<schlRewardItemData>(fashionReward_grid.transform, schlRewardItemPref);
                    upRewardItemList.Add(tmp);
                }
                else {
                    upRewardItemList[upIndex].gameObject.AFShow();
                }
                upRewardItemList[upIndex].InitData(list[i].info, list[i].label);
                upIndex++;
                fashionReward_grid.repositionNow = true;
            }
            
        }

        for (int i = downIndex; i < downRewardItemList.Count; i++) {
            downRewardItemList[i].gameObject.AFHide();
        }

        for (int i = upIndex; i < upRewardItemList.Count; i++) {
            upRewardItemList[i].gameObject.AFHide();
        }
        
    }

    /// <summary>
    /// Shows the remaining seconds once per second and hides award_go when the count reaches zero.
    /// With time=3 the label shows 3, 2, 1, and after the third wait it hides. A start value of 0
    /// or less runs no iteration and leaves award_go as it was.
    /// </summary>
    IEnumerator CountTime(int time) {
        Global.GetTip("");
        while (time > 0) {
            time_lbl.text = Global.GetTip("SC_TIP1", TimeFormatHelper.ConvertTime(time));
            yield return WaitForSecondsCache.WaitForSeconds_1;
            time--;
            if (time <= 0) {
                award_go.AFHide();
            }
        }
    }

    void CommonLuaMsg(object param) {
        
        // The payload must be a Dictionary<object, object> with int "windowid" and "talkid"
        // entries and a Stream under "msg"; the casts throw otherwise.
        Dictionary<object, object> dictParam = (Dictionary<object, object>) param;
        int wndid = (int) dictParam["windowid"];
        int talkid = (int) dictParam["talkid"];
        if (wndid == (int) enumMainLogicUIID.eMHD_FIRST_RECHARGE) {
            
            switch (talkid) {
            
                
                //UI界面初始化 
                
                case 1: {
                    Stream msgDataSteam = (Stream)dictParam["msg"];
                    CareerFirstRecharge.s_c_get_base_data data =
                        Global.ProtoDeserialize<CareerFirstRecharge.s_c_get_base_data>(msgDataSteam);
                    // The limited reward is visible only when nShowLimitReward is 1, and each such
                    // reply restarts the countdown from nCountDown.
                    award_go.SetActive(data.nShowLimitReward==1);
                    if (data.nShowLimitReward == 1) {
                        if (mCountTimeCor != null) {
                            StopCoroutine(mCountTimeCor);
                        }
                        mCountTimeCor = StartCoroutine(CountTime(data.nCountDown));
                    }
                    // The claim-all control is greyed unless nLimitRewardState is 1, and the
                    // countdown shows only while that state is below 1.
                    Global.SetGreyRecursively(awardGet_go,data.nLimitRewardState!=1);
                    countDown_go.SetActive(data.nLimitRewardState < 1);//领取
                    int num = 0;
                    int firstNotGetIndex = -1;
                    int onworkDayIndex = -1;
                    
                    // firstNotGetIndex ends as the smallest day-1 with state 1; onworkDayIndex is
                    // the first entry in list order with state 0; num counts entries with state 2.
                    for (int i = 0; i < data.infos.Count; i++) {
                        int day = data.infos[i].id;
                        this.awardDic[day]=data.infos[i];
                        // Day labels are set only for days that have a slot in dayLabList.
                        if (day-1<dayLabList.Count) {
                            dayLabList[day-1].text = data.infos[i].dayBtnName;    
                        }
                        
                        if (data.infos[i].awardState == 1) {
                            if (firstNotGetIndex < 0||firstNotGetIndex>day-1) {
                                firstNotGetIndex = day-1;
                            }
                        }

                        if (onworkDayIndex < 0 && data.infos[i].awardState == 0) {
                            onworkDayIndex = day - 1;
                        }
                        if (data.infos[i].awardState == 2) {
                            num++;
                        }

                        if (!isHasShouChong) {
                            if (data.infos[i].awardState == 2 || data.infos[i].awardState == 1) {
                                isHasShouChong = true;
                            }
                        }
                    }
                    // With three or more days in state 2 and no limited reward shown, the panel
                    // closes and no day is selected.
                    if (num>=3&&data.nShowLimitReward!=1) { //已经领完
                        CloseClick();
                        return;
                    }
                    // Falls back to the first state-0 day when no state-1 day fits the slots, and
                    // to index 0 otherwise. For example, with states day1=2, day2=0 and day3=0,
                    // onworkDayIndex is 1, so day 2 is selected.
                    if (firstNotGetIndex < 0 || firstNotGetIndex >= dayBgList.Count) {
                        firstNotGetIndex = 0;
                        if (onworkDayIndex>=0&&onworkDayIndex<dayBgList.Count) {
                            firstNotGetIndex = onworkDayIndex;
                        }
                    }
                        // A changed selection goes through ClickDay. An unchanged one would be
                        // ignored there, so FreshButton is called directly to apply the new
                        // states.
                        if (lastClickBtn == null) {
                            ClickDay(dayBgList[firstNotGetIndex].gameObject);
                        }else if (lastClickBtn != dayBgList[firstNotGetIndex].gameObject) {
                            ClickDay(dayBgList[firstNotGetIndex].gameObject);
                        }
                        else {
                            FreshButton();
                        }
                    
                    
                    
                    break;
                }
            }
        }
    }

    /// <summary>
    ///  判断是否领完
    /// </summary>
    void CheckClosePanel(int getNum) {
        // Uses the same threshold of three claimed days as the reply handler.
        if (getNum >= 3) {
            CloseClick();
        }
    }

    void SendMsg(int msgid) {
        // Sends the message id with an empty payload over the Lua channel.
        Global.mInterClient.LuaMsg("CareerFirstRecharge", msgid, "");
    }

}
