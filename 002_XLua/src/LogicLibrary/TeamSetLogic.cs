/*
 * Drives the team settings panel, where the player picks a team type, a minimum level, a power
 * limit and whether join requests are agreed automatically, then sends them with ChangeGroupSet.
 * The constructor subscribes every handler by name and OnDestroy removes the same set. Awake must
 * come first, since it stores the TeamSetData the handlers use. AFUIInit may then receive the
 * current settings as a dictionary and passes the type to the type menu, whose selection comes
 * back through SelectType, which fills the level and power hints. groupType, limitLevel, isGou and
 * teamSet are shared between these handlers and read together in Sure_Click.
 */
using InterMsg;
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;
using AllaNor;

namespace LogicLibrary
{
    [Hotfix]
    public class TeamSetLogic
    {
        /// <summary>
        /// 创建队伍类型
        /// </summary>
        private int groupType;
        
        /// <summary>
        /// 创建队伍限制等级
        /// </summary>
        private int limitLevel;

        /// <summary>
        /// 创建队伍限制战力上限
        /// </summary>
        private int limitPowerChar;

        /// <summary>
        /// Current settings received in AFUIInit, read by the keys groupType, limitLevel,
        /// limitCompat and autoAgree; it stays null when AFUIInit gets no parameter, and then only
        /// the per-type defaults are shown.
        /// </summary>
        Dictionary<object, object> teamSet;

        /// <summary>
        /// UI的Data
        /// </summary>
        private TeamSetData TeamSet;


        /// <summary>
        /// 自动同意的按钮状态 已经被勾选了自动同意
        /// </summary>
        int isGou;

        public TeamSetLogic()
        {
            //默认选中的队伍类型
            groupType = 1;
            // limitLevel starts at the highest level, which Sure_Click sends as 0, so an untouched
            // level field sets no limit.
            limitLevel = Global.maxLevel;
            // At most 8 characters are kept in the power field; PowerInput_Change cuts 123456789
            // to 12345678.
            limitPowerChar = 8;

            AllaNor.MsgDispatch.AddListener("TeamSet_Awake", Awake);//加载面板数据
            AllaNor.MsgDispatch.AddListener("TeamSet_Start", Start);//逻辑开始
            AllaNor.MsgDispatch.AddListener("TeamSet_AFUIInit", AFUIInit);
            AllaNor.MsgDispatch.AddListener("TeamSet_OnDestroy", OnDestroy);
            AllaNor.MsgDispatch.AddListener("TeamTypeMenu_SelectType", SelectType);
            AllaNor.MsgDispatch.AddListener("TeamSet_LevelInput_Change", LevelInput_Change);
            AllaNor.MsgDispatch.AddListener("TeamSet_PowerInput_Change", PowerInput_Change);
            AllaNor.MsgDispatch.AddListener("TeamSet_Gou_Click", Gou_Click);
            AllaNor.MsgDispatch.AddListener("TeamSet_Cancel_Click", Cancel_Click);
            AllaNor.MsgDispatch.AddListener("TeamSet_Sure_Click", Sure_Click);
            AllaNor.MsgDispatch.AddListener("TeamSet_Close_Click", Close_Click);
        }

        private void Awake(object param)
        {
            TeamSet = (TeamSetData)param;

            ClearInfo();

            // With submitOnUnselect, leaving the level field also raises onSubmit, so
            // OnInputSubmit corrects the text even without pressing Enter.
            TeamSet.mLevel.submitOnUnselect = true;

            // 变化事件监听
            EventDelegate.Add(TeamSet.mLevel.onSubmit, OnInputSubmit);
        }

        private void OnDestroy(object param)
        {
            AllaNor.MsgDispatch.RemoveListener("TeamSet_Awake", Awake);
            AllaNor.MsgDispatch.RemoveListener("TeamSet_Start", Start);
            AllaNor.MsgDispatch.RemoveListener("TeamSet_AFUIInit", AFUIInit);
            AllaNor.MsgDispatch.RemoveListener("TeamSet_OnDestroy", OnDestroy);
            AllaNor.MsgDispatch.RemoveListener("TeamTypeMenu_SelectType", SelectType);
            AllaNor.MsgDispatch.RemoveListener("TeamSet_LevelInput_Change", LevelInput_Change);
            AllaNor.MsgDispatch.RemoveListener("TeamSet_PowerInput_Change", PowerInput_Change);
            AllaNor.MsgDispatch.RemoveListener("TeamSet_Gou_Click", Gou_Click);
            AllaNor.MsgDispatch.RemoveListener("TeamSet_Cancel_Click", Cancel_Click);
            AllaNor.MsgDispatch.RemoveListener("TeamSet_Sure_Click", Sure_Click);
            AllaNor.MsgDispatch.RemoveListener("TeamSet_Close_Click", Close_Click);
        }

