/*
 * A main-screen icon button whose integer UID decides whether it is shown, which texture it loads,
 * its red dot, glow effect and the panel a click opens. Awake subscribes handlers to MsgDispatch
 * messages and OnDestroy removes the same set, so level-ups, sub-icon refreshes and red-point
 * messages keep the icon current while it exists. Init, or UpdateBigNewEventData for the big-event
 * icon 995, sets the content and starts a one-second countdown coroutine. That coroutine runs on
 * Global.uiMsgReceive rather than on this object. OnClick plays a shrink-and-grow DOTween and then
 * OnButtonClicked routes to a panel by UID.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using DataLibrary;
using LogicLibrary;
using static GarteRel.StaticData;
using AllaNor;


/// <summary>
/// Unity calls Awake, Start, OnDisable and OnDestroy on this component; OnClick is the NGUI click
/// message.
/// </summary>
public class IconButtonData : AFBaseData
{
    public GameObject suo_go;
    public GameObject mICON;/*按钮BTN*/
    public GameObject objRedPoint;/*小红点图片Object*/
    public GameObject objOpenEffect;//功能开启对象(会有个发光图片)
    public GameObject TimeObj;
    public UILabel TimeLabel;
    public UILabel BigNewName;
    public Transform particleEffectParent;
    public Transform diEffParent;
    public GameObject otherObj;
    /// <summary>
    /// Every branch keys on this value, so it must be set (by Init or in the inspector) before
    /// UpdateView, HandleOpenEffect or TimeActive run; 995 is the big-event speaker icon.
    /// </summary>
    public int UID;//ICON ID 
    /// <summary>
    /// Handle of the CountTime coroutine; it lives on Global.uiMsgReceive, so it must be stopped
    /// there and survives this object being disabled.
    /// </summary>
    private Coroutine count;
    string displayStr = "{0}";
    /// <summary>
    /// Big-event id from UpdateBigNewEventData; 0 means cleared, and TimeActive only ends an event
    /// when this is non-zero.
    /// </summary>
    int eventID;
    /// <summary>
    /// Stays -1 until a big event's activity config is found; ParseBigNewEvent switches on it.
    /// </summary>
    int activityID = -1;
    /// <summary>
    /// Passed by ref to CheckFuncHelper.CheckClickTime, which decides whether a click comes too
    /// soon after the previous one.
    /// </summary>
    float clickTime;
    /// <summary>
    /// Big-event effect instance, loaded once and afterwards only shown or hidden.
    /// </summary>
    private GameObject bigDealEffect;
    bool isLoadEffect = false;
    private GameObject effectGo;
    /// <summary>
    /// 座骑飞升CD
    /// </summary>
    private Coroutine flyUpRodeCountTimeCor=null;
    private Coroutine zsbjCountTimeCor = null;//至尊宝箱倒计时

    #region 延迟加载特效
    /// <summary>
    /// Pending effect load recorded by LoadParticleEffect when the parent sprite has no panel yet;
    /// DelayLoadEffect checks it on each countdown tick.
    /// </summary>
    private bool IconButtonData_IsDelayLoadEffect = false;
    private string IconButtonData_EffectName = "";
    private Transform IconButtonData_EffectParent;
    #endregion

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    void Awake()
    {
        // Each listener added here is removed in OnDestroy with the same delegate; a listener left
        // registered would keep calling into a destroyed object.
        MsgDispatch.AddListener(LocalMsgType.ICON_OPEN_EFFECT, HandleOpenEffect);
        MsgDispatch.AddListener(LocalMsgType.LEVELUP, UpdateView);
        MsgDispatch.AddListener(LocalMsgType.FRESH_SUB_ICON, UpdateView);
        MsgDispatch.AddListener(LocalMsgType.FRESH_RED_POINT, OnUpdateRedPoint);
        // Message 222 and LEVELUP both lead to UpdateView, which re-runs the visibility check.
        MsgDispatch.AddListener(222, UpdateView);
        MsgDispatch.AddListener("IconButtonData_ShowEffect", ShowEffect);
        MsgDispatch.AddListener("LeftTopControllerLogic_FlyUpRodeCD", UpdateFlyUpRodeCD);

        #region 特效
        // Removing the TweenRotation stops the glow object from spinning; only the static glow
        // image remains.
        TweenRotation mTweenRotation = objOpenEffect.GetComponent<TweenRotation>();
        if (mTweenRotation != null)
        {
            GameObject.Destroy(mTweenRotation);
        }
        #endregion
    }

    void Start()
    {
        // Visibility and red dot are refreshed once on start, because the messages that normally
        // drive them may have fired before this object existed.
        UpdateView();
        OnUpdateRedPoint();

        // The glow effect is attached to objOpenEffect's own sprite when it has one; otherwise to
        // the sprite of its TransformConnect target. The return keeps a second effect from being
        // created.
        var bg = objOpenEffect.GetComponent<UISprite>();
        if (bg != null)
        {
            CreatEffect(bg);
            return;
        }

        var trans = objOpenEffect.GetComponent<TransformConnect>();
        if (trans != null)
        {
            var sprite = trans.target.GetComponent<UISprite>();
            if (sprite != null)
            {
                CreatEffect(sprite);
            }
        }
    }

    private void CreatEffect(UISprite spr)
    {
        // Resets the tint to full white and shrinks the sprite to 90 percent so the effect frames
        // it.
        spr.color = AFUtil.BuildColor(255f, 255f, 255f, 1f);//重置变色
        spr.transform.AFSetScaleAll(0.90f);

        UIEffectParam param = new UIEffectParam();
        param.effectName = "huodongtb_effect";
        param.parentTf = spr.transform;
        param.uiCenterSprite = spr;
        // The loaded instance is kept in effectGo once the asynchronous load finishes.
        param.loadDoneAction = delegate (GameObject go)
        {
            effectGo = go;
        };
        UIEffectManager.Instance.LoadUIEffect(param, SourceLoderType.EFECT);
    }

    void OnDestroy()
    {
        MsgDispatch.RemoveListener(LocalMsgType.ICON_OPEN_EFFECT, HandleOpenEffect);
        MsgDispatch.RemoveListener(LocalMsgType.LEVELUP, UpdateView);
        MsgDispatch.RemoveListener(LocalMsgType.FRESH_SUB_ICON, UpdateView);
        MsgDispatch.RemoveListener(LocalMsgType.FRESH_RED_POINT, OnUpdateRedPoint);
        MsgDispatch.RemoveListener(222, UpdateView);
        MsgDispatch.RemoveListener("IconButtonData_ShowEffect", ShowEffect);
        MsgDispatch.RemoveListener("LeftTopControllerLogic_FlyUpRodeCD", UpdateFlyUpRodeCD);
    }

    void OnDisable()
    {
        // Passing true completes running tweens before killing them, so a disabled icon is not
        // left frozen at a partial scale.
        DOTween.Kill(base.gameObject, true);
        if (mICON)
        {
            DOTween.Kill(mICON, true);
        }
    }

    /// <summary>
    /// Red dot state comes from RedPointTipsData for this UID; the GameObject is only toggled when
    /// the state actually changes.
    /// </summary>
    void OnUpdateRedPoint(object param = null)
    {
        bool isShowRedPoint = false;
        if (UID == 1203)
        {
            isShowRedPoint = RedPointTipsData.HasRedPoint(UID);
        }
        else
        {
            isShowRedPoint = RedPointTipsData.HasRedPoint(UID);
        }

        if (objRedPoint.activeSelf != isShowRedPoint)
        {
            objRedPoint.SetActive(isShowRedPoint);
        }

        //客户端开服天数变化时收不到GlobalEnum.RefreshListType.RefreshShouChong消息刷新隐藏首冲按钮
        if (UID == 1032 || UID == 1025)
        {
            MsgDispatch.SendMsg("DownController_ShowBecomeStrBtn", true, true);
        }

        bool flag = false;
        // Only UIDs already present in pickUpRedPointDic are updated, and only while the feature
        // is open; IconsManager_RefreshRedPoint then tells the manager to re-read the dictionary.
        if (IconsManagerLogic.pickUpRedPointDic.TryGetValue(UID, out flag))
        {
            if (SystemOpenUtil.CheckUIDOpen(UID.ToString()))
            {
                IconsManagerLogic.pickUpRedPointDic[UID] = isShowRedPoint;
                MsgDispatch.SendMsg("IconsManager_RefreshRedPoint", isShowRedPoint, true);
            }
        }
    }

    public void Init(int uid, int limittime)
    {
        // UID is assigned first because every following call reads it.
        UID = uid;
        UpdateView();
        HandleOpenEffect();
        TimeActive(limittime);
        //BOSS活动特效增加
        if (uid == 1236)
        {
            LoadBossEffect();
        }
        else
        {
            if (particleEffectParent != null)
            {
                particleEffectParent.gameObject.AFHide();
            }
        }
        // Icon 995 is skipped because UpdateBigNewEventData loads its texture from the big-event
        // config.
        if (mICON != null && uid != 995)
        {
            // Clears the old texture before choosing a new path, so a failed load leaves the icon
            // blank rather than showing a stale picture.
            UITextureManager.Instance.ClearTexture(mICON.GetComponent<UITexture>());
            string iconAssetPath = "";
            UITextureParam param = new UITextureParam(mICON.gameObject);
            // Path priority: sub-icon nPic, then the ZhuanPanDic entry, then the main_btn_config
            // icon name (falling back to "hdicon_" plus uid), then the uid itself. For example,
            // uid 1008 found in none of the maps becomes data_GoodIconPath + "1008".
            if (Global.mInterClient.mSubIcons.ContainsKey(uid))
            {
                iconAssetPath = Global.mInterClient.mSubIcons[uid].nPic;
                param.texturePath = AssetsManager.data_GoodIconPath + iconAssetPath;
            }
            else if (Global.uiMsgReceive.ZhuanPanDic.ContainsKey(uid))//转盘获得
            {
                iconAssetPath = Global.uiMsgReceive.ZhuanPanDic[uid];
                param.texturePath = AssetsManager.data_GoodIconPath + iconAssetPath;
            }
            else if (Global.mInterClient.iconEnterIdDic.ContainsKey(uid))
            {
                iconAssetPath = "hdicon_" + uid.ToString();
                main_btn_configDB mainBtnConfig = JsonDB.Get_main_btn_configDB(uid);
                if (mainBtnConfig != null)
                {
                    iconAssetPath = mainBtnConfig._icon_name;
                }
                param.texturePath = AssetsManager.data_GoodIconPath + iconAssetPath;
            }
            else
            {
                iconAssetPath = uid.ToString();
                param.texturePath = GetTexPath(uid, limittime);
            }

            UITexture ut = mICON.GetComponent<UITexture>();
            if (ut != null)
            {
                param.texture = ut;
                param.isMakePixelPerfect = true;
                UITextureManager.Instance.LoadTexture(param, true);
            }
        }
    }
    /// <summary>
    /// Boss活动特效加载
    /// </summary>
    private void LoadBossEffect()
    {
        UIEffectParam param = new UIEffectParam();
        param.effectName = "boss_effect";
        param.uiCenterSprite = particleEffectParent.GetComponent<UISprite>();
        param.parentTf = particleEffectParent;
        UIEffectManager.Instance.LoadUIEffect(param, SourceLoderType.EFECT);
    }

    /// <summary>
    /// 取图标路径
    /// </summary>
    /// <param name="uid"></param>
    /// <returns></returns>
    private string GetTexPath(int uid, int limittime)
    {
        // Builds the path from the uid alone; limittime does not affect the result.
        return AssetsManager.data_GoodIconPath + uid.ToString();
    }


    /// <summary>
    /// Starts, restarts or stops the countdown for limittime seconds; any exception inside, such as
    /// a missing TimeObj, is caught and ignored.
    /// </summary>
    void TimeActive(int limittime = 0)
    {
        try
        {
            // Icons with one of these three object names always show TimeObj and only stop an
            // existing countdown; they never start one here.
            if (base.gameObject.name != "eventTipObj" &&
                base.gameObject.name != "Event_UnStart" &&
                base.gameObject.name != "Event_Over")//界面顶部滚动条提示时时间图标特殊处理
            {
                // The previous countdown is stopped first, so at most one CountTime runs per icon.
                if (count != null)
                {
                    Global.uiMsgReceive.StopCoroutine(count);
                    count = null;
                }
                if (limittime > 0)
                {
                    if (TimeObj)
                    {
                        TimeObj.AFShow();
                    }
                    count = Global.uiMsgReceive.StartCoroutine(CountTime(limittime));
                }
                else
                {
                    if (TimeObj)
                    {
                        TimeObj.AFHide();
                        // When the speaker icon's time reaches zero, its big event is ended
                        // through BigNewIconLogic.
                        if (UID == 995 && eventID != 0)//如果是主页面小喇叭，则直接结束该事件
                        {
                            BigNewIconLogic bllog = ModelManager.Instance.Get<BigNewIconLogic>();
                            bllog.EndEvent(eventID);
                        }
                    }
                }
            }
            else
            {
                if (count != null)
                {
                    Global.uiMsgReceive.StopCoroutine(count);
                    count = null;
                }
                TimeObj.AFShow();
            }


        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Ticks once per second and formats hours, minutes and seconds. For example, 3725 gives
    /// 3725/3600 = 1 h, 3725%3600/60 = 2 min and 3725%60 = 5 s. When the count reaches 0,
    /// TimeActive() with its default 0 hides TimeObj and the loop ends.
    /// </summary>
    IEnumerator CountTime(int mTime)
    {
        while (true)
        {
            #region 延迟加载特效
            // Each tick also retries any effect load that was postponed.
            DelayLoadEffect();
            #endregion
            int iHou = mTime / 3600;
            int iMin = mTime % 3600 / 60;
            int iSec = (mTime) % 60;
            string mLabelText = TimeFormatHelper.TimeToDisplay(iHou, iMin, iSec, isShowHour: true);
            if (TimeLabel)
            {
                TimeLabel.text = mLabelText;
            }
            yield return WaitForSecondsCache.WaitForSeconds_1;
            mTime -= 1;
            // Writes the new remaining time back into the sub-icon data after the decrement.
            UpdateCountDownSpecified(mTime);
            if (mTime <= 0)
            {
                TimeActive();
                break;
            }
        }
    }


    public void UpdateView(object param = null)
    {
        HandleUIDOpen();
    }

    /// <summary>
    /// 更新大事件id对应的大事件界面的内容
    /// </summary>
    /// <param name="event_id"></param>
    public void UpdateBigNewEventData(int event_id, int limit_time)
    {
        if (UID != 995)
        {
            return;
        }
        if (particleEffectParent.childCount == 0 && !isLoadEffect)
        {
            isLoadEffect = true;
        }
        ModelManager.Instance.Get<BigNewIconLogic>();
        eventID = event_id;
        // Event id 0 clears the icon texture before the config lookup, which then fails and
        // returns.
        if (event_id == 0 && mICON != null)//如果清空时icon上的图片会被消除
        {
            UITextureManager.Instance.ClearTexture(mICON.GetComponent<UITexture>());
        }
        HandleUIDOpen();

        bigdealDB bigDB = JsonDB.Get_bigdealDB(event_id);
        if (bigDB == null)
        {
            LoggerHelper.Debug("BigNewIconLogic.CreataEvent，大事件配置表找不到，eventID:" + event_id.ToString());
            return;
        }
        activity_name_configDB activityDb = JsonDB.Get_activity_name_configDB(bigDB._activityID);
        if (activityDb == null)
        {
            LoggerHelper.Debug("BigNewIconLogic.CreataEvent，所有副本活动id配置表找不到，activityID:" + bigDB._activityID.ToString());
            return;
        }
        activityID = activityDb._id;
        if (mICON != null)
        {
            UITextureParam param = new UITextureParam(mICON.gameObject);
            param.texturePath = AssetsManager.data_GoodIconPath + bigDB._icon;
            param.texture = mICON.GetComponent<UITexture>();
            param.isMakePixelPerfect = true;
            UITextureManager.Instance.LoadTexture(param, true);
        }

        // The TweenPosition is added once, moving between y = -3 and y = 3 at the current x. Each
        // call resets it and plays it forward as a one-second ping-pong bob.
        TweenPosition tp = mICON.GetComponent<TweenPosition>();
        if (tp == null)
        {
            tp = mICON.gameObject.AddComponent<TweenPosition>();
            tp.from = new Vector3(mICON.transform.localPosition.x, -3f);
            tp.to = new Vector3(mICON.transform.localPosition.x, 3f);
        }
        tp.duration = 1f;
        tp.style = UITweener.Style.PingPong;
        tp.ResetToBeginning();
        tp.PlayForward();

        BigNewName.text = bigDB._name;
        //特效
        if (bigDB._show_effect == 1)
        {
            if (bigDealEffect != null)
            {
                bigDealEffect.AFShow();
            }
            else
            {
                LoadBigDealEffect();
            }
        }
        else
        {
            if (bigDealEffect != null)
            {
                bigDealEffect.AFHide();
            }
        }
        // Restarts the countdown with this event's limit time.
        TimeActive(limit_time);

        // Repositions the parent UIGrid because HandleUIDOpen may have shown or hidden this icon.
        if (this.transform.parent.GetComponent<UIGrid>() != null)
        {
            this.transform.parent.GetComponent<UIGrid>().Reposition();
        }
    }
    private void LoadBigDealEffect()
    {
        UIEffectParam param = new UIEffectParam();
        param.effectName = "jytx_autoattack_effect";
        param.uiCenterSprite = particleEffectParent.GetComponent<UISprite>();
        param.parentTf = particleEffectParent;
        // bigDealEffect stays null until a load finishes, so two loads can overlap. Whichever
        // finishes second is destroyed, leaving one instance.
        param.loadDoneAction = delegate (GameObject go)
        {
            if (bigDealEffect != null)
            {
                GameObject.Destroy(go);
            }
            else
            {
                bigDealEffect = go;
            }
        };
        UIEffectManager.Instance.LoadUIEffect(param, SourceLoderType.EFECT);
    }

    /// <summary>
    /// Shows or hides this GameObject. The default is CheckUIDOpen for the UID, and several UIDs
    /// replace that with their own rules. The listeners are registered in Awake, so a hidden icon
    /// can still show itself again.
    /// </summary>
    void HandleUIDOpen()
    {
        bool isOpen = SystemOpenUtil.CheckUIDOpen(UID.ToString());

        if (UID == 1331)//首领挑战ICON,策划自有多个首领挑战特殊处理
        {
            // ACTIVITY_BTN_ID is a '|'-separated id list; the icon is open if any id passes both
            // checks. For "101|102", 101 is checked first and 102 only if 101 fails. int.Parse
            // throws on an entry that is not an integer.
            string[] headLeaderIds = Global.GetGlobalConfig("ACTIVITY_BTN_ID").Split('|');
            for (int i = 0; i < headLeaderIds.Length; i++)
            {
                isOpen = SystemOpenUtil.CheckSystemOpen(int.Parse(headLeaderIds[i])) && SystemOpenUtil.CheckUIDOpen(headLeaderIds[i]);
                if (isOpen)
                {
                    break;
                }
            }
        }
        else if (UID == 1236)
        {
            // The BOSS icon keeps the default result and also reports it to the icons manager.
            MsgDispatch.SendMsg("IconsManager_ShowBossIcon", isOpen, true);
        }
        else if (UID == 1333)
        {
            // Open when any of the three sub-ids 133301, 133302 or 133303 passes both checks.
            isOpen = (SystemOpenUtil.CheckSystemOpen(133301) && SystemOpenUtil.CheckUIDOpen("133301")) || (SystemOpenUtil.CheckSystemOpen(133302) && SystemOpenUtil.CheckUIDOpen("133302")) || (SystemOpenUtil.CheckSystemOpen(133303) && SystemOpenUtil.CheckUIDOpen("133303"));
        }
        else if (UID == 222204)
        {
            // Additionally requires the DA_WAN_JIA_BIAO_ZHI config to be exactly "1".
            isOpen = (Global.GetGlobalConfig("DA_WAN_JIA_BIAO_ZHI").Equals("1") && SystemOpenUtil.CheckSystemOpen(222204) && SystemOpenUtil.CheckUIDOpen("222204"));
        }
        else if (Global.mInterClient.iconEnterIdDic.ContainsKey(UID))
        {
            // Entry icons open when any of their sub-ids is open; this can only turn the result to
            // true, never back to false.
            foreach (int id in Global.mInterClient.iconEnterIdDic[UID].Keys)
            {
                if (SystemOpenUtil.CheckUIDOpen(id.ToString()))
                {
                    isOpen = true;
                    break;
                }
            }
        }
        gameObject.SetActive(isOpen);

        if (UID != 995)
        {
            if (UID == 1126)//手游下载
            {
                MsgDispatch.SendMsg("GamePanelController_btnDownLoad", null, true);
            }
            else if (UID == 2221)
            {
                // Icon 2221 then runs CheckFlyUpRodePanel, which can override the visibility just
                // set.
                CheckFlyUpRodePanel();
            }
        }
    }

    /// <summary>
    /// param is expected to be a boxed bool. The glow also needs CheckOpenEffect to allow it, and
    /// the particle parent is toggled only when it already holds an effect.
    /// </summary>
    void ShowEffect(object param)
    {
        if (objOpenEffect != null && param != null)
        {
            objOpenEffect.SetActive((bool)param && SystemOpenUtil.CheckOpenEffect(UID));
        }
        if (particleEffectParent != null && particleEffectParent.childCount > 0)
        {
            particleEffectParent.gameObject.SetActive((bool)param);
        }
    }

    void HandleOpenEffect(object param = null)
    {
        // Glow visibility follows SystemOpenUtil.CheckOpenEffect for this UID alone.
        bool isOpen = SystemOpenUtil.CheckOpenEffect(UID);

        if (objOpenEffect)
        {
            if (isOpen)
            {
                objOpenEffect.AFShow();
            }
            else
            {
                objOpenEffect.AFHide();
            }
        }
    }


    public void TweenStop()
    {
        DOTween.Kill(base.gameObject, true);
    }

    /// <summary>
    /// Second half of the click animation: it scales back to 1 in 0.15 s and only then calls
    /// OnButtonClicked.
    /// </summary>
    public void OnButtonScale()
    {
        if (mICON && mICON.activeInHierarchy)
        {
            mICON.transform.DOScale(Vector3.one, 0.15f)
         .SetEase(Ease.InSine)
         .OnComplete(OnButtonClicked);
        }
    }

    public void OnButtonClicked()
    {
        if (mICON)
        {
            // Finishes any remaining scale tween so the icon ends at full size before a panel
            // opens.
            DOTween.Kill(mICON, true);
        }

        if (UID == 994)
        {/*快速施法*/
            Global.Alert(Global.GetTip("I_B_D_11485"), false);
            return;
        }

        if (UID == 995)
        {           
            ParseBigNewEvent(activityID);            
        }
        else if (UID == Global.mInterClient.HDUID ||
          UID == Global.mInterClient.MergeUid1 ||
          UID == Global.mInterClient.MergeUid2)
        {/*活动及合服图标，显示子图标列表*/
            // Index 0 means the activity icon, 1 the first merge icon and 2 the second;
            // IconsManagerData uses it to pick which sub-icon list to show.
            int uidIndex = 0;
            if (UID == Global.mInterClient.MergeUid1)
            {
                uidIndex = 1;
            }
            else if (UID == Global.mInterClient.MergeUid2)
            {
                uidIndex = 2;
            }

            MsgDispatch.SendMsg("IconsManagerData_ShowHuoDongSub", uidIndex, true);
        }
        else if (UID == 1008)
        {/*主页面按钮点击背包页签特殊处理*/
            SystemOpenUtil.OpenPanel(UID, 0, false, null, 0);
        }
        else if (UID == 1131 || UID == 1032 || UID == 1072 || UID == 1093 || UID == 1150)
        {/*特殊处理 1032成长基金 1072周卡 1093至尊会员 1150夕阳红基金*/
            SystemOpenUtil.OpenPanel(UID, null, true);
        }
        else if (UID == 222204)
        {
            // State 0 opens the award panel. Otherwise, when DA_WAN_JIA_URL is configured, a web
            // page is opened through Application.OpenURL.
            if (Global.uiMsgReceive.dawanjiaGetAwardState == 0)
            {
                SystemOpenUtil.OpenPanel(UID, null, false);
            }
            else if (!string.IsNullOrEmpty(Global.GetGlobalConfig("DA_WAN_JIA_URL")))
            {
                Application.OpenURL("https://www.baidu.com");
            }
        }
        else
        {/*常规打开方式*/
            // An icon still marked in serverOpenEffectDic is cleared locally, and the server is
            // told through misc message 121 with the icon id.
            if (Global.mInterClient.serverOpenEffectDic.ContainsKey(UID))
            {
                Global.mInterClient.serverOpenEffectDic[UID] = 0;
                Misc.C_S_DeleteBlinkIcon proto = new Misc.C_S_DeleteBlinkIcon();
                proto.nIconId = UID;
                Global.SendLuaMsg("misc", 121, proto);
            }
            SystemOpenUtil.OpenPanel(UID, null, false);
        }
    }

    /// <summary>
    /// 点击小喇叭问题，先响应特殊活动
    /// </summary>
    /// <param name="activityID"></param>
    private void ParseBigNewEvent(int activityID)
    {
        if (activityID == 18)
        {/*婚礼通知推送界面*/
            UIManager.GetInstance().Open("marryweddingnotifypanel", null, 0, null);
        }
        else if (activityID == 25)
        {
            UIManager.GetInstance().Open("weddingpatrolpanel", null, 0, null);
        }
        else if (activityID == 47)
        {
            UIManager.GetInstance().Open("escortprincessmsgpanel", null, 0, null);
        }
        else
        {
            bigdealDB bigDB = JsonDB.Get_bigdealDB(eventID);
            if (bigDB != null)
            {
                if (bigDB._id == 48)
                {
                    ModelManager.Instance.Get<CampSystemPanelViewData>().Send_CampWarFightStartPanel();
                }
                else if (bigDB._click_show_event_win == 1)
                {
                    SystemOpenUtil.OpenPanel(995, eventID.ToString(), false);
                }
                else if (bigDB._panelID > 0)
                {
                    SystemOpenUtil.OpenPanel(bigDB._panelID, eventID, false);
                }
                else
                {
                    if (!string.IsNullOrEmpty(bigDB._npc))
                    {
                        XmlDataParse.mInstance.ParseLinkText(bigDB._npc);
                    }
                    else
                    {
                        SystemOpenUtil.OpenPanel(995, eventID.ToString(), false);
                    }
                }
            }
            else
            {
                SystemOpenUtil.OpenPanel(995, eventID.ToString(), false);
            }
        }
    }
    /// <summary>
    /// The click is dropped when CheckClickTime rejects it. Otherwise the sound plays, the
    /// animation runs and the handler fires. The glow and open markers are cleared and
    /// IconsManager_SubisClicked is broadcast with the UID.
    /// </summary>
    void OnClick()
    {
        if (!CheckFuncHelper.CheckClickTime(ref clickTime))//oppoA53 Double tapping may cause the application to crash
        {
            return;
        }
        Global.OpenCloseSound();
        //特效
        if (mICON && mICON.activeInHierarchy && UID != 995 && UID != 1236)//大事件图标点击无动效
        {
            mICON.transform.DOScale(new Vector3(0.8f, 0.8f, 1f), 0.15f)
                .SetEase(Ease.InSine)
                .OnComplete(OnButtonScale);
        }
        else
        {
            OnButtonClicked();
        }

        if (UID != Global.mInterClient.HDUID && objOpenEffect)
        {
            objOpenEffect.AFHide();
        }
        // Exceptions from these two lookups are caught and ignored.
        try
        {
            Global.mInterClient.serverOpenEffectDic[UID] = 0;
        }
        catch (Exception)
        {
        }
        try
        {
            // Setting _circles to "0" in the system-open config is part of clearing this icon's
            // open markers along with the glow.
            JsonDB.system_openDBDict[UID]._circles = "0";
        }
        catch (Exception)
        {
        }

        LoggerHelper.Debug("主页面==UID===" + UID.ToString());
        MsgDispatch.SendMsg("IconsManager_SubisClicked", UID, false);
    }

    #region 座骑飞升倒计时
    /// <summary>
    /// 更新座骑倒计时
    /// </summary>
    /// <param name="param"></param>
    private void UpdateFlyUpRodeCD(object param)
    {
        CheckFlyUpRodePanel();
    }
    /// <summary>
    /// 检查显示
    /// </summary>
    private void CheckFlyUpRodePanel()
    {
        // Only icon 2221 is handled. With no fly-up data the icon is hidden and the grid
        // repositioned. With an open feature and cd above 0, it is shown with a fresh countdown
        // and red dot; otherwise it is hidden.
        if (UID == 2221)
        {
            bool isOpen = SystemOpenUtil.CheckUIDOpen(UID.ToString());
            // Stops the running countdown so a repeated check does not decrement cd twice per
            // second.
            if (flyUpRodeCountTimeCor != null)
            {
                Global.uiMsgReceive.StopCoroutine(flyUpRodeCountTimeCor);
            }
            if (Global.uiMsgReceive.flyUpRodeData == null)
            {
                this.gameObject.AFHide();
                if (this.transform.parent.GetComponent<UIGrid>() != null)
                {
                    this.transform.parent.GetComponent<UIGrid>().Reposition();
                }
            }
            else
            {
                if (isOpen && Global.uiMsgReceive.flyUpRodeData.cd > 0)
                {
                    this.gameObject.AFShow();
                    flyUpRodeCountTimeCor = Global.uiMsgReceive.StartCoroutine(FlyUpRodeCountTime());
                    objRedPoint.SetActive(RedPointTipsData.HasRedPoint(UID));
                }
                else
                {
                    this.gameObject.AFHide();
                }
            }
        }
    }

    /// <summary>
    /// 座驾飞升倒计时
    /// </summary>
    /// <returns></returns>
    private IEnumerator FlyUpRodeCountTime()
    {
        // Waits one frame before the first label update.
        yield return null;
        while (Global.uiMsgReceive.flyUpRodeData != null && Global.uiMsgReceive.flyUpRodeData.cd > 0)
        {
            TimeLabel.text = TimeFormatHelper.ConvertTime(Global.uiMsgReceive.flyUpRodeData.cd, false, false);
            yield return WaitForSecondsCache.WaitForSeconds_1;
            if (Global.uiMsgReceive.flyUpRodeData!=null)
            {
                // Decrements the shared flyUpRodeData.cd directly, so a restarted countdown
                // continues from the current value. For example, cd 3 shows 3, 2 and 1, then the
                // icon hides.
                Global.uiMsgReceive.flyUpRodeData.cd--;
            }
        }

        this.gameObject.AFHide();
    }
    #endregion

    #region 延迟下载
    /// <summary>
    /// The remaining time is copied into the sub-icon only when that entry exists, is not null and
    /// has nCountDownSpecified set.
    /// </summary>
    private void UpdateCountDownSpecified(int mTime)
    {
        if (Global.mInterClient.mSubIcons.ContainsKey(UID))//有图标，则需要容器内部主动减计时
        {
            if (Global.mInterClient.mSubIcons[UID] != null && Global.mInterClient.mSubIcons[UID].nCountDownSpecified)
            {
                Global.mInterClient.mSubIcons[UID].nCountDown = mTime;
            }
        }
    }

    /// <summary>
    /// Runs on every countdown tick and only acts while the pending flag is set and its stored
    /// conditions hold.
    /// </summary>
    private void DelayLoadEffect()
    {
        if (IconButtonData_IsDelayLoadEffect)
        {
            if (IconButtonData_EffectName == "" && IconButtonData_EffectParent != null)
            {
                LoadParticleEffect(IconButtonData_EffectName, IconButtonData_EffectParent);
            }
        }
    }

    private void LoadParticleEffect(string effectName, Transform parent)
    {
        // The pending state is cleared first, so each call starts with no postponed load recorded.
        IconButtonData_IsDelayLoadEffect = false;
        IconButtonData_EffectName = "";
        IconButtonData_EffectParent = null;

        bool isLoad = false;
        if (parent != null)
        {
            UISprite parentSprite = parent.GetComponent<UISprite>();
            if (parentSprite != null)
            {
                if (parentSprite.panel != null)
                {
                    LoadParticleEffect(effectName, parent);
                    isLoad = true;
                }
            }
        }

        // When the parent has no sprite, no panel or is missing, the name and parent are stored
        // and the flag set, so a later countdown tick can retry.
        if (!isLoad)
        {
            IconButtonData_EffectName = effectName;
            IconButtonData_EffectParent = parent;
            IconButtonData_IsDelayLoadEffect = true;
        }
    }
    #endregion
}
