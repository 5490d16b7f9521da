/*
 * Connects message ids and string keys from MsgDispatch to handlers that open, close or refresh UI
 * panels, spawn shared frame prefabs, keep the mail list and drive the anchor music playlist.
 * RegisterUIEvent binds every handler, and each handler gets one object and casts it to the shape
 * it expects. Shared state runs across handlers: panelDic, emailDic, mLocalEmail, CoinNum and the
 * session-closed fields on this class, plus the static playIndex and resultIndex on
 * AnchorSystemViewData that the music methods read and rewrite. The Show...Prefab methods all
 * reuse an existing child found by its "(clone)" name and create a new one only when none is
 * found. Music flows from PlayEndMusic into ChangePlayMusicState, which calls Generate2 when the
 * shuffle order must be rebuilt.
 */
using DataLibrary;
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.Timers;
using System.IO;
using System.Text;
using UnityEngine;
using XLua;
using AllaNor;

public partial class UIMsgReceive : MonoBehaviour {

    /// <summary>
    /// Some handlers sit behind more than one key: NpcTalkWindow answers both 704 and
    /// MSG_CREATENPCTALK, cResMailTitle answers both CSON and CSOF, and "shopnewpanel" is opened by
    /// both MSG_OPENLIMITSHOP and MSG_ADDVCOIN. Two listeners are bound by string key rather than
    /// by numeric id.
    /// </summary>
    private void RegisterUIEvent()
    {
        MsgDispatch.AddListener((int)NoticeTypeDefine.AnnounceGuildStateChange, OnGuildStateChange);
        MsgDispatch.AddListener((int)SceneNoticeProtoDefine.S_Scene_Leave, Process_MAP_LEAVE);
        MsgDispatch.AddListener((int)NoticeTypeDefine.AnnounceAttributeChange, OnAttributeChange);
        // Registered by a raw number rather than an enum member; it shares NpcTalkWindow with the
        // MSG_CREATENPCTALK entry below.
        MsgDispatch.AddListener(704, NpcTalkWindow);
        MsgDispatch.AddListener((int)NoticeTypeDefine.AnnounceGameMoneyChange, Process_GameMoneyChange);
        MsgDispatch.AddListener((int)S_Add_Task_Struct_ImplDefine.MSG_DEF_ADD_TASK, InsertTask);
        MsgDispatch.AddListener((int)NoticeTypeDefine.AnnounceAlert, Process_ALERT_NOTIFY);
        MsgDispatch.AddListener((int)NoticeTypeDefine.AnnouncePLAYER_TALK, CheckPLAYERTalk);
        MsgDispatch.AddListener((int)DungeonMsgDefine.MSG_FB_CD, Process_FB_COUNT_DOWN);
        MsgDispatch.AddListener((int)LoginProtoDefine.S_C_Online_Timeout, Process_SESSION_CLOSED);
        MsgDispatch.AddListener(206, processSevenDayWindown);
        MsgDispatch.AddListener((int)GuildMailProtoDefine.SCNEW, Process_INTER_NOTIFY_NEW_EMAIL);
        MsgDispatch.AddListener((int)EmailProtoDefine.S_C_EMAIL_DATA_LIST_RSP, OnEmailChangePack);
        MsgDispatch.AddListener((int)GuildMailProtoDefine.SC_SYN, Process_INTER_NOTIFY_MAIL);
        // Both mail notices go to the same handler, which only copies the new istate onto the
        // cached mail entries.
        MsgDispatch.AddListener((int)GuildMailProtoDefine.CSON, cResMailTitle);
        MsgDispatch.AddListener((int)GuildMailProtoDefine.CSOF, cResMailTitle);
        MsgDispatch.AddListener((int)AlertExp.CommonLuaMsgAlertRes, CommonLuaMsg);
        MsgDispatch.AddListener((int)MapProtoDefine.MC_CHARACTERLOAD_CALLBACK, cNotifyCharacterLoad);
        MsgDispatch.AddListener((int)CharacterDungeonMapNoticeProtoDefine.S_MONSTER_DEAD_EFFECT_NTFY, S_C_Monster_Dead_Effect_Ntfy);
        MsgDispatch.AddListener((int)MessageDefine.MSG_LOADCHAR, loadChar);
        MsgDispatch.AddListener((int)MessageDefine.MSG_LOADNONETWORK, loadNoNetworkTips);
        MsgDispatch.AddListener((int)MessageDefine.MSG_CLOSENEWPLAYERTIP, CloseNewPlayerTip);
        MsgDispatch.AddListener((int)MessageDefine.MSG_OPENREVIVALPANEL, OpenRevivalPanel);
        MsgDispatch.AddListener((int)MessageDefine.MSG_CLOSEREVIVALPANEL, CloseRevivalPanel);
        MsgDispatch.AddListener((int)MessageDefine.MSG_ADDFRIEND, AddFriend);
        MsgDispatch.AddListener((int)MessageDefine.MSG_SHOWINVITETEAM, InviteTeam);
        MsgDispatch.AddListener((int)MessageDefine.MSG_ADDACTIVITYTIPS, AddActivityTips);
        MsgDispatch.AddListener((int)MessageDefine.MSG_ADDACTIVATETIPS, AddActivateTips);
        MsgDispatch.AddListener((int)MessageDefine.MSG_ADDEQUIPTIPS, AddEquipTips);
        MsgDispatch.AddListener((int)MessageDefine.MSG_ADDTASKTIPS, AddTaskTips);
        MsgDispatch.AddListener((int)MessageDefine.MSG_ADDCHANGEITEM, AddChangeItemTips);
        MsgDispatch.AddListener((int)MessageDefine.MSG_OPEN_CZJL, OpenCZJL);
        MsgDispatch.AddListener((int)MyFirwareMessageDefine.MSG_OPENFULI, OpenFULI);
        MsgDispatch.AddListener((int)MyFirwareMessageDefine.MSG_OPENLIMITSHOP, OpenCHAOZHIPanel);
        MsgDispatch.AddListener((int)MessageDefine.MSG_ADDROTARY, OnAddRotary);
        MsgDispatch.AddListener((int)MessageDefine.MSG_ADDVCOIN, OnVcoinShopList);
        MsgDispatch.AddListener((int)MessageDefine.MSG_OPENOTHERPLAYERPanel, OnOpenOtherPlayerPanel);
        MsgDispatch.AddListener((int)MessageDefine.MSG_OPENBGPANEL, OpenBGPANEL);
        MsgDispatch.AddListener((int)MessageDefine.MSG_OPENLOGINPANEL, OpenLoginPanel);
        MsgDispatch.AddListener((int)MessageDefine.MSG_BACKLOGIN, BackLogin);
        MsgDispatch.AddListener((int)MessageDefine.MSG_BACKSELECTCHAR, BackSelectChar);
        MsgDispatch.AddListener((int)MessageDefine.MSG_CHANGEMAP, ChangeMap);
        MsgDispatch.AddListener((int)MessageDefine.MSG_ADDCONNECTAGAINTIPS, OnConnectAgainTips);
        MsgDispatch.AddListener((int)MessageDefine.MSG_TAB_TARGET, OnTabTarget);
        MsgDispatch.AddListener((int)MessageDefine.OnShowNewFunctionSpecial, OnShowNewFunctionSpecial);
        MsgDispatch.AddListener((int)MessageDefine.MSG_DISCONNECTNET, DisconnectNet);
        MsgDispatch.AddListener((int)MessageDefine.MSG_UI_ENTERGAME, processUIentergame);
        MsgDispatch.AddListener((int)MessageDefine.MSG_UNUSUALTIP, processUnusualtip);
        MsgDispatch.AddListener((int)MessageDefine.MSG_CREATEITEM, processCreatItem);
        MsgDispatch.AddListener((int)MessageDefine.MSG_CREATEFLYSHOOEBUTTON, processFlyShoeButton);
        MsgDispatch.AddListener((int)MessageDefine.MSG_CREATEBUYVIP, processBuyVIPPanel);
        MsgDispatch.AddListener((int)MessageDefine.MSG_CREATENPCTALK, NpcTalkWindow);
        MsgDispatch.AddListener((int)MessageDefine.MSG_GAMECAMERA_SHOW, OnGameCameraShow);
        MsgDispatch.AddListener((int)MessageDefine.MSG_BUYSELLITEM_WINDOW, BuySellItem);
        MsgDispatch.AddListener((int)MessageDefine.MSG_BUYSELLITEM_KEYBOARD, NumKeyBoard);
        MsgDispatch.AddListener((int)MessageDefine.MSG_SETUISIZE, MakeUiSize);
        MsgDispatch.AddListener((int)MessageDefine.MSG_RENAMEPERSON, CHANGE_NAME);
        MsgDispatch.AddListener((int)MessageDefine.MSG_ZHIYIN, PLAY_ZHIYIN_SOUND);
        MsgDispatch.AddListener((int)MessageDefine.MSG_SHOW_PUB_BGPREFAB, ShowPubBgPrefab);
        MsgDispatch.AddListener((int)MessageDefine.MSG_SHOW_ANCHOR_PUB_BGPREFAB, ShowPubYYBgPrefab);
        MsgDispatch.AddListener((int)MessageDefine.MSG_CONNECT_AGAIN, ConnectAgainByMsg);
        MsgDispatch.AddListener("ResetFriendlyTipsCountTime", ResetFriendlyTipsCountTime);
        MsgDispatch.AddListener((int)MessageDefine.MSG_ASSETBUNDLE_UPDATECHECK, UpdateCheckComplete);
        MsgDispatch.AddListener((int)MessageDefine.MSG_ASSET_UPDATE_FAILED, OpenFailedUI);
        MsgDispatch.AddListener((int)MessageDefine.MSG_BARRAGETIPS, BarrageTips);
        MsgDispatch.AddListener(VIPPanelViewData.VIPPanelLogic_PanelInfo, ShowTipsPanel);
        MsgDispatch.AddListener((int)MessageDefine.MSG_PLAYENDMUSIC, PlayEndMusic);
        MsgDispatch.AddListener("Hide_HideUIBtn", Hide_HideUIBtn);
        MsgDispatch.AddListener((int)NoticeTypeDefine.AnnounceLevelChange, Process_Level_Change);
    }