        private void Start(object param)
        {
            // 显示公共背景面板
            PubBgPrefabParam pbp = PubBgPrefabView.BuildPubBgPrefabParam(
                Global.GetTip("T_S_L_11065"), TeamSet.mBG.transform, Close, PubBgPrefabType.BgType2, 630, 390);
            pbp.ShowBgShield = true;
            pbp.LocalPostion = new Vector3(-11, 44, 0);

            MsgDispatch.SendMsg((int)MsgID.eShowPubBgPrefab, pbp);
        }

        private void OnInputSubmit()
        {
            // 当检测到玩家输入进行的编辑字段不符合规定直接修改
            int value = TeamSet.mLevel.value.AFToInt();

            // Only the shown text is clamped: if Global.maxLevel is 100, an input of 150 shows the
            // string for 100, while limitLevel itself is capped in LevelInput_Change.
            if (value > Global.maxLevel)
            {
                value = Global.maxLevel;
            }

            TeamSet.mLevel.label.text = Global.GetTotalLevelString(value);
        }

        /// <summary>
        /// 获取队伍类型的组队设置
        /// </summary>
        /// <param name="param"></param>
        private void Group_GET_SET_INFO(object param)
        {
            // 默认第一个
            this.SelectType(groupType);

            int minLevel = InterMsg.InterGroupMember.LimitLevel(this.groupType);

            // 只有超过1级才开始显示
            if (minLevel > 1)
            {
                this.limitLevel = minLevel;
                TeamSet.mLevel.value = minLevel.ToString();
                TeamSet.mLevel.label.text = Global.GetTotalLevelString(minLevel);
            }
        }

        private void AFUIInit(object param)
        {
            // This local hides the groupType field, which is left unchanged here; without a
            // parameter the panel opens as type 1.
            int groupType = 1;
            if (param != null)
            {
                this.teamSet = param as Dictionary<object, object>;
                // The cast unboxes, so the stored value must be a boxed int.
                groupType = (int)this.teamSet["groupType"];
            }

            // Only type 1 lets the player edit the level; other types disable both the input and
            // its box.
            if (groupType == 1)
            {
                TeamSet.mLevel.enabled = true;
                TeamSet.mLevelBox.enabled = true;
            }
            else
            {
                TeamSet.mLevel.enabled = false;
                TeamSet.mLevelBox.enabled = false;
            }

            // The type goes to the type menu, whose choice comes back through
            // TeamTypeMenu_SelectType to SelectType.
            MsgDispatch.SendMsg("TeamTypeMenu_AFUIInit", groupType);
        }

        /// <summary>
        /// 选择队伍类型
        /// </summary>
        /// <param name="param"></param>
        private void SelectType(object param)
        {
            if (TeamSet == null)
            {
                return;
            }

            // A null parameter keeps the current groupType, so the panel only refreshes for the
            // same type.
            if (param != null)
            {
                groupType = (int)param;
            }

            if (groupType == 1)
            {
                TeamSet.mLevel.enabled = true;
                TeamSet.mLevelBox.enabled = true;
            }
            else
            {
                TeamSet.mLevel.enabled = false;
                TeamSet.mLevelBox.enabled = false;
            }

            // The int argument selects the Group_GET_SET_INFO(int) overload, which fills the hints
            // for this type.
            Group_GET_SET_INFO(groupType);
        }

