using UnityEngine;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Zdfb;
using GroupCopy;
using AllaNor;
using InterMsg;
using LogicLibrary;
using DataLibrary;

namespace LogicLibrary
{
    /// <summary>
    /// 找人组队小窗
    /// </summary>
    public class TeamInFBTipLogic
    {
        /// <summary>
        /// 已按下的队员ROLEID
        /// </summary>
        List<string> hasGouMember;
        TeamInFBTipData TeamInFBTip;
        /// <summary>
        /// 0：竞技场，1：组队副本
        /// </summary>
        int fbType;
        /// <summary>
        /// new方法
        /// </summary>
        public TeamInFBTipLogic() 
        {
            hasGouMember = new List<string>();
            MsgDispatch.AddListener("TeamInFBTip_Awake", Awake);
            MsgDispatch.AddListener("TeamInFBTip_Start", Start);
            MsgDispatch.AddListener("TeamInFBTip_OnDestroy", OnDestroy);
            MsgDispatch.AddListener("MiniMember_Button1_Click", Button1_Click);//取消
            MsgDispatch.AddListener("MiniMember_BuyClick", BuyClick);
            MsgDispatch.AddListener("MiniMember_Button3_Click", Button3_Click);//开始
            MsgDispatch.AddListener((int)SharedMemoryID.PartnerListID, FreshMemberList);//队伍信息
            MsgDispatch.AddListener((int)SharedMemoryID.PartnerID, FreshMemberList);//队伍信息
            MsgDispatch.AddListener((int)SharedMemoryID.SelfBattleInfoID, FreshMemberList);
            MsgDispatch.AddListener((int)SharedMemoryID.OtherBattleInfo, FreshMemberList);

            // These handlers are bound to the Close overload that takes the message argument,
            // which only hides the window and sends no answer.
            MsgDispatch.AddListener((int)SharedMemoryID.NewPlayerInfoDetailID, Close);
            MsgDispatch.AddListener((int)SharedMemoryID.PartnerBattleID1, CommonLuaMsg);
            MsgDispatch.AddListener((int)SharedMemoryID.PartnerBattleID2, Close);
            MsgDispatch.AddListener((int)SharedMemoryID.DisConnectID, DisConnect);
            MsgDispatch.AddListener((int)SharedMemoryID.PartnerBattleID3, Close);
            MsgDispatch.AddListener((int)SharedMemoryID.PartnerBattleID4, Close);
        }

