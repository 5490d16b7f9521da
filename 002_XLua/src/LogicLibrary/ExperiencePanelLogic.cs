/*
 * Client-side logic for the personal and team experience copy panels. Init fills name strings and
 * entry lookup tables from tips and config. Request methods build copy messages and send them
 * through Global.SendLuaMsg or Global.mInterClient.LuaMsg, and the Update methods turn server
 * replies into local dispatch messages, alerts or panels. Reward helpers fold a copy type and
 * layer into one config key through GetConfigId, then choose daily or first-clear rewards. UI
 * helpers refill reward and rank grids by reusing their children, and read drag positions to
 * decide the page direction. Init must run before CheckTeamNormalOpenIndex, because that method
 * walks teamLeftSystemIds and teamLeftTypeIds, which Init fills.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using AllaNor;


namespace LogicLibrary
{
    /// <summary>
    /// Holds the shared tables (selfLeftDic, teamLeftDic and the team id arrays) that Init builds,
    /// and the copy type constants that the checks below switch on.
    /// </summary>
    public class ExperiencePanelLogic : ModelBase
    {
        #region 服务器消息处理
        public static string UNIT_DEFAULT;
        public static string UNIT_PALACE;
        public static string UNIT_DREAM;

        /// <summary>
        /// Order matters: base.Init runs first. Next come the tip-text fallbacks for the three copy
        /// names, which InitOldName may then replace with config names. The lookup tables are
        /// filled last.
        /// </summary>
        public override void Init()
        {
            // Runs the base model setup before any of this class's state is touched.
            base.Init();
            selfDreamCopyName = Global.GetTip("E_P_L_11343");
            teamAncientBloodCopyName = Global.GetTip("E_P_L_11347");
            teamSwordPoolCopyName = Global.GetTip("E_P_L_11346");
            // Must follow the three tip assignments above, so that a missing config row leaves the
            // tip text in place instead of null.
            InitOldName();
            InitSelftLeftTypeDic();
            InitTeamLeftTypeDic();
            InitTeamLeftTypeIds();
            InitTeamLeftSystemIds();
        }

        /// <summary>
        /// Maps each personal entry type id to the system id that SystemOpenUtil checks. For
        /// example, EXPERIENCE_SELF_Gold (357) maps to 113105. It uses the indexer, so calling Init
        /// again overwrites the entries instead of throwing on duplicate keys.
        /// </summary>
        private void InitSelftLeftTypeDic()
        {
            selfLeftDic[OTHER_OLD_STORY] = 113101;
            selfLeftDic[EXPERIENCE_SELF_Materials] = 1002;
            selfLeftDic[EXPERIENCE_SELF_Gold] = 113105;
            selfLeftDic[EXPERIENCE_SELF_Exp] = 113102;
            selfLeftDic[EXPERIENCE_SELF_Card] = 113106;
            selfLeftDic[EXPERIENCE_SELF_TOWER] = 1170;
        }


        private void InitSelfLeftTypeIds() { selfLeftTypeIds = new int[] { OTHER_OLD_STORY, EXPERIENCE_SELF_Materials, EXPERIENCE_SELF_Gold, EXPERIENCE_SELF_Exp, EXPERIENCE_SELF_Card, EXPERIENCE_SELF_TOWER }; }

        /// <summary>
        /// Maps team entry type ids to system ids. TEAM_KING (1004) maps to 113111, and
        /// EXPERIENCE_TEAM_COUPLE (1003) maps to 1174.
        /// </summary>
        private void InitTeamLeftTypeDic()
        {
            teamLeftDic[TEAM_KING] = 113111;
            teamLeftDic[TEAM_THIEF] = 113112;
            teamLeftDic[EXPERIENCE_TEAM_COUPLE] = 1174;
        }
        private void InitSelfLeftSystemIds()
        {
            selfLeftSystemIds = new int[] { 113101, 1002, 113105, 113102, 113106, 1170 };
        }

        /// <summary>
        /// teamLeftTypeIds and teamLeftSystemIds are parallel arrays: index i of one pairs with
        /// index i of the other. CheckTeamNormalOpenIndex depends on both having the same length
        /// and order, so an entry added to one must go into the other at the same index.
        /// </summary>
        private void InitTeamLeftTypeIds()
        {
            teamLeftTypeIds = new int[] { EXPERIENCE_TEAM_IMMORTAL, EXPERIENCE_TEAM_SWORDPOOL, EXPERIENCE_TEAM_ANCIENTBLOOD, EXPERIENCE_TEAM_COUPLE };
        }
        private void InitTeamLeftSystemIds()
        {
            // System ids that line up by index with teamLeftTypeIds. For example, index 0 pairs
            // type 1000 with system 1172.
            teamLeftSystemIds = new int[] { 1172, 1015, 1003, 1174 };
        }


        /// <summary>
        /// Reads activity name rows 30, 31 and 32 into the dream, ancient blood and sword pool copy
        /// names. Each field changes only when its row exists; otherwise it keeps the tip text set
        /// in Init.
        /// </summary>
        private void InitOldName()
        {
            activity_name_configDB temDb = JsonDB.Get_activity_name_configDB(28);
            temDb = JsonDB.Get_activity_name_configDB(30);
            if (temDb != null)
            {
                selfDreamCopyName = temDb._activity_name;
                temDb = null;
            }
            temDb = JsonDB.Get_activity_name_configDB(31);
            if (temDb != null)
            {
                teamAncientBloodCopyName = temDb._activity_name;
                temDb = null;
            }
            temDb = JsonDB.Get_activity_name_configDB(32);
            if (temDb != null)
            {
                teamSwordPoolCopyName = temDb._activity_name;
                temDb = null;
            }
        }
        public string selfDreamIconName = "img_mjsl";
        public string teamSwordPoolIconName = "img_kljc";
        public string teamAncientBloodIconName = "img_ygxm";
        public string selfDreamCopyName;
        public string teamSwordPoolCopyName;
        public string teamAncientBloodCopyName;


        /// <summary>
        /// Personal entry type id to system id, filled by InitSelftLeftTypeDic.
        /// CheckSelfNormalOpenIndex reads its values.
        /// </summary>
        public Dictionary<int, int> selfLeftDic = new Dictionary<int, int>();
        /// <summary>
        /// Team entry type id to system id, filled by InitTeamLeftTypeDic.
        /// </summary>
        public Dictionary<int, int> teamLeftDic = new Dictionary<int, int>();

        public int[] selfLeftTypeIds;
        public int[] selfLeftSystemIds;
        public const string SELF_EXPERIENCE_PANEL_NAME = "selfexperiencepanel";
        public const string TEAM_EXPERIENCE_PANEL_NAME = "teamexperiencepanel";
        /// <summary>
        /// Local dispatch message name for a click on a left-side entry item.
        /// </summary>
        public const string ExperienceLeftItemData_ItemClick = "ExperienceLeftItemData_ItemClick";

        #region 个人
        /// <summary>
        ///  个人副本类型 用来获取简要信息的
        /// </summary>
        public const int EXPERIENCE_SELF_TRAIL = 100;
        /// <summary>
        /// Local dispatch message names ending in UpdateBriefInfo are the keys under which panel
        /// data receives brief info updates.
        /// </summary>
        public const string Trail_TrailPanelData_UpdateBriefInfo = "Trail_TrailPanelData_UpdateBriefInfo";

        /// <summary>
        /// 进入宫殿广场副本 类型
        /// </summary>
        public const int EXPERIENCE_SELF_PALACE = 102;
        public const string Palace_PalacePanelData_UpdateBriefInfo = "Palace_PalacePanelData_UpdateBriefInfo";

        /// <summary>
        /// 梦境之路id
        /// </summary>
        public const int EXPERIENCE_SELF_DREAM = 103;

        /// <summary>
        /// 历练-灵石密卷
        /// </summary>
        public const int EXPERIENCE_SELF_Gold = 357;

        /// <summary>
        /// 天无极圣壁
        /// </summary>
        public const int EXPERIENCE_SELF_TOWER = 101;
        /// <summary>
        /// The string value differs from the constant's name; listeners must subscribe with the
        /// value, not a string built from the name.
        /// </summary>
        public const string Tower_TowerPanelData_UpdateBriefInfo = "Trail_TowerPanelData_UpdateBriefInfo";

        /// <summary>
        /// 历练-完美卡牌密卷
        /// </summary>
        public const int EXPERIENCE_SELF_Card = 359;
        /// <summary>
        /// 历练-修为密卷
        /// </summary>
        public const int EXPERIENCE_SELF_Exp = 358;
        /// <summary>
        /// 游戏剧情副本
        /// </summary>
        public const int EXPERIENCE_SELF_Story = 104;

        /// <summary>
        /// 极品材料
        /// </summary>
        public const int EXPERIENCE_SELF_Materials = 356;
        #endregion

        #region 组队
        /// <summary>
        /// Filled by InitTeamLeftTypeIds; null until Init has run.
        /// </summary>
        public int[] teamLeftTypeIds;
        public int[] teamLeftSystemIds;

        public const int EXPERIENCE_TEAM_IMMORTAL = 1000;
        public const string Immortal_ImmortalPanelData_UpdateBriefInfo = "Immortal_ImmortalPanelData_UpdateBriefInfo";
        public const int EXPERIENCE_TEAM_SWORDPOOL = 1001;
        public const int EXPERIENCE_TEAM_ANCIENTBLOOD = 1002;
        public const int EXPERIENCE_TEAM_COUPLE = 1003;
        public const string Couple_CouplePanelData_UpdateBriefInfo = "Couple_CouplePanelData_UpdateBriefInfo";
        /// <summary>
        /// Raised by UpdateCoupleScaleResult with the deserialized purchase reply as payload.
        /// </summary>
        public const string Couple_CouplePanelData_UpdateScaleResult = "Couple_CouplePanelData_UpdateScaleResult";

        public const int TEAM_KING = 1004;
        public const int TEAM_THIEF = 1005;
        /// <summary>
        /// BOSS_SELF_START and BOSS_SELF_END bound an inclusive range read by CheckIsSelfBoss.
        /// Every type from 113 to 143 counts as a personal boss.
        /// </summary>
        public const int BOSS_SELF_START = 113;
        public const int BOSS_SELF_END = 143;

        /// <summary>
        /// Inclusive bounds read by CheckIsGodSkillCopy, covering types 107 to 112.
        /// </summary>
        public const int GODSKILL_START = 107;
        public const int GODSKILL_END = 112;

        /// <summary>
        /// Same value as EXPERIENCE_SELF_Story (104). Both names match the same case in
        /// EnterOldCopy and CheckIsNormalExperience.
        /// </summary>
        public const int OTHER_OLD_STORY = 104;
        public const int OTHER_OLD_MATERIAL = 105;

        public const int OTHER_AWAKE = 351;

        #endregion 组队


        #endregion

        #region 每日限制辅助方法
        /// <summary>
        /// Tip key formatted with the cost and the scale when SweepCopy asks the player to confirm
        /// a scaled sweep.
        /// </summary>
        public const string TIP_EXPERIENCE_SWEEP = "TIP_EXPERIENCE_SWEEP";
        
        /// <summary>
        /// Asks the server for brief info on one copy type. The message id passed is the value of
        /// EXPERIENCE_SELF_TRAIL (100), not a type.
        /// </summary>
        public void GetBriefInfo(int typeId)
        {
            copy.C_S_Get_Brief_Info msg = new copy.C_S_Get_Brief_Info();
            msg.nCopyTypeID = typeId;
            Global.SendLuaMsg("copy", EXPERIENCE_SELF_TRAIL, msg);
        }
        /// <summary>
        /// Sends request 104 on the copy channel with an empty payload. The reply comes back
        /// through UpdateCoupleScaleResult.
        /// </summary>
        public void CoupleBuyScale()
        {
            Global.mInterClient.LuaMsg("copy", 104, "");
        }

        /// <summary>
        /// Deserializes the scale purchase reply and forwards it unchanged to listeners of
        /// Couple_CouplePanelData_UpdateScaleResult.
        /// </summary>
        public void UpdateCoupleScaleResult(Stream stream)
        {
            var msg = Global.ProtoDeserialize<copy.S_C_Buy_Marry_Copy_Gain_Scale_Res>(stream);
            AllaNor.MsgDispatch.SendMsg(Couple_CouplePanelData_UpdateScaleResult, msg, false);
        }
        /// <summary>
        /// 进入副本  历练天无极圣壁专用
        /// </summary>
        /// <param name="id"></param>
        public void EnterCopy(int typeId, int layer = 1)
        {
            // The layer defaults to 1. The message id sent is the value of EXPERIENCE_SELF_TOWER
            // (101).
            copy.C_S_Enter_Copy msg = new copy.C_S_Enter_Copy();
            msg.nCopyTypeID = typeId;
            msg.nLayer = layer;
            Global.SendLuaMsg("copy", EXPERIENCE_SELF_TOWER, msg);
        }
        /// <summary>
        /// 扫荡副本 
        /// </summary>
        /// <param name="id"></param>
        public void SweepCopy(int typeId, float scale = 1, int cost = 0)
        {
            // The scale travels as an integer in tenths. For example, scale 1.5 becomes nScale 15,
            // and scale 1 becomes 10.
            copy.C_S_Sweep_Copy_Req info = new copy.C_S_Sweep_Copy_Req();
            info.nCopyTypeID = typeId;
            info.nScale = (int)(scale * 10);
            // A scale of 1 or less is sent at once, with no confirmation and no use of cost. A
            // larger scale only opens a confirm window, and the request goes out from the
            // right-button callback.
            if (scale <= 1)
            {
                Global.SendLuaMsg("copy", EXPERIENCE_SELF_PALACE, info);
                return;
            }
            var param = new TipParam();
            param.Width = 642;
            param.Height = 360;
            param.Title = Global.GetTip("A_U_G_P_L_10119");
            param.Text = Global.GetTip(TIP_EXPERIENCE_SWEEP, cost, scale);
            param.LButtonFont = Global.GetTip("C_cancel2");
            param.RButtonFont = Global.GetTip("Sure_tip2");
            // The closure keeps the already-filled info object, so the request sent on confirm
            // carries the typeId and nScale computed above.
            param.RCallBack = () =>
            {
                Global.SendLuaMsg("copy", EXPERIENCE_SELF_PALACE, info);
            };
            AllaNor.MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, param, true);
        }
        /// <summary>
        /// 宫殿广场扫荡 历练天无极圣壁扫荡
        /// </summary>
        public void UpdateSweepCopy(Stream stream)
        {
            // Handles sweep replies for any type that CheckIsNormalExperience accepts; replies for
            // other types are ignored.
            var result = Global.ProtoDeserialize<copy.S_C_Sweep_Copy_Res>(stream);
            if (CheckIsNormalExperience(result.nCopyTypeID))
            {
                // A negative nRet picks its alert text from a tip key built from the code. For
                // example, -2 reads TIP_COMMON_SWEEP_RESULT_-2. No panel is opened in that case.
                if (result.nRet < 0)
                {
                    Global.Alert(Global.GetTip("TIP_COMMON_SWEEP_RESULT_" + result.nRet));
                    return;
                }
                // Only personal boss sweeps open panel 992 with the reward list, a time value of 5
                // and clickLeaveNeedSendMsg false, then send bosswindow request 100. A successful
                // sweep of any other accepted type has no further effect here.
                if (CheckIsSelfBoss(result.nCopyTypeID))
                {
                    //SweepResult
                    var dic = new Dictionary<string, object>();
                    dic.Add("rewards", result.itemList);
                    dic.Add("time", 5);
                    dic.Add("clickLeaveNeedSendMsg", false);
                    SystemOpenUtil.OpenPanel(992, dic, false, null, 0);

                    Global.mInterClient.LuaMsg("bosswindow", 100, "7000");
                }
            }
        }

        /// <summary>
        /// 检查是否能扫荡 
        /// </summary>
        /// <param name="maxLayer">通关层数</param>
        /// <param name="todayMaxLayer">今日通关层数</param>
        /// <param name="sweepParam">扫荡剩余次数</param>
        /// <param name="needAlert">不可扫荡时是否弹出提示</param>
        /// <returns></returns>
        public bool CheckCanSweepCopy(int maxLayer, int todayMaxLayer, int sweepParam, bool needAlert = false)
        {
            // The checks run in order, and the first failure decides the alert. When nothing is
            // cleared, or today's cleared layer already reaches the best layer, the -3 tip
            // applies. For example, maxLayer 10 with todayMaxLayer 10 fails here before the sweep
            // count is looked at.
            if (maxLayer <= 0 || todayMaxLayer >= maxLayer)
            {
                if (needAlert)
                {
                    Global.Alert(Global.GetTip("TIP_COMMON_SWEEP_RESULT_-3"));
                }
                return false;
            }
            // A negative count and a zero count are told apart: the first gives the -1 tip, the
            // second the -2 tip.
            if (sweepParam < 0)
            {
                if (needAlert)
                {
                    Global.Alert(Global.GetTip("TIP_COMMON_SWEEP_RESULT_-1"));
                }
                return false;
            }
            if (sweepParam == 0)
            {
                if (needAlert)
                {
                    Global.Alert(Global.GetTip("TIP_COMMON_SWEEP_RESULT_-2"));
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// 获取扫荡剩余奖励
        /// </summary>
        /// <param name="typeId"></param>
        /// <param name="maxLayer"></param>
        /// <param name="todayMaxLayer"></param>
        /// <returns></returns>
        public List<CommonAwardInfo> GetSweepAwardList(int typeId, int maxLayer, int todayMaxLayer)
        {
            // Adds up the daily-finish rewards of every layer from todayMaxLayer+1 through
            // maxLayer, merged by item type. For example, with todayMaxLayer 3 and maxLayer 5,
            // layers 4 and 5 are read. If each gives item 1 ×2, the result is one entry of item 1
            // ×4.
            List<CommonAwardInfo> ret = new List<CommonAwardInfo>();
            Dictionary<int, int> dic = new Dictionary<int, int>();
            // The loop never runs when todayMaxLayer is already at or above maxLayer, and an empty
            // list is returned.
            for (int i = todayMaxLayer + 1; i <= maxLayer; i++)
            {
                copy_common_configDB db = GetCommonCopyConfigDb(typeId, i);
                // Layers with no config row are skipped, so gaps add nothing.
                if (db != null)
                {
                    List<CommonAwardInfo> info = ParseRewardMsg(db._front_daily_finish_awards);
                    for (int awardIndex = 0; awardIndex < info.Count; awardIndex++)
                    {
                        if (dic.ContainsKey(info[awardIndex].typeId))
                        {
                            dic[info[awardIndex].typeId] += info[awardIndex].num;
                        }
                        else
                        {
                            dic.Add(info[awardIndex].typeId, info[awardIndex].num);
                        }
                    }
                }
            }
            // The output has one entry per distinct item type, in the dictionary's enumeration
            // order, not the order of the config.
            foreach (var item in dic)
            {
                CommonAwardInfo awardInfo = new CommonAwardInfo();
                awardInfo.typeId = item.Key;
                awardInfo.num = item.Value;
                ret.Add(awardInfo);
            }
            return ret;
        }

        /// <summary>
        /// Looks up the config row keyed by GetConfigId. It returns whatever JsonDB returns for a
        /// missing key, which callers here test against null.
        /// </summary>
        public copy_common_configDB GetCommonCopyConfigDb(int typeId, int layer = 1)
        {
            return JsonDB.Get_copy_common_configDB(GetConfigId(typeId, layer));
        }

        /// <summary>
        /// 根据副本进度获取获得的奖励信息
        /// </summary>
        /// <param name="typeId"></param>
        /// <param name="layer"></param>
        /// <param name="maxLayer"></param>
        /// <returns></returns>
        public List<CommonAwardInfo> GetRewardMsg(int typeId, int layer, int maxLayer)
        {
            // A layer at or below maxLayer has already been cleared, so its daily rewards are
            // shown. A higher layer shows its first-clear rewards. For example, layer 4 with
            // maxLayer 5 gives daily rewards, and layer 6 gives first-clear rewards. It returns
            // null when the config row is missing.
            copy_common_configDB info = GetCommonCopyConfigDb(typeId, layer);
            if (info != null)
            {
                if (maxLayer >= layer)
                {
                    return ParseRewardMsg(info._front_daily_finish_awards);
                }
                else
                {
                    return ParseRewardMsg(info._front_first_finish_awards);
                }
            }
            return null;
        }

        /// <summary>
        /// Same rule as the overload above, but it compares maxLayer with the row's own _layer
        /// instead of a passed layer.
        /// </summary>
        public List<CommonAwardInfo> GetRewardMsg(copy_common_configDB db, int maxLayer)
        {
            if (db != null)
            {
                if (maxLayer >= db._layer)
                {
                    return ParseRewardMsg(db._front_daily_finish_awards);
                }
                else
                {
                    return ParseRewardMsg(db._front_first_finish_awards);
                }
            }
            return null;
        }

        /// <summary>
        /// 解析奖励字符串
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public List<CommonAwardInfo> ParseRewardMsg(int id)
        {
            return Global.ParseAwardMsg(id);
        }

        public List<CommonAwardInfo> ParseRewardMsg(List<CommonSpace.AwardItemNode> award)
        {
            return Global.ParseAwardMsg(award);
        }

        /// <summary>
        /// 设置奖励物品 ，
        /// infoList为空时 所有的都要隐藏
        /// </summary>
        /// <param name="awardGrid"></param>
        /// <param name="infoList"></param>
        public void SetAwardItemList(UIGrid awardGrid, List<CommonAwardInfo> infoList, bool needDrag = false, UIScrollBar sbar = null)
        {

            // childNum is counted before any new items are created, so items added in this call
            // are not treated as reusable slots in the same pass.
            int childNum = awardGrid.transform.childCount;
            int awardNum = 0;
            if (infoList != null)
            {
                awardNum = infoList.Count;
            }
            for (int i = 0; i < awardNum; i++)
            {
                UtilItemParam itemInfo = new UtilItemParam();
                itemInfo.mTypeID = infoList[i].typeId;
                // The count is set only above 1. A single item keeps the default count, and the
                // same default is what the comparison with an existing child expects.
                if (infoList[i].num > 1)
                {
                    itemInfo.mZipNum = infoList[i].num;
                }
                itemInfo.mParent = awardGrid.transform;

                if (i < childNum)
                {
                    UnityEngine.Transform child = awardGrid.transform.GetChild(i);
                    PubItemView item = child.GetComponent<PubItemView>();
                    if (item != null)
                    {
                        // An existing child is rebuilt only when its type, count or parent differ.
                        // An unchanged entry keeps its current view.
                        if (item.itemParam.mTypeID != itemInfo.mTypeID || item.itemParam.mZipNum != itemInfo.mZipNum || item.itemParam.mParent != itemInfo.mParent)
                        {
                            item.Create(itemInfo);
                        }
                    }
                    GameObjectExpand.AFShow(child.gameObject);
                }
                else
                {
                    // Children beyond the existing ones are created through CreatPubItem, with the
                    // grid transform set as mParent.
                    Global.uiMsgReceive.CreatPubItem(itemInfo);
                }
            }

            // Reads childCount again here, so it covers every child present after creation.
            // Children past the reward count are hidden, not destroyed, and a null or empty list
            // hides them all.
            for (int i = awardNum; i < awardGrid.transform.childCount; i++)
            {
                GameObjectExpand.AFHide(awardGrid.transform.GetChild(i).gameObject);
            }

            // Marks the grid to lay itself out again after the show and hide changes.
            awardGrid.repositionNow = true;
            try
            {
                // Resets the scroll view on the grid's parent. A parent without UIScrollView gives
                // a NullReferenceException, which is caught and only logged at debug level.
                awardGrid.transform.parent.GetComponent<UIScrollView>().ResetPosition();
            }
            catch (NullReferenceException)
            {
                LoggerHelper.Debug("未在" + awardGrid.name + "的父对象上添加UIScrollView组件！");
            }
            if (sbar != null)
            {
                sbar.value = 0;
            }
        }

        public void SetRankItemList(UITableAdapter rankGrid, UnityEngine.GameObject rankPlayerItem, List<copy.RankRoleInfo> infoList, UnityEngine.GameObject rankModel, string unit, bool resetZero)
        {
            // A null or empty list leaves the grid untouched and only shows the r_2 alert.
            if (infoList != null && infoList.Count > 0)
            {
                // With resetZero set, the table adapter is reset and the method returns without
                // refilling rows, hiding extra rows or showing rankModel.
                if (resetZero)
                {
                    rankGrid.ResetZero();
                    return;
                }
                // Passing true also collects inactive rows, so rows hidden on an earlier call are
                // reused instead of duplicated.
                List<RankPlayerItemData> childItemList = rankGrid.GetComponentsInChildren<RankPlayerItemData>(true).ToList();
                for (int i = 0; i < infoList.Count; i++)
                {
                    RankPlayerItemData itemInfo = null;
                    // Rows beyond the existing ones are cloned from the rankPlayerItem template
                    // under the grid and added to the list. That keeps the hide loop below working
                    // on the right count.
                    if (childItemList.Count == 0 || i >= childItemList.Count)
                    {
                        itemInfo = Global.AddWidget<RankPlayerItemData>(rankGrid.transform, rankPlayerItem);
                        itemInfo.Init(infoList[i], unit);
                        childItemList.Add(itemInfo);
                    }
                    else if (i < childItemList.Count)
                    {
                        itemInfo = childItemList[i];
                        itemInfo.Init(infoList[i], unit);
                    }
                    if (itemInfo != null)
                    {
                        GameObjectExpand.AFShow(itemInfo.gameObject);
                    }
                }
                // Existing rows past the new list length are hidden, not removed, so a later
                // longer list can reuse them.
                if (infoList.Count < childItemList.Count)
                {
                    for (int i = infoList.Count; i < childItemList.Count; i++)
                    {
                        GameObjectExpand.AFHide(childItemList[i].gameObject);
                    }
                }
                if (!rankModel.activeSelf)
                {
                    GameObjectExpand.AFShow(rankModel);
                }
                // Lays out the rows again after rows were shown, hidden or added.
                rankGrid.CustomReposition();
            }
            else
            {
                Global.Alert(Global.GetTip("r_2"));
                LoggerHelper.Debug("当前副本没有人上榜;");
            }
        }

        /// <summary>
        /// Reads a horizontal position for the start of a drag. With no touches it uses the mouse
        /// x; with one touch it uses that touch. With several touches it takes the first touch in
        /// the Began phase. If none has begun this frame, the result is 0.
        /// </summary>
        public float On_DragStart()
        {
            float dragX = 0;

            if (UnityEngine.Input.touchCount == 0)
            {
                dragX = UnityEngine.Input.mousePosition.x;
            }
            else if (UnityEngine.Input.touchCount == 1)
            {
                UnityEngine.Touch touch = UnityEngine.Input.GetTouch(0);
                dragX = touch.position.x;
            }
            else
            {
                for (int i = 0; i < UnityEngine.Input.touchCount; i++)
                {
                    UnityEngine.Touch touch = UnityEngine.Input.GetTouch(i);
                    if (touch.phase == UnityEngine.TouchPhase.Began)
                    {
                        touch = UnityEngine.Input.GetTouch(i);
                        dragX = touch.position.x;
                        break;
                    }
                }
            }
            return dragX;
        }
        /// <summary>
        /// Mirrors On_DragStart but looks for the Ended phase. The same rule applies: several
        /// touches with none ending give 0.
        /// </summary>
        public float On_DragEnd()
        {
            float dragX = 0;

            if (UnityEngine.Input.touchCount == 0)
            {
                dragX = UnityEngine.Input.mousePosition.x;
            }
            else if (UnityEngine.Input.touchCount == 1)
            {
                UnityEngine.Touch touch = UnityEngine.Input.GetTouch(0);
                dragX = touch.position.x;
            }
            else
            {
                for (int i = 0; i < UnityEngine.Input.touchCount; i++)
                {
                    UnityEngine.Touch touch = UnityEngine.Input.GetTouch(i);
                    if (touch.phase == UnityEngine.TouchPhase.Ended)
                    {
                        touch = UnityEngine.Input.GetTouch(i);
                        dragX = touch.position.x;
                        break;
                    }
                }
            }
            return dragX;
        }

        /// <summary>
        /// Acts only when the horizontal travel is more than 2 in either direction. For example,
        /// start 100 and end 150 give +50 and call LeftToRight. A travel of 1.5 calls neither
        /// action. Both actions must be non-null for the side that fires.
        /// </summary>
        public void SetDragFunc(float dragStartX, float dragEndX, Action LeftToRight, Action RightToLeft)
        {
            if ((dragEndX - dragStartX) > 2)//向左切页
            {
                LeftToRight();
            }
            else if ((dragEndX - dragStartX) < -2)//向右切页
            {
                RightToLeft();
            }
        }
        #endregion 每日限制辅助方法

        #region 开启入口
        /// <summary>
        /// 控制副本开启的星期
        /// </summary>
        /// <returns></returns>
        public int CheckSelfNormalOpenIndex()
        {
            // Reads FUBEN_TYPE_OPEN_CONTROL, whose value must hold a personal part and a team part
            // around one '|'. Each part must hold at least two entries separated by ';'. The
            // method returns -1 when the row is missing or malformed, or when no entry matches.
            global_configDB config = JsonDB.Get_global_configDB("FUBEN_TYPE_OPEN_CONTROL");
            int ret = -1;
            if (config != null)
            {
                string allInfo = config._var;
                if (!allInfo.Contains("|"))
                {
                    LoggerHelper.Error("全局杂项表FUBEN_TYPE_OPEN_CONTROL格式错误，缺少|");
                    return ret;
                }
                string[] infoArray = allInfo.Split('|');
                if (infoArray.Length != 2)
                {
                    LoggerHelper.Error("全局杂项表FUBEN_TYPE_OPEN_CONTROL格式错误，单双人副本用|分割");
                    return ret;
                }
                string selfInfo = infoArray[0];
                if (!selfInfo.Contains(";"))
                {
                    LoggerHelper.Error("全局杂项表FUBEN_TYPE_OPEN_CONTROL格式错误，副本类型之间用;分割，至少填两种副本类型");
                    return ret;
                }
                string[] selfArray = selfInfo.Split(';');
                if (selfArray.Length < 2)
                {
                    LoggerHelper.Error("全局杂项表FUBEN_TYPE_OPEN_CONTROL格式错误，副本类型之间用;分割，至少填两种副本类型");
                    return ret;
                }

                // Returns the first system id from selfLeftDic, in enumeration order, that is open
                // and that also appears as a text entry of the personal part. The personal part is
                // compared by system id, while the team check compares by type id.
                foreach (var item in selfLeftDic.Values)
                {
                    SystemOpenUtil.GetUIDOPenLevel(item);
                    if (SystemOpenUtil.CheckUIDOpen(item.ToString()) && selfArray.Contains(item.ToString()))
                    {
                        ret = item;
                        break;
                    }
                }
            }
            else
            {
                LoggerHelper.Error("全局杂项表缺少FUBEN_TYPE_OPEN_CONTROL配置用于控制显示副本入口");
            }
            return ret;
        }
        /// <summary>
        /// 控制副本开启的星期
        /// </summary>
        /// <returns></returns>
        public int CheckTeamNormalOpenIndex()
        {

            // Same format checks as CheckSelfNormalOpenIndex, but it reads the part after '|'.
            int ret = -1;
            global_configDB config = JsonDB.Get_global_configDB("FUBEN_TYPE_OPEN_CONTROL");
            if (config != null)
            {
                string allInfo = config._var;
                if (!allInfo.Contains("|"))
                {
                    LoggerHelper.Error("全局杂项表FUBEN_TYPE_OPEN_CONTROL格式错误，缺少|");
                    return ret;
                }
                string[] infoArray = allInfo.Split('|');
                if (infoArray.Length != 2)
                {
                    LoggerHelper.Error("全局杂项表FUBEN_TYPE_OPEN_CONTROL格式错误，单双人副本用|分割");
                    return ret;
                }
                string teamInfo = infoArray[1];
                if (!teamInfo.Contains(";"))
                {
                    LoggerHelper.Error("全局杂项表FUBEN_TYPE_OPEN_CONTROL格式错误，副本类型之间用;分割，至少填两种副本类型");
                    return ret;
                }
                string[] teamArray = teamInfo.Split(';');
                if (teamArray.Length < 2)
                {
                    LoggerHelper.Error("全局杂项表FUBEN_TYPE_OPEN_CONTROL格式错误，副本类型之间用;分割，至少填两种副本类型");
                    return ret;
                }
                // Walks the parallel team arrays. An entry matches when the system id at index i
                // is open and the type id at the same index is listed in the team part; the system
                // id is returned. For example, a team part of 1000;1003 with system 1172 open
                // returns 1172. This needs Init to have filled both arrays.
                for (int i = 0; i < teamLeftSystemIds.Length; i++)
                {
                    SystemOpenUtil.GetUIDOPenLevel(teamLeftSystemIds[i]);
                    if (SystemOpenUtil.CheckUIDOpen(teamLeftSystemIds[i].ToString()) && teamArray.Contains(teamLeftTypeIds[i].ToString()))
                    {
                        ret = teamLeftSystemIds[i];
                        break;
                    }
                }
            }
            else
            {
                LoggerHelper.Error("全局杂项表缺少FUBEN_TYPE_OPEN_CONTROL配置用于控制显示副本入口");
            }
            return ret;
        }
        #endregion
        #region 副本通用

        /// <summary>
        /// Packs type and layer into one config key. For example, type 101 layer 3 gives 1010003.
        /// Keys of different types stay apart only while the layer is below 10000.
        /// </summary>
        public int GetConfigId(int typeId, int layer)
        {
            return typeId * 10000 + layer;
        }
        #endregion

        #region 帮助说明
        /// <summary>
        /// Raises PubHelp_ShowHelp with the help id as payload for whatever panel listens.
        /// </summary>
        public void ShowHelp(int id)
        {
            AllaNor.MsgDispatch.SendMsg("PubHelp_ShowHelp", id, true);
        }

        /// <summary>
        /// Returns the pair of layers that holds the current challenge layer, with odd layers
        /// first. For example, a current layer of 5 gives {5, 6}, and 4 gives {3, 4}.
        /// </summary>
        public int[] GetPalaceItemLayer(int maxLayer, int typeId)
        {
            int current = GetChallengeLayer(maxLayer, typeId);
            // C# keeps the sign on %, so a negative odd current layer gives -1 and falls to the
            // {1, 2} default. A current layer of 0 gives {-1, 0}.
            int remainer = current % 2;
            switch (remainer)
            {
                case 0:
                    return new int[] { current - 1, current };
                case 1:
                    return new int[] { current, current + 1 };
                default:
                    return new int[] { 1, 2 };
            }
        }

        /// <summary>
        /// 获取挑战层数
        /// </summary>
        /// <param name="maxLayer"></param>
        /// <returns></returns>
        public int GetChallengeLayer(int maxLayer, int typeId)
        {
            // The next layer counts as the challenge only if its config exists. Otherwise the best
            // cleared layer is returned. For example, maxLayer 4 with a row for layer 5 gives 5;
            // without that row it gives 4.
            if (GetCommonCopyConfigDb(typeId, maxLayer + 1) != null)
            {
                return maxLayer + 1;
            }
            return maxLayer;
        }

        /// <summary>
        /// 检测标题类型
        /// </summary>
        /// <param name="typeId"></param>
        /// <returns></returns>
        public bool CheckIsNormalExperience(int typeId)
        {
            // Personal boss types 113 to 143 are accepted first, then the listed types. Any other
            // type, including EXPERIENCE_TEAM_SWORDPOOL and EXPERIENCE_TEAM_ANCIENTBLOOD, returns
            // false, and UpdateSweepCopy then ignores replies for it.
            if (CheckIsSelfBoss(typeId))
            {
                return true;
            }
            switch (typeId)
            {
                case EXPERIENCE_SELF_TOWER:
                case EXPERIENCE_SELF_Story:
                case 354:
                case EXPERIENCE_SELF_Materials:
                case EXPERIENCE_SELF_Gold:
                case EXPERIENCE_SELF_Exp:
                case EXPERIENCE_SELF_Card:
                case EXPERIENCE_TEAM_IMMORTAL:
                case EXPERIENCE_TEAM_COUPLE:
                case TEAM_KING:
                case TEAM_THIEF:
                    {
                        return true;
                    }
                default: return false;
            }
        }

        public bool CheckIsSelfBoss(int typeId)
        {
            if (typeId >= BOSS_SELF_START && typeId <= BOSS_SELF_END)
            {
                return true;
            }
            return false;
        }

        public bool CheckIsGodSkillCopy(int typeId)
        {
            if (typeId >= GODSKILL_START && typeId <= GODSKILL_END)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Only the story type and the ancient blood team type send anything. Any other type does
        /// nothing. The story request goes out with message id 102 and then raises
        /// ClickJuQingTiaoZhan locally. The ancient blood request sends the config id as text on
        /// the zdfb channel.
        /// </summary>
        public void EnterOldCopy(int typeId, int configId)
        {
            switch (typeId)
            {
                case OTHER_OLD_STORY:
                    {
                        StoryCopy.Msg_C2S_EnterCopy msg = new StoryCopy.Msg_C2S_EnterCopy();
                        msg.copyId = configId;
                        Global.SendLuaMsg("story_copy", EXPERIENCE_SELF_PALACE, msg);
                        MsgDispatch.SendMsg("ClickJuQingTiaoZhan", null, true);
                        break;
                    }
                case EXPERIENCE_TEAM_ANCIENTBLOOD:
                    {
                        Global.mInterClient.LuaMsg("zdfb", 400, configId.ToString());

                    }
                    break;
            }
        }
        /// <summary>
        /// Ranges are half-open: 100 to 199 count as personal, 200 to 299 as team. The 1000-range
        /// team constants and the 350-range personal constants fall in neither range.
        /// </summary>
        public bool CheckIsSelf(int typeId)
        {
            return typeId >= 100 && typeId < 200;
        }
        public bool CheckIsTeam(int typeId)
        {
            return typeId >= 200 && typeId < 300;
        }

        public bool CheckIsAwake(int typeId)
        {
           return typeId == OTHER_AWAKE;
        }

        /// <summary>
        /// FailNeedAgain and SuccessNeedNext accept the same types: personal bosses and the tower.
        /// </summary>
        public bool FailNeedAgain(int typeId)
        {
            if (CheckIsSelfBoss(typeId))
            {
                return true;
            }
            if (typeId == EXPERIENCE_SELF_TOWER)
            {
                return true;
            }
            return false;
        }

        public bool SuccessNeedNext(int typeId)
        {
            if (CheckIsSelfBoss(typeId))
            {
                return true;
            }
            if (typeId == EXPERIENCE_SELF_TOWER)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns 1 only for the dream copy (103) and 0 for every other type.
        /// </summary>
        public int AccountNeedSpecial(int typeId)
        {
            if (typeId == EXPERIENCE_SELF_DREAM)
            {
                return 1;
            }
            return 0;
        }
        #endregion

        /// <summary>
        /// Left entries of the personal experience panel, as the click message carries their type
        /// id: trial, tower, palace and dream are EXPERIENCE_SELF_TRAIL to EXPERIENCE_SELF_DREAM.
        /// Nothing gives JinJieButton and Team; they follow in declaration order above every type
        /// id in use, so no other entry (104 is the story copy) is taken for them.
        /// </summary>
        public enum ExperienceSelfType
        {
            TrialButton = EXPERIENCE_SELF_TRAIL,
            TowerButton = EXPERIENCE_SELF_TOWER,
            PalaceButton = EXPERIENCE_SELF_PALACE,
            DreamButton = EXPERIENCE_SELF_DREAM,
            JinJieButton = 2500000,
            Team = 2500001
        }
    }
}