        #region — 按钮点击
        /// <summary>
        /// 设置队伍类型
        /// </summary>
        /// <param name="type"></param>
        private void Group_GET_SET_INFO(int type)
        {
            int value = InterMsg.InterGroupMember.LimitLevel(type);
            int power = InterMsg.InterGroupMember.LimitPower(type);

            // Saved values replace the defaults only when the saved type equals the one shown, so
            // switching to another type shows its defaults and switching back restores the saved
            // values, isGou included.
            if (this.teamSet != null &&
               (int)this.teamSet["groupType"] == type)
            {
                value = (int)this.teamSet["limitLevel"];
                // Convert.ToInt32 accepts any boxed numeric type here, unlike the unboxing casts
                // used for the other keys.
                power = Convert.ToInt32(this.teamSet["limitCompat"]);
                this.isGou = (int)this.teamSet["autoAgree"];
            }

            if (value > 1)
            {
                // Type 1 hints a single minimum level; other types show a range up to the
                // configured maximum, so 30 with a maximum of 60 gives 30-60. For other types a
                // value of 1 or less leaves the previous hint in place.
                if (this.groupType == 1)
                {
                    TeamSet.mLevel.defaultText = value.ToString();
                }
                else
                {
                    TeamSet.mLevel.defaultText = value + "-" + JsonDB.Get_Group_configDB(type)._max_level;
                }
            }
            else
            {
                if (this.groupType == 1)
                {
                    TeamSet.mLevel.defaultText = Global.GetTip("X_Z_D_J");
                }
            }

            if (power > 0)
            {
                TeamSet.mPower.defaultText = power.ToString();
            }
            else
            {
                TeamSet.mPower.defaultText = Global.GetTip("F_no_limit");
            }
        }

        //清空等级和战力的输入
        private void ClearInfo()
        {
            // Both labels start at 0 and the auto-agree checkmark starts shown.
            TeamSet.mLevel.label.text = "0";
            TeamSet.mPower.label.text = "0";

            GameObjectExpand.AFShow(TeamSet.Gou);
        }

        /// <summary>
        /// 自动输入最大等级
        /// </summary>
        /// <param name="param"></param>
        private void LevelInput_Change(object param)
        {
            if (this.groupType == 1)
            {
                TeamSet.mLevel.enabled = true;
                TeamSet.mLevelBox.enabled = true;

                // The typed text becomes limitLevel and is capped at Global.maxLevel; a capped
                // value equals maxLevel, which Sure_Click sends as no limit.
                this.limitLevel = AFUtil.ParseInt(TeamSet.mLevel.value);

                if (limitLevel > Global.maxLevel)
                {
                    limitLevel = Global.maxLevel;
                    return;
                } 
            }
            else
            {
                TeamSet.mLevel.enabled = false;
                TeamSet.mLevelBox.enabled = false;
            }
        }

        //输入战力范围
        private void PowerInput_Change(object param)
        {
            if (TeamSet.mPower.value.Length > limitPowerChar)
            {
                TeamSet.mPower.value = TeamSet.mPower.value.Substring(0, limitPowerChar);
            }
        }

        /// <summary>
        /// 自动同意请求队伍
        /// </summary>
        /// <param name="param"></param>
        private void Gou_Click(object param)
        {
            ButtonSound();

            // The checkmark is toggled and isGou follows it.
            TeamSet.Gou.SetActive(!TeamSet.Gou.activeSelf);
            // isGou is sent as the auto-agree flag in Sure_Click.
            this.isGou = TeamSet.Gou.activeSelf ? 1 : 0;
        }

        /// <summary>
        /// 关闭面板
        /// </summary>
        /// <param name="param"></param>
        private void Cancel_Click(object param)
        {
            ButtonSound();
            this.Close();
        }

        /// <summary>
        /// 设置按钮事件
        /// </summary>
        /// <param name="param"></param>
        private void Sure_Click(object param)
        {
            ButtonSound();

            // 设置队伍设置
            if (Global.mInterClient != null)
            {
                int level = 0;
                // A level is sent only for type 1 and only when it is above 0 and below the
                // highest level, so 40 is sent as 40 while 0 or maxLevel become 0.
                if (this.groupType == 1 && this.limitLevel > 0 && this.limitLevel != Global.maxLevel)
                {
                    level = this.limitLevel;
                }

                int power = 0;
                // Power is read from the label text, and empty text sends 0.
                if (!string.IsNullOrEmpty(TeamSet.mPower.label.text))
                {
                    power = AFUtil.ParseInt(TeamSet.mPower.label.text);
                }

                // Nothing is sent without a client or a type above 0, but the panel closes in
                // every case.
                if (this.groupType > 0)
                {
                    Global.mInterClient.ChangeGroupSet(this.groupType, level, power, isGou);
                }
            }

            this.Close();
        }

        /// <summary>
        /// 关闭面板
        /// </summary>
        /// <param name="param"></param>
        private void Close_Click(object param)
        {
            // Unlike Cancel_Click, this plays the close sound rather than the shared button sound.
            Global.CloseButtonSound();
            this.Close();
        }
        #endregion

        private void Close()
        {
            // Closes through the shared team UI with this panel's key.
            InterMsg.InterGroupMember.CloseTeam("teamsetpanel");
        }

        private void ButtonSound()
        {
            Global.OpenCloseSound();
        }
    }
}