        /// <summary>
        /// Awake是在类初始化完成后调用
        /// </summary>
        void Awake(object param)
        {
            // The view data must be stored before Close and FreshMemberList run, because both
            // return early while it is unset.
            TeamInFBTip = (TeamInFBTipData)param;
            // This is the no-argument Close, so opening the view also sends a refuse answer before
            // hiding the window and removing any running countdown tween.
            Close();
            // Fills the slots from the current group list so the window is ready before any entry
            // call arrives.
            FreshMemberList(null);
        }
        /// <summary>
        /// OnDestroy
        /// </summary>
        void OnDestroy(object param)
        {
            MsgDispatch.RemoveListener("TeamInFBTip_Awake", Awake);
            MsgDispatch.RemoveListener("TeamInFBTip_Start", Start);
            MsgDispatch.RemoveListener("TeamInFBTip_OnDestroy", OnDestroy);
            MsgDispatch.RemoveListener("MiniMember_Button1_Click", Button1_Click);//取消
            MsgDispatch.RemoveListener("MiniMember_BuyClick", BuyClick);
            MsgDispatch.RemoveListener("MiniMember_Button3_Click", Button3_Click);//开始
            MsgDispatch.RemoveListener((int)SharedMemoryID.PartnerListID, FreshMemberList);//队伍信息
            MsgDispatch.RemoveListener((int)SharedMemoryID.PartnerID, FreshMemberList);//队伍信息
            MsgDispatch.RemoveListener((int)SharedMemoryID.SelfBattleInfoID, FreshMemberList);
            MsgDispatch.RemoveListener((int)SharedMemoryID.OtherBattleInfo, FreshMemberList);

            MsgDispatch.RemoveListener((int)SharedMemoryID.NewPlayerInfoDetailID, Close);
            MsgDispatch.RemoveListener((int)SharedMemoryID.PartnerBattleID1, CommonLuaMsg);
            MsgDispatch.RemoveListener((int)SharedMemoryID.PartnerBattleID2, Close);
            MsgDispatch.RemoveListener((int)SharedMemoryID.DisConnectID, DisConnect);
            MsgDispatch.RemoveListener((int)SharedMemoryID.PartnerBattleID3, Close);
            MsgDispatch.RemoveListener((int)SharedMemoryID.PartnerBattleID4, Close);
        }
        /// <summary>
        /// Start
        /// </summary>
        void Start(object param)
        {
        }
        /// <summary>
        /// 接收通用消息
        /// </summary>
        void CommonLuaMsg(object param)
        {
            // The view data is assigned in Awake, so server messages that arrive before the window
            // exists are dropped here.
            if (!TeamInFBTip)
            {
                LoggerHelper.Debug("组队提示页面==111111");
                return;
            }
            // Any bad cast, missing table key or deserialize failure is swallowed, so a malformed
            // message leaves the window unchanged.
            try
            {
                Dictionary<object, object> luaTable = (Dictionary<object, object>)param;
                int windowID = (int)luaTable["windowid"];
                int talkid = (int)luaTable["talkid"];
                Stream stream = (Stream)luaTable["msg"];

                switch (windowID)
                {
                    case (int)PlayerBattleCommand.BATTLE:
                        switch (talkid)
                        {
                            case (int)PartnerBattleCommand.C2S_BATTLE_CALL://匹配成功
                                Zdfb.S2CLeaderWantEnter info;
                                info = Global.ProtoDeserialize<Zdfb.S2CLeaderWantEnter>(stream);
                                // A new entry call starts a fresh round, so ticks left over from
                                // an earlier call must not carry into it.
                                hasGouMember.Clear();
                                Show(info);
                                break;
                            case (int)PartnerBattleCommand.C2S_BATTLE_QUICK_JOIN://超时
                                Close();
                                break;
                        }
                        break;
                    case (int)MapCopyCommand.BATTLE:
                        switch (talkid)
                        {
                            case (int)GroupSelectCommand.C2S_LeaderWantEnter:
                                GroupCopy.S2CLeaderWantEnter info1;
                                info1 = Global.ProtoDeserialize<GroupCopy.S2CLeaderWantEnter>(stream);
                                hasGouMember.Clear();
                                Show(info1);
                                break;
                            case (int)GroupSelectCommand.C2S_MemberAnswer://某人算打勾了
                                GroupCopy.S2CMemberAnswer info2;
                                info2 = Global.ProtoDeserialize<GroupCopy.S2CMemberAnswer>(stream);
                                // Role IDs are matched against the member objects' names, which
                                // FreshMemberList sets to each member's rollid. The same ID can be
                                // added twice; Contains treats that the same as once.
                                hasGouMember.Add(info2.strMemberRoleID);
                                // Only the tick sprites and the two greyed buttons are redrawn
                                // here, not portraits or names.
                                ChangeGou();
                                break;
                            case (int)GroupSelectCommand.C2S_CopyEnter://副本传送成功或者取消操作
                                Close();
                                break;
                            case (int)MapCopyCommand.C2S_BATTLE_QUICK_JOIN://匹配超时也取消
                                Close();
                                break;
                        }
                        break;
                }
            }
            catch 
            { }  
        }
        /// <summary>
        /// 显示
        /// </summary>
        void Show(Zdfb.S2CLeaderWantEnter info)
        {
            try
            {
                if (UIManager.GetInstance() != null)//关闭所有3d角色
                {
                    UIManager.GetInstance().CloseAll("");
                }
                if (AfWindowMgrView.Instance)
                {
                    AfWindowMgrView.Instance.Close();
                }

                GameObjectExpand.AFShow(TeamInFBTip.mObj);
                // fbType decides which protocol SendLuaMsg uses for this round. 0 selects the zdfb
                // message and 1 selects the dungeon view data, so it must be set before any button
                // can answer.
                fbType = 0;
                // Only this kind of entry offers buying, so the buy button is shown here and
                // hidden in the GroupCopy overload.
                GameObjectExpand.AFShow(TeamInFBTip.buy_go);
                // The grid is repositioned after the buy button's visibility changes, so the
                // remaining buttons close the gap.
                TeamInFBTip.btn_grid.Reposition();
                TeamInFBTip.Title.text = "[381414FF]" + Global.GetTip("T_I_FBT_L_11051", ColorFormatHelper.NewGetPanelColorStr(NewPanelColor.green_lihgt_6), info.strCopyName);
                TeamInFBTip.Bar.fillAmount = 1;
                // The bar is reset to full and then tweened to empty over nLeftTime, the time the
                // server reports as left to answer.
                TweenFill.Begin(TeamInFBTip.Bar.gameObject, info.nLeftTime, 0);
                for (int i = 0; i < TeamInFBTip.Gou.Count - 1; i++)//初始化对勾
                {
                    TeamInFBTip.Gou[i].spriteName = string.Empty;
                }
                // When buying is not allowed, the buy button stays visible but greyed, and only
                // the free count is shown.
                if (info.bCanBuy)
                {
                    Global.SetGreyRecursively(TeamInFBTip.buy_go, false);
                    TeamInFBTip.Tip1.text = Global.GetTip("T_I_FBT_L_11052") + info.strFreeNum;
                    TeamInFBTip.Tip2.text = Global.GetTip("T_I_FBT_L_11053") + info.strHelpNum;
                }
                else
                {
                    Global.SetGreyRecursively(TeamInFBTip.buy_go, true);
                    TeamInFBTip.Tip1.text = Global.GetTip("T_I_FBT_L_11052") + info.strFreeNum;
                    TeamInFBTip.Tip2.text = "";
                }
            }
            catch { }
        }
        /// <summary>
        /// 显示
        /// </summary>
        void Show(GroupCopy.S2CLeaderWantEnter info)
        {
            try
            {
                if (UIManager.GetInstance() != null)//关闭所有3d角色
                {
                    UIManager.GetInstance().CloseAll("");
                }
                if (AfWindowMgrView.Instance)
                {
                    AfWindowMgrView.Instance.Close();
                }

                GameObjectExpand.AFShow(TeamInFBTip.mObj);
                // 1 routes the player's answer through InstanceDungeonViewData instead of the zdfb
                // message.
                fbType = 1;
                GameObjectExpand.AFHide(TeamInFBTip.buy_go);
                TeamInFBTip.btn_grid.Reposition();
                TeamInFBTip.Title.text = "[381414FF]" + Global.GetTip("T_I_FBT_L_11051", ColorFormatHelper.NewGetPanelColorStr(NewPanelColor.green_lihgt_6), info.strCopyName);
                TeamInFBTip.Bar.fillAmount = 1;
                TweenFill.Begin(TeamInFBTip.Bar.gameObject, info.nLeftTime, 0);
                for (int i = 0; i < TeamInFBTip.Gou.Count - 1; i++)//初始化对勾
                {
                    TeamInFBTip.Gou[i].spriteName = string.Empty;
                }
            }
            catch { }
        }
        /// <summary>
        /// 队员头像背景
        /// </summary>
        void InitHeadBgState()
        {
            for (int i = 0; i < TeamInFBTip.PhotoBg.Count; i++)
            {
                // An alpha of 150/255 (about 0.59) shows a slot as greyed. An alpha of 255/255
                // shows it in full colour.
                TeamInFBTip.PhotoBg[i].color = new Color(1f, 1f, 1f, 150.0f / 255.0f);//设置为灰色;
            }
            for (int i = 0; i < TeamInFBTip.NoMemberTip.Count; i++)
            {
                GameObjectExpand.AFShow(TeamInFBTip.NoMemberTip[i].gameObject);
            }
        }
        /// <summary>
        /// 队员头像状态处理(组队过程中)
        /// </summary>
        void SettingHeadBgState(int index = 0, bool bgState = false)
        {
            // Index bounds are checked against each list separately, since PhotoBg and NoMemberTip
            // may hold different counts.
            if (index < TeamInFBTip.PhotoBg.Count)
            {
                if (!bgState)
                {
                    TeamInFBTip.PhotoBg[index].color = new Color(1f, 1f, 1f, 150.0f / 255.0f);//设置为灰色;
                }
                else
                {
                    TeamInFBTip.PhotoBg[index].color = new Color(1f, 1f, 1f, 255.0f / 255.0f);//设置为彩色;
                }
            }     
            if (index < TeamInFBTip.NoMemberTip.Count)
            {
                if (!bgState)
                {
                    GameObjectExpand.AFShow(TeamInFBTip.NoMemberTip[index].gameObject);
                }
                else
                {
                    GameObjectExpand.AFHide(TeamInFBTip.NoMemberTip[index].gameObject);
                }
            }      
        }
        /// <summary>
        /// 改变勾
        /// </summary>
        void ChangeGou()
        {
            try
            {
                GameObject go;
                UISprite gou_spr;
                for (int i = 0; i < 3; i++)
                {
                    go = TeamInFBTip.Member[i];
                    gou_spr = TeamInFBTip.Gou[i];
                    // A slot is ticked when its object name equals a role ID that has answered.
                    // Empty slots are named "null" and so never match a real ID.
                    if (hasGouMember.Contains(go.name))
                    {
                        gou_spr.spriteName = "img_duihao";//打勾
                    }
                    else
                    {
                        gou_spr.spriteName = "null";
                    }
                }
                // Once the local player has answered, the refuse and confirm buttons are greyed.
                bool ret = hasGouMember.Contains(Global.mInterClient.mMainCharacter.roleID.ToString());//如果自己打过勾了，就设置为灰色
                Global.SetGrey(TeamInFBTip.Button1BG, TeamInFBTip.Button1Font, ret, false, UILabel.Effect.None);
                Global.SetGrey(TeamInFBTip.Button2BG, TeamInFBTip.Button2Font, ret, false, UILabel.Effect.None);
            }
            catch 
            {
            }
        }
        /// <summary>
        /// 刷新队伍数据(初始化)
        /// </summary>
        void FreshMemberListInit()
        {
            int i;
            // This clears every name label before the refresh, so a slot with no data is left
            // showing no stale name.
            if (TeamInFBTip != null)
            {
                for (i = 0; i < TeamInFBTip.Name.Count; i++)
                {
                    if (TeamInFBTip.Name[i] != null)
                    {
                        TeamInFBTip.Name[i].text = "";
                    }
                }
            }
        }
        /// <summary>
        /// 刷新队伍数据
        /// </summary>
        void FreshMemberList(object param=null)
        {
            GameObject go;
            UISprite photo_spr;
            UISprite state_spr;
            UISprite gou_spr;
            UILabel name_lbl;
            InterGroupMember member_info;

            LoggerHelper.Debug("组队提示==设置信息显示");

            FreshMemberListInit();
            if (!TeamInFBTip)
            {
                return;
            }
            // The Member, Photo, State, Gou, Name, NoMemberTip and PhotoBg lists are all indexed
            // by the same i, so each must be at least as long as Member.
            for (int i = 0; i < TeamInFBTip.Member.Count; i++)
            {
                go = TeamInFBTip.Member[i];
                photo_spr = TeamInFBTip.Photo[i];
                state_spr = TeamInFBTip.State[i];
                gou_spr = TeamInFBTip.Gou[i];
                GameObjectExpand.AFShow(gou_spr.gameObject);
                name_lbl = TeamInFBTip.Name[i];
                // If the client or its group list is missing, every slot is left as it was apart
                // from the cleared name.
                if (Global.mInterClient != null && Global.mInterClient.mGroupMemberList != null)
                {
                    if (i < Global.mInterClient.mGroupMemberList.Count)
                    {
                        // Slot i shows the group member at position i. A null entry leaves that
                        // slot untouched.
                        member_info = Global.mInterClient.mGroupMemberList[i];
                        if (member_info != null)
                        {
                            // The member's role ID is stored as the object name, and the tick
                            // lookups read it back from there.
                            go.name = member_info.rollid.ToString();
                            photo_spr.spriteName = Global.GetPlayerHeadIconName(member_info.headIconID, member_info.sex, member_info.job);

                            GameObjectExpand.AFShow(photo_spr.gameObject);
                            GameObjectExpand.AFShow(go.gameObject);
                            SettingHeadKuangIcon(i, member_info);
                            SettingCountryIcon(i, member_info);
                            GameObjectExpand.AFHide(TeamInFBTip.NoMemberTip[i].gameObject);
                            TeamInFBTip.PhotoBg[i].color = new Color(1f, 1f, 1f, 255.0f / 255.0f);//设置为彩色

                            // A status of 1 shows the ready marker. Any other value hides it.
                            if (member_info.status == 1)
                            {
                                GameObjectExpand.AFShow(state_spr.gameObject);//显示准备
                            }
                            else
                            {
                                GameObjectExpand.AFHide(state_spr.gameObject);//隐藏准备
                            }
                            if (hasGouMember.Contains(go.name))
                            {
                                gou_spr.spriteName = "img_duihao";//打勾
                            }
                            else
                            {
                                gou_spr.spriteName = "null";
                            }

                            name_lbl.text = StringHelper.GetShortName(member_info.name);
                        }
                    }
                    else
                    {
                        // Slots beyond the group size are reset to an empty, greyed state with the
                        // no-member tip shown.
                        go.name = "null";
                        name_lbl.text = "";
                        photo_spr.spriteName = "null";
                        GameObjectExpand.AFHide(state_spr.gameObject);
                        gou_spr.spriteName = "null";

                        GameObjectExpand.AFHide(TeamInFBTip.NoMemberTip[i].gameObject);
                        TeamInFBTip.PhotoBg[i].color = new Color(1f, 1f, 1f, 150.0f / 255.0f);//设置为灰色;
                        GameObjectExpand.AFShow(TeamInFBTip.NoMemberTip[i].gameObject);
                    }
                }
            }
        }
        /// <summary>
        /// 设置头像框图片信息（填充图）
        /// </summary>
        void SettingHeadKuangIcon(int index = 0, InterGroupMember dataInfo = null)
        {
            // With no member data the frame is left as it was.
            if (dataInfo == null)
            {
                return;
            }
           UISprite spriteUI = null;
            if (index < TeamInFBTip.HeadKuangSprList.Count)
            {
                spriteUI = TeamInFBTip.HeadKuangSprList[index];
            }
            UITexture textureUI = null;
            if (index < TeamInFBTip.HeadKuangTexList.Count)
            {
                textureUI = TeamInFBTip.HeadKuangTexList[index];
            }
            if (spriteUI != null && textureUI != null)
            {
                string iconName = Global.GetPlayerHeadIconBgName(dataInfo.frameID);
                // The frame is taken from the sprite atlas when it holds that name. Otherwise it
                // is loaded as a texture from the goods icon path, and only one of the two objects
                // stays visible.
                if (spriteUI.atlas != null && spriteUI.atlas.GetSprite(iconName) != null)
                {
                    spriteUI.spriteName = iconName;
                    GameObjectExpand.AFShow(spriteUI.gameObject);
                    GameObjectExpand.AFHide(textureUI.gameObject);
                }
                else if (textureUI != null)
                {
                    UITextureParam param = new UITextureParam(textureUI.gameObject);
                    param.texturePath = AssetsManager.data_GoodIconPath + iconName;
                    param.texture = textureUI;
                    UITextureManager.Instance.LoadTexture(param, true);
                    GameObjectExpand.AFHide(spriteUI.gameObject);
                    GameObjectExpand.AFShow(textureUI.gameObject);
                }
            }
        }
        /// <summary>
        /// 设置国家Logo显示
        /// </summary>
        void SettingCountryIcon(int index = 0, InterGroupMember dataInfo = null)
        {
            // The country icon is always hidden, whatever member is passed.
            if (index < TeamInFBTip.CountryIconList.Count)
            {
                GameObjectExpand.AFHide(TeamInFBTip.CountryIconList[index].gameObject);
            }
        }
        /// <summary>
        /// 按键
        /// </summary>
        void Button1_Click(object param)
        {
            LoggerHelper.Debug("组队==提示页面==222==取消");
            ButtonSound();
            // Refuse, confirm and buy all go through SendLuaMsg, which picks the protocol from
            // fbType set by the last Show.
            SendLuaMsg((int)Zdfb.C2SMemberAnswer.ENUM_ANSWER.EAA_Refuse);
        }
        /// <summary>
        /// 按键
        /// </summary>
        void Button3_Click(object param)
        {
            ButtonSound();
            SendLuaMsg((int)Zdfb.C2SMemberAnswer.ENUM_ANSWER.EAA_Yes);
        }
        /// <summary>
        /// 按键
        /// </summary>
        void BuyClick(object param)
        {
            ButtonSound();
            SendLuaMsg((int)Zdfb.C2SMemberAnswer.ENUM_ANSWER.EAA_Buy);
        }
        /// <summary>
        /// 发送协议
        /// </summary>
        void SendLuaMsg(int nAnswer)
        {
            // On this path the sound plays a second time, on top of the one played by the click
            // handler.
            if (fbType == 0)
            {
                ButtonSound();
                Zdfb.C2SMemberAnswer msg = new Zdfb.C2SMemberAnswer();
                msg.nAnswer = nAnswer;
                Global.SendLuaMsg<Zdfb.C2SMemberAnswer>("zdfb", (int)MapCopyCommand.C2S_MemberAnswer, msg);
            }
            else
            {
                InstanceDungeonViewData viewdata = ModelManager.Instance.Get<InstanceDungeonViewData>();
                viewdata.Send_TeameMemberAnswer(nAnswer);
            }
        }
        /// <summary>
        /// 断开连接处理
        /// </summary>
        void DisConnect(object param)
        {
            // Only a non-zero disconnect code closes the window, and it closes without sending an
            // answer.
            if ((int)param != 0)
            {
                Close(null);
            }
        }
        /// <summary>
        /// 关闭
        /// </summary>
        void Close(object param)
        {
            try
            {
                if (!TeamInFBTip)
                {
                    return;
                }
                GameObjectExpand.AFHide(TeamInFBTip.mObj);
                // The countdown tween is removed so it stops driving the bar while the window is
                // hidden. Show starts a new one.
                TweenFill tw = TeamInFBTip.Bar.GetComponent<TweenFill>();
                if (tw)
                {
                    GameObject.Destroy(tw);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 关闭
        /// </summary>
        void Close()
        {
            // The no-argument Close always tells the server the player refused before hiding. This
            // covers the entry timeouts, a completed or cancelled transfer, and the initial Awake.
            SendLuaMsg((int)Zdfb.C2SMemberAnswer.ENUM_ANSWER.EAA_Refuse);//取消一定要发协议
            Close(null);
        }
        /// <summary>
        /// 按钮音效
        /// </summary>
        private void ButtonSound()
        {
            Global.OpenCloseSound();
        }
    }
}