    /// <summary>
    /// The config value has the form "level|value". Only the first field is compared with the main
    /// character's level, and it must match exactly. The second field goes to ShowFlyShoesTips. For
    /// example, "30|5" at level 30 shows the tip with 5. A value with one field, or an empty value,
    /// does nothing.
    /// </summary>
    private void Process_Level_Change(object param)
    {
        string tipsLevelStr = Global.GetGlobalConfig("ShowFlyShoesTipsLevel");
        if (!string.IsNullOrEmpty(tipsLevelStr))
        {
            string[] fTipslevels = tipsLevelStr.Split('|');
            if (fTipslevels.Length > 1)
            {
                int tipsLevel = StringExpand.AFToInt(fTipslevels[0]);
                if (tipsLevel == Global.mInterClient.mMainCharacter.mLevel)
                {
                    // When the auto-act tip is missing or inactive, the tip is not shown now; a
                    // flag on Global.uiMsgReceive records that it is pending.
                    if (_AutoActTip != null && _AutoActTip.gameObject.activeSelf)
                    {
                        _AutoActTip.ShowFlyShoesTips(StringExpand.AFToInt(fTipslevels[1]));
                    }
                    else
                    {
                        Global.uiMsgReceive.isShowFlyShoesTips = true;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Builds a TipParam from the VIP panel info and hands it to whatever listens on
    /// MSG_TIPSVIP_OPEN. This method does not show the window itself. The right button opens the
    /// Vip panel on page 1.
    /// </summary>
    private void ShowTipsPanel(object param)
    {
        if (param != null)
        {
            Vipwindow.S_C_VIP_Panel_Info sParam = param as Vipwindow.S_C_VIP_Panel_Info;
            TipParam tparam = new TipParam();
            tparam.Title = Global.GetTip("VipTips_Level");
            tparam.Text = sParam.strContent;
            tparam.RButtonFont = Global.GetTip("VipTips_ChakanTeQuan");
            //按钮回调
            tparam.RCallBack = () =>
            {
                SystemOpenUtil.OpenPanel((int)PanelIdEnum.Vip, 1);
            };
            MsgDispatch.SendMsg((int)MessageDefine.MSG_TIPSVIP_OPEN,tparam);
        }
    }

    /// <summary>
    /// The parameter defaults to null so that ChangeMap and direct calls can use it. Clearing
    /// panelDic drops every resident window entry, and the mount-control click flag on the
    /// singleton is reset along with it.
    /// </summary>
    private void Process_MAP_LEAVE(object param = null)
    {
        //清空 常驻窗口列表
        panelDic.Clear();
        instance.isClickHandleCtrlMount = false;
    }
    //===========公用框================================================
    private void ShowPubBgPrefab(object param)
    {
        // A direct cast, so a wrong type throws InvalidCastException while null goes to the error
        // log. Only the direct children of Parent are searched. A matching child with a
        // PubBgPrefabView is re-initialised and reused. Otherwise a new instance is made, and this
        // method gives it no parent; Parent travels inside the param passed to Init.
        PubBgPrefabParam pubBgPrefabParam = (PubBgPrefabParam)param;
        if (pubBgPrefabParam != null)
        {
            if (pubBgPrefabParam.Parent != null)
            {
                for (int i = 0; i < pubBgPrefabParam.Parent.childCount; i++)
                {
                    // Contains is case-sensitive, and Unity's default suffix is "(Clone)" with a
                    // capital C. That is why the new object is renamed to this exact lower-case
                    // form, so that the next call can find it.
                    if (pubBgPrefabParam.Parent.GetChild(i).name.Contains("PubBgPrefab(clone)"))
                    {
                        PubBgPrefabView pbpv = pubBgPrefabParam.Parent.GetChild(i).GetComponent<PubBgPrefabView>();
                        if (pbpv != null)
                        {
                            pbpv.Init(pubBgPrefabParam);
                            return;
                        }
                        // Only the first child whose name matches is checked. If it lacks the
                        // component, the search stops and a fresh instance is created instead of
                        // checking later children.
                        break;
                    }
                }
            }
            GameObject obj = GameObject.Instantiate(PubBgPrefab);
            obj.name = "PubBgPrefab(clone)";
            PubBgPrefabView pubbgprefab = obj.GetComponent<PubBgPrefabView>();
            pubbgprefab.Init(pubBgPrefabParam);
            return;
        }
        LoggerHelper.Error("加载通用框出错，参数param有误！");
    }

    /// <summary>
    /// Same reuse-or-create flow as ShowPubBgPrefab, keyed on "PubYYBgPrefab(clone)" and the
    /// PubYYbgPrefabData component.
    /// </summary>
    private void ShowPubYYBgPrefab(object param)
    {
        PubYYbgParam yyBgParam = (PubYYbgParam)param;
        if (yyBgParam != null)
        {
            if (yyBgParam.Parent != null)
            {
                for (int i = 0; i < yyBgParam.Parent.childCount; i++)
                {
                    if (yyBgParam.Parent.GetChild(i).name.Contains("PubYYBgPrefab(clone)"))
                    {
                        PubYYbgPrefabData pbpv = yyBgParam.Parent.GetChild(i).GetComponent<PubYYbgPrefabData>();
                        if (pbpv != null)
                        {
                            pbpv.Init(yyBgParam);
                            return;
                        }
                        break;
                    }
                }
            }
            GameObject obj = GameObject.Instantiate(PubYYBgPrefab);
            obj.name = "PubYYBgPrefab(clone)";
            PubYYbgPrefabData pubYYbgprefab = obj.GetComponent<PubYYbgPrefabData>();
            pubYYbgprefab.Init(yyBgParam);
            return;
        }
        LoggerHelper.Error("加载通用框出错，参数param有误！");
    }

    /// <summary>
    /// Reuse-or-create like the frames above, but the view is returned to the caller and a new one
    /// is made through Global.AddWidget under pub.parent. When parent is null the search is skipped
    /// and AddWidget receives null. A null pub logs and returns null.
    /// </summary>
    public PubPlayerShowData ShowPubPlayerShowPrefab(PubPlayerShowParam pub)
    {
        if (pub != null)
        {
            if (pub.parent != null)
            {
                for (int i = 0; i < pub.parent.childCount; i++)
                {
                    if (pub.parent.GetChild(i).name.Contains("PubPlayerShowPrefab(clone)"))
                    {
                        PubPlayerShowData pps = pub.parent.GetChild(i).GetComponent<PubPlayerShowData>();
                        if (pps != null)
                        {
                            pps.Init(pub);
                            return pps;
                        }
                        break;
                    }
                }
            }
            PubPlayerShowData playershow = Global.AddWidget<PubPlayerShowData>(pub.parent, PubPlayerShowPrefab);
            playershow.name = "PubPlayerShowPrefab(clone)";
            playershow.Init(pub);
            return playershow;
        }
        LoggerHelper.Error("加载角色通用框出错，参数param有误！");
        return null;
    }

    /// <summary>
    /// The mount variant of the same pattern, keyed on "PubMountShowPrefab(clone)". It returns the
    /// PubMountShowView it reused or created, or null after logging when pub is null.
    /// </summary>
    public PubMountShowView ShowPubMountShowPrefab(PubMountShowParam pub)
    {
        if (pub != null)
        {
            if (pub.parent != null)
            {
                for (int i = 0; i < pub.parent.childCount; i++)
                {
                    if (pub.parent.GetChild(i).name.Contains("PubMountShowPrefab(clone)"))
                    {
                        PubMountShowView pps = pub.parent.GetChild(i).GetComponent<PubMountShowView>();
                        if (pps != null)
                        {
                            pps.Init(pub);
                            return pps;
                        }
                        break;
                    }
                }
            }
            PubMountShowView playershow = Global.AddWidget<PubMountShowView>(pub.parent, PubMountShowPrefab);
            playershow.name = "PubMountShowPrefab(clone)";
            playershow.Init(pub);
            return playershow;
        }
        LoggerHelper.Error("加载坐骑通用框出错，参数param有误！");
        return null;
    }

    /// <summary>
    /// The viewing-mount variant. Its search name and its rename must stay identical
    /// ("PubViweingMountShowView(clone)"), or later calls will stop finding the existing widget.
    /// </summary>
    public PubViweingMountShowView ShowViewPubMountShowPrefab(PubViewMountShowParam pub)
    {
        if (pub != null)
        {
            if (pub.parent != null)
            {
                for (int i = 0; i < pub.parent.childCount; i++)
                {
                    if (pub.parent.GetChild(i).name.Contains("PubViweingMountShowView(clone)"))
                    {
                        PubViweingMountShowView viewmount = pub.parent.GetChild(i).GetComponent<PubViweingMountShowView>();
                        if (viewmount != null)
                        {
                            viewmount.Init(pub);
                            return viewmount;
                        }
                        break;
                    }
                }
            }
            PubViweingMountShowView playershow = Global.AddWidget<PubViweingMountShowView>(pub.parent, PubViewMountShowPrefab);
            playershow.name = "PubViweingMountShowView(clone)";
            playershow.Init(pub);
            return playershow;
        }
        LoggerHelper.Error("加载查看坐骑通用框出错，参数param有误！");
        return null;
    }

    //===================================================
    private void CHANGE_NAME(object param)
    {

        // MSG_RENAMEPERSON only writes this log entry; no panel is opened.
        Debug.LogError("renamepanel 已经删除");
    }

    /// <summary>
    /// The transform is first scaled by DisplayMap.UICameraSize. Screens narrower than 16:9
    /// (1280/720 ≈ 1.7778) are then shrunk by the ratio of the real width to the width 16:9 would
    /// need at this height. For example, at 1024x768 winY = 768/720*1280 ≈ 1365.3, so num =
    /// 1024/1365.3 = 0.75. Wider screens keep the base scale.
    /// </summary>
    private void MakeUiSize(object apram)
    {
        Transform tran = (Transform)apram;
        if (tran != null)
        {
            tran.transform.localScale = DisplayMap.UICameraSize * Vector3.one;
            if ((float)Screen.width / (float)Screen.height < 1.7777777777777777f)
            {
                float winY = Screen.height / 720f * 1280;
                float num = Screen.width / winY;
                tran.transform.localScale = tran.transform.localScale * num;
            }
        }
    }

    private void BuySellItem(object param)
    {
        // Closing before opening makes a repeated request rebuild the panel with the new param
        // instead of leaving the old one showing.
        UIManager.GetInstance().Close("buysellpanel");
        UIManager.GetInstance().Open("buysellpanel", param, DefaultRQ, null, null, false, UIManager.UILayerType.Default);
    }

    private void NumKeyBoard(object param)
    {
        // Same close-then-open as BuySellItem, but passes 0 where BuySellItem passes DefaultRQ.
        UIManager.GetInstance().Close("numkeyboard");
        UIManager.GetInstance().Open("numkeyboard", param, 0, null, null, false, UIManager.UILayerType.Default);
    }

    private void OnNotifyHighFocus(object param)
    {
        // Expects a Dictionary<object, object> with "window", "txt", "xx", "yy" and "goodname". A
        // missing key throws KeyNotFoundException, and a value of another type throws
        // InvalidCastException.
        Dictionary<object, object> dic = (Dictionary<object, object>)param;
        int window = (int)dic["window"];
        string txt = (string)dic["txt"];
        int xx = (int)dic["xx"];
        int yy = (int)dic["yy"];
        string goodName = (string)dic["goodname"];
    }

    void LocalEmailInit()
    {
        // The list is cleared first, so a missing character or a missing file leaves it empty
        // rather than stale.
        mLocalEmail.Clear();
        if (Global.mInterClient != null && Global.mInterClient.mMainCharacter != null)
        {
            // There is one cache file per character name under APP_PATH_D, read as UTF-8.
            string path = GameConfigManager.APP_PATH_D + "cache/data/email/" + Global.mInterClient.mMainCharacter.mName + ".txt";
            if (File.Exists(path))
            {
                string emailInfo = System.Text.Encoding.UTF8.GetString(FileHelper.ReadBytes(path));
                // Entries are separated by '@', and empty pieces are skipped. For example,
                // "0a@1b@" gives ["0a", "1b"]. A non-empty file with no '@' at all yields nothing.
                if (!string.IsNullOrEmpty(emailInfo) && emailInfo.Contains("@"))
                {
                    for (int i = 0; i < emailInfo.Split('@').Length; i++)
                    {
                        if (!string.IsNullOrEmpty(emailInfo.Split('@')[i]))
                        {
                            mLocalEmail.Add(emailInfo.Split('@')[i]);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Counts cached entries whose first character is '0'. For the example above, ["0a", "1b"]
    /// gives 1. The non-empty check guards Substring, and a null list counts as 0.
    /// </summary>
    int LocalEmailCount()
    {
        int num = 0;
        if (mLocalEmail != null)
        {
            for (int i = 0; i < mLocalEmail.Count; i++)
            {
                if (!string.IsNullOrEmpty(mLocalEmail[i]) && mLocalEmail[i].Substring(0, 1) == "0")
                {
                    num++;
                }
            }
        }
        return num;
    }

    void pubConfirm(object param)
    {
        // A direct cast to ConfirmWindowParam, whose fields are passed one by one, in this order,
        // to the singleton ConfirmWindow.
        ConfirmWindowParam confirmParam = (ConfirmWindowParam)param;
        ConfirmWindow.Instance.Init(confirmParam.text, confirmParam.clickbutton, confirmParam.attach, confirmParam.windowTitle, confirmParam.enterTitle,
            confirmParam.closeTitle, confirmParam.buttonevent1, confirmParam.buttonevent2);
    }

    /// <summary>
    /// Unlike CreatPubItem, this does not load PubItemPrefab when it is missing and returns
    /// nothing. It also hands Create the original object rather than the cast value. mParent must
    /// be set, or no item is made.
    /// </summary>
    void processCreatItem(object param)
    {
        if (param != null)
        {
            UtilItemParam itempParam = (UtilItemParam)param;
            if (itempParam != null && itempParam.mParent != null && PubItemPrefab != null)
            {
                GameObject obj = GameObject.Instantiate(PubItemPrefab);
                if(obj != null)
                {
                    PubItemView itemView = obj.GetComponent<PubItemView>();
                    if (itemView != null)
                    {
                        itemView.Create(param);
                    }
                }
            }
        }
    }
    //创建通用物品框
    public PubItemView CreatPubItem(UtilItemParam data)
    {
        if (data != null && data.mParent != null)
        {
            // The prefab is loaded from Resources on first use and cached in the field. After
            // that, processCreatItem can find it too.
            if(PubItemPrefab == null)
            {
                PubItemPrefab = Resources.Load("ItemPrefab/PubItemPrefab", typeof(GameObject)) as GameObject;
            }
            if (PubItemPrefab != null)
            {
                GameObject obj = GameObject.Instantiate(PubItemPrefab);
                if (obj != null)
                {
                    PubItemView itemView = obj.GetComponent<PubItemView>();
                    if (itemView != null)
                    {
                        itemView.Create(data);
                        return itemView;
                    }
                }
            }
        }
        // Returns null when data or mParent is null, when the prefab cannot be loaded, or when the
        // instance has no PubItemView.
        return null;
    }

    public void PlayEndMusic(object param)
    {
        // Only the string "1" sets playIngMp3 to true; any other value sets it to false.
        AnchorSystemViewData.playIngMp3 = param.ToString().Equals("1") ? true : false;
        // Steps forward with end set to true. In list-loop mode that moves playIndex without
        // saving a new name, so the lookup below uses the name saved earlier.
        ChangePlayMusicState(true, true);
    }
    //切换上一首 下一首变量
    public void ChangePlayMusicState(bool theorder = true,bool end =false)
    {
        // Does nothing unless this client holds the mic. theorder true steps forward and false
        // steps back, wrapping both ways. With 3 songs, index 2 forward goes to 3 and wraps to 0,
        // and index 0 back goes to -1 and wraps to 2.
        if (!AnchorSystemViewData.isMineGrabMic)
        {
            return;
        }
        LoggerHelper.Debug("-------------音乐播放结束自动播放功能开始-----------------");
        List<string> downloadMp3 = ModelManager.Instance.Get<AnchorSystemViewData>().GetDownloadMp3List();
        LoggerHelper.Debug("当前可播放数量-->  " + downloadMp3.Count);
        // With exactly one song, neither the index nor the saved name moves, and the current song
        // is played again.
        if (downloadMp3.Count != 1)//如果只有一首，按钮点击无效
        {
            if (theorder)
            {
                AnchorSystemViewData.playIndex++;
                if (AnchorSystemViewData.playIndex >= downloadMp3.Count)
                {
                    AnchorSystemViewData.playIndex = 0;
                }

            }
            else
            {
                AnchorSystemViewData.playIndex--;
                if (AnchorSystemViewData.playIndex < 0)
                {
                    AnchorSystemViewData.playIndex = downloadMp3.Count - 1;
                }
            }
            switch (AnchorSystemViewData.GetPlayType())
            {
                case 0://列表循环
                    if (!end)//如果不是播放结束
                    {
                        AnchorSystemViewData.SavePlayName(downloadMp3[AnchorSystemViewData.playIndex]);
                    }
                    break;
                case 1://随机播放
                    // resultIndex is a shuffled order of list positions. It is rebuilt when its
                    // length no longer matches the download list, and the rebuild also resets
                    // playIndex to 0.
                    if (AnchorSystemViewData.resultIndex.Count != downloadMp3.Count)
                    {
                        Generate2(downloadMp3.Count);
                    }
                
                    //如果目录和当前歌曲在同一个位置，那么加1切换下一首
                    if (downloadMp3[AnchorSystemViewData.resultIndex[AnchorSystemViewData.playIndex]].Equals(AnchorSystemViewData.GetPlayName()))
                    {
                        AnchorSystemViewData.playIndex++;
                        if (AnchorSystemViewData.playIndex >= downloadMp3.Count)
                        {
                            AnchorSystemViewData.playIndex = 0;
                        }
                    }
                    AnchorSystemViewData.SavePlayName(downloadMp3[AnchorSystemViewData.resultIndex[AnchorSystemViewData.playIndex]]);
                    break;
                case 2://单曲循环
                    // Saves the song at the stepped playIndex, with no end check, in the same way
                    // as list mode.
                    AnchorSystemViewData.SavePlayName(downloadMp3[AnchorSystemViewData.playIndex]);
                    break;
            }
        }

        LoggerHelper.Debug("当前需要播放的歌曲----->  " + AnchorSystemViewData.GetPlayName());
        // The mp3 config is looked up by the saved name. When there is no config, nothing plays
        // and no Voice_PlayMusic message is sent.
        YmMp3AssetsData mData = GameYmMp3Manager._instance.GetMp3Config(AnchorSystemViewData.GetPlayName());

        if (mData != null)
        {
            GameYTalkManager._instance.PlayBackgroundMusic(mData.GetCachePath());
            //更换播放状态为true
            MsgDispatch.SendMsg("Voice_PlayMusic", true, true);
        }
    }


    public void GetRondomMusicIndex()
    {

    }

    /// <summary>
    /// Builds a random order of 0..ran-1 by rejection sampling. Each draw from Next(0, ran) (upper
    /// bound exclusive) is kept only if it is new, until ran distinct values exist. The shared
    /// resultIndex is cleared and refilled in place, and the same list is returned. When ran is 0
    /// the list ends empty. count only tallies draws, including rejected ones.
    /// </summary>
    public List<int> Generate2(int ran)
    {
        AnchorSystemViewData.playIndex = 0;
        AnchorSystemViewData.resultIndex.Clear();
        System.Random rd = new System.Random();
        int res = 0;
        int count = 0;
        while (res < ran)
        {
            int r = rd.Next(0, ran);
            if (!AnchorSystemViewData.resultIndex.Contains(r))
            {
                AnchorSystemViewData.resultIndex.Add(r);
                LoggerHelper.Debug("当前排序是----->  " + r);
                res++;
            }
            count++;
        }
        return AnchorSystemViewData.resultIndex;
    }
    /// <summary>
    /// 播放控制器
    /// </summary>
    /// <param name="param"></param>
    private void PlayMusicControl(object param)
    {
    }

    void processFlyShoeButton(object param)
    {
        
        // The param must be a boxed int. 0 hides the button, 1 shows it and creates it first when
        // there is no Instance, and any other value does nothing.
        int type = (int)param;
        switch (type)
        {
            case 0:
                {
                    if(FlyShoeButton.Instance != null)
                    {
                        FlyShoeButton.Instance.HideFlyButton();
                    }
                    break;
                }
            case 1:
                {
                    if (FlyShoeButton.Instance == null)
                    {
                        GameObject obj = Resources.Load("FlyShoe/FlyButton", typeof(GameObject)) as GameObject;
                        if (obj != null)
                        {
                            // Inside this block, instance is the new GameObject; it shadows the
                            // class's instance field used in Process_MAP_LEAVE.
                            GameObject instance = GameObject.Instantiate(obj);
                            // The parent is set before scale and position, so both are local to
                            // Windows. The z scale is set to 0.
                            instance.transform.parent = Windows.transform;
                            instance.transform.localScale = new Vector3(1.2f, 1.2f, 0f);
                            instance.transform.localPosition = new Vector3(224f, -130f, 0);
                            if (instance != null)
                            {
                                FlyShoeButton flySB = instance.GetComponent<FlyShoeButton>();
                                if (flySB != null)
                                {
                                    flySB.ShowFlyButton();
                                }
                            }
                        }
                    }
                    else
                    {
                        FlyShoeButton.Instance.ShowFlyButton();
                    }
                    break;
                }
        }
    }

    void processBuyVIPPanel(object param)
    {
        // The param must be a boxed int. 0 destroys the open panel, and 0 with no panel does
        // nothing. 1 or 2 either create the panel from Resources or re-show the existing one, and
        // in both cases Init receives that value.
        if (BuyVIPPanel.Instance != null && (int)param == 0)
        {
            GameObject.Destroy(BuyVIPPanel.Instance.gameObject);
        }
        else if ((int)param == 1 || (int)param == 2)
        {
            if (BuyVIPPanel.Instance == null)
            {
                GameObject obj = Resources.Load("GameController/Prefab/BuyVIPPanel/BuyVIP", typeof(GameObject)) as GameObject;
                if (obj != null)
                {
                    GameObject instance = GameObject.Instantiate(obj);
                    if (instance != null)
                    {
                        instance.transform.parent = Windows.transform;
                        instance.transform.localPosition = new Vector3(0f, 63f, 0f);
                        instance.transform.localScale = Vector3.one;
                        // The new panel's UIPanel depth is set to 120 right after it is placed
                        // under Windows at (0, 63).
                        instance.GetComponent<UIPanel>().depth = 120;
                        BuyVIPPanel bvp = instance.GetComponent<BuyVIPPanel>();
                        if (bvp != null)
                        {
                            bvp.Init((int)param);
                        }
                    }
                }
            }
            else
            {
                BuyVIPPanel.Instance.gameObject.AFShow();
                BuyVIPPanel.Instance.Init((int)param);
            }
        }
    }

    //关闭屏蔽层: all closes without going back to the window opened before.
    private void FullShiledCloseImpl(bool all)
    {
        if (all)
        {
            AfWindowMgrView.Instance.CloseWithoutRollback();
        }
        else
        {
            AfWindowMgrView.Instance.Close();
        }
    }

    /// <summary>
    /// Adds the gold gained to CoinNum, which the win panels show and InJinKu resets.
    /// </summary>
    private void Process_GameMoneyChange(object param)
    {
        Dictionary<object, object> changes = param as Dictionary<object, object>;
        if (changes != null && changes.ContainsKey("gold_change"))
        {
            // A direct unbox, so the value must be a boxed int. Zero and negative changes are
            // ignored, so CoinNum only grows here. For example, +50 adds 50, while -20 leaves it
            // as it is.
            int gold = (int)changes["gold_change"];
            if (gold > 0)
            {
                CoinNum += gold;
            }
        }
    }

    // The server's notice ("lv", "flags", "msg"): the chat shows it where its lv and flags route it.
    private void Process_ALERT_NOTIFY(object param)
    {
        if (param != null)
        {
            // The whole payload is passed on unread; only a null payload is dropped.
            _ChatMessage.ShowSystemMessage(param);
        }
    }

    /// <summary>
    /// The dungeon count-down notice ("flag", "limittime", "msg"): its text is shown when it has one.
    /// </summary>
    private void Process_FB_COUNT_DOWN(object param)
    {
        Dictionary<object, object> dict = param as Dictionary<object, object>;
        // An as-cast, so a payload that is not a dictionary, or a missing, empty or non-string
        // "msg", shows nothing. "flag" and "limittime" are not read here.
        if (dict != null && dict.ContainsKey("msg") && !string.IsNullOrEmpty(dict["msg"] as string))
        {
            Global.Alert((string)dict["msg"]);
        }
    }

    /// <summary>
    /// Remembers that the server closed the session and why; AFSocket reads both when it connects
    /// again.
    /// </summary>
    private void Process_SESSION_CLOSED(object param)
    {
        mIsSessionClosed = true;
        // A payload that is not a string is stored as an empty reason, so the description is never
        // null.
        mSessionCloseDesp = param as string ?? "";
    }

    // A new mail arrived: the mail list is asked for again.
    private void Process_INTER_NOTIFY_NEW_EMAIL(object param)
    {
        // The payload is ignored; the mail list is requested from the client again.
        Global.mInterClient.OpenMail();
    }

    // The mail list ("index", "istate", "mailtime", "content_type" per mail).
    private void Process_INTER_NOTIFY_MAIL(object param)
    {
        List<Dictionary<string, int>> mails = param as List<Dictionary<string, int>>;
        if (mails != null)
        {
            // The received list replaces emailDic by reference. A payload of another type leaves
            // the previous list in place.
            emailDic = mails;
        }
    }

    // Mail states changed: mail index -> new state.
    private void OnEmailChangePack(object param)
    {
        Dictionary<int, int> states = param as Dictionary<int, int>;
        if (states == null)
        {
            return;
        }
        // Only mails whose index appears in states change. Entries in states with no matching mail
        // are ignored. For example, states {3:1} sets istate to 1 on the mail with index 3.
        foreach (Dictionary<string, int> mail in emailDic)
        {
            int state;
            if (mail.ContainsKey("index") && states.TryGetValue(mail["index"], out state))
            {
                mail["istate"] = state;
            }
        }
    }

    // One mail's title and state ("index", "istate", "strTitle").
    private void cResMailTitle(object param)
    {
        Dictionary<string, object> data = param as Dictionary<string, object>;
        if (data == null || !data.ContainsKey("index") || !data.ContainsKey("istate"))
        {
            return;
        }
        // Every cached mail with a matching index is updated, duplicates included. "strTitle" is
        // not stored, and "index" and "istate" must be boxed ints.
        foreach (Dictionary<string, int> mail in emailDic)
        {
            if (mail.ContainsKey("index") && mail["index"] == (int)data["index"])
            {
                mail["istate"] = (int)data["istate"];
            }
        }
    }

    private void CloseNewPlayerTip(object param)
    {
        // Passing true also searches inactive children. The first NewPlayerTipsData found under
        // Windows is the one closed.
        NewPlayerTipsData tip = Windows.GetComponentInChildren<NewPlayerTipsData>(true);
        if (tip != null)
        {
            tip.CloseClick();
        }
    }

    private void OpenRevivalPanel(object param)
    {
        // Open and close use the same FuHuoData.panelName, so the close below reaches the panel
        // opened here.
        UIManager.GetInstance().Open(FuHuoData.panelName, param);
    }

    private void CloseRevivalPanel(object param = null)
    {
        UIManager.GetInstance().Close(FuHuoData.panelName);
    }

    // The friend request list.
    private void AddFriend(object param)
    {
        UIManager.GetInstance().Open("friendapplypanel", param);
    }

    private void InviteTeam(object param)
    {
        UIManager.GetInstance().Open("teaminvitorpanel", param);
    }

    private void AddActivityTips(object param)
    {
        // Returns quietly on a null payload or a missing prefab.
        if (param == null || activityTipPrefab == null)
        {
            return;
        }
        // The tips panel is created once, placed under Windows and cached. Later calls reuse it.
        if (activityTipsPanelForSystem == null)
        {
            activityTipsPanelForSystem = GameObject.Instantiate(activityTipPrefab);
            activityTipsPanelForSystem.transform.parent = Windows.transform;
            activityTipsPanelForSystem.transform.localScale = Vector3.one;
        }
        ActivityTips tips = activityTipsPanelForSystem.GetComponent<ActivityTips>();
        if (tips != null)
        {
            // The payload must be a Dictionary<string, object> with a string "msg". Otherwise the
            // cast or the key lookup throws.
            tips.AddAcitivityTips((string)((Dictionary<string, object>)param)["msg"]);
        }
    }

    private void AddActivateTips(object param)
    {
        // The search includes inactive objects, and the panel is activated before Init, so a
        // hidden panel becomes visible.
        ActivateTipsData tips = Windows.GetComponentInChildren<ActivateTipsData>(true);
        if (tips != null)
        {
            tips.gameObject.SetActive(true);
            tips.Init(param);
        }
    }

    private void AddEquipTips(object param)
    {
        // Found even when inactive, but it is not activated here; ShowEquipTips gets the raw
        // payload.
        EquipTips tips = Windows.GetComponentInChildren<EquipTips>(true);
        if (tips != null)
        {
            tips.ShowEquipTips(param);
        }
    }

    // The floating tip ("msg", "flag"): the tips window reads it and closes itself.
    private void AddTaskTips(object param)
    {
        UIManager.GetInstance().Open("tasktipspanel", param);
    }

    // No view of its own shows item-change notices, so the text floats up like other alerts.
    private void AddChangeItemTips(object param)
    {
        if (param != null)
        {
            // Any payload is shown through its ToString text.
            Global.Alert(param.ToString());
        }
    }

    // 充值奖励 (the recharge panel), 福利 and the 超值 shop.
    private void OpenCZJL(object param)
    {
        UIManager.GetInstance().Open("mrczpanel", param);
    }

    private void OpenFULI(object param)
    {
        UIManager.GetInstance().Open("fulipanel", param);
    }

    private void OpenCHAOZHIPanel(object param)
    {
        UIManager.GetInstance().Open("shopnewpanel", param);
    }

    private void OnAddRotary(object param)
    {
        // Forwards the payload unchanged to AddRotary.
        AddRotary(param);
    }

    private void OnVcoinShopList(object param)
    {
        // Opens the same "shopnewpanel" as OpenCHAOZHIPanel; only the payload differs.
        UIManager.GetInstance().Open("shopnewpanel", param);
    }

    private void OnOpenOtherPlayerPanel(object param)
    {
        if (_PlayerAttributePanel != null)
        {
            // The panel is activated before GetData receives the payload.
            _PlayerAttributePanel.gameObject.SetActive(true);
            _PlayerAttributePanel.GetData(param);
        }
    }

    // Not told by any caller: the map change itself goes through DisplayMap, so only the resident
    // window list is cleared, as on leaving a map.
    private void ChangeMap(object param)
    {
        Process_MAP_LEAVE(param);
    }

    private void OnConnectAgainTips(object param)
    {
        // Any payload that is not a bool counts as false.
        ShowConnectAgainTips(param is bool && (bool)param);
    }

    // The ghost type of the tab (RotarySlider): 501 players, 502 monsters, anything else both.
    private void OnTabTarget(object param)
    {
        if (Rotary == null)
        {
            return;
        }
        // A payload that is not an int becomes 0 and is then compared like any other value.
        int type = param is int ? (int)param : 0;
        if (type == InterMsg.InterGhost.GHOST_TYPE_PLAYER)
        {
            Rotary.TabClickPlayer();
        }
        else if (type == InterMsg.InterGhost.GHOST_TYPE_MONSTER)
        {
            Rotary.TabClickMonster();
        }
        else
        {
            Rotary.TabClickAll();
        }
    }

    private void OnShowNewFunctionSpecial(object param)
    {
        UIManager.GetInstance().Open("newfunctiontipsspecial", param);
    }

    private void OnGameCameraShow(object param)
    {
        // Only a bool payload changes the camera. Anything else leaves its enabled state
        // unchanged.
        if (mainCamera != null && param is bool)
        {
            mainCamera.enabled = (bool)param;
        }
    }

    // The guide voice goes to AudioManager, which plays a sound id sent as PLAY_SOUND.
    private void PLAY_ZHIYIN_SOUND(object param)
    {
        MsgDispatch.SendMsg(LocalMsgType.PLAY_SOUND, param);
    }

    private void ResetFriendlyTipsCountTime(object param)
    {
        // The payload is ignored; only the friendly-tip waiting time is reset.
        SetFriendlyTipPanelWaittingTime();
    }

    private void BarrageTips(object param)
    {
        // When barragePanel is missing, the barrage tip is dropped.
        if (barragePanel == null)
        {
            return;
        }
        // Passing true also finds the view when it is inactive; ShowTips receives the raw payload.
        BarrageTipsPanelView tips = barragePanel.GetComponentInChildren<BarrageTipsPanelView>(true);
        if (tips != null)
        {
            tips.ShowTips(param);
        }
    }

    public void SoundInit()
    {
        // The user's audio settings are read before the clips are preloaded.
        AudioManager._instance.InitUserConfig();
        AudioManager._instance.PreLoadAudio();
    }

    public void LoginMusicSlowDown()
    {
        // Lowers the login music through the AudioManager singleton.
        AudioManager._instance.ReduceLoginMusic();
    }

    //屏蔽层
    private void FullShiledOpenImpl(object param)
    {
        // A direct cast, so the payload must be a FullShieldWindowMsg or null; any other type
        // throws InvalidCastException.
        AfWindowMgrView.Instance.Show((FullShieldWindowMsg)param);
    }
}
