/*
 * Keeps the client-side state of the Hero system by deserializing server pushes into fields:
 * enter-game data, updates, single-hero detail, activation, official position and recruit results.
 * It then tells views about changes through MsgDispatch string messages or UIManager panel opens.
 * Outgoing requests go through SendMsg. For level and star requests, SendMsg first stores a
 * snapshot in saveCurSelectHeroData and sets playEffectName, and UpdateHeroData compares the
 * pushed values against that snapshot to decide whether to fire the effect. Every IsActive and
 * IsCan check reads activeXiaKeIds, which within this class is filled only by
 * SendHeroDataOnEnterGame, so those checks answer false for every hero until that push arrives.
 */
using System;
using System.Collections.Generic;
using System.IO;
using hero;
using InterMsg;
using AllaNor;

namespace LogicLibrary
{
    public class XiaKePanelLogic : ModelBase
    {
        #region 侠客调用通信

        //系统名
        public const string systemName = "Hero";

        // 客户端之间通信
        public const int msgId_1 = 100;
        /// <summary>
        /// These ids, together with msgId_1 above, pick the branch in SendMsg and are sent
        /// unchanged as the message id. msgId_6 is also requested after each activation or recruit
        /// result.
        /// </summary>
        public const int msgId_2 = 101;
        public const int msgId_3 = 102;
        public const int msgId_4 = 103;
        public const int msgId_5 = 104;
        public const int msgId_6 = 105;
        public const int msgId_7 = 106;

        //特效
        public const string uIEffect_1 = "xiake_shengxing_effect";
        /// <summary>
        /// SendMsg stores uIEffect_2 in playEffectName for level-up requests (msgId_3) and
        /// uIEffect_1 for star-up requests (msgId_4).
        /// </summary>
        public const string uIEffect_2 = "xiake_shengji_effect";

        //适配特殊处理
        public const string XiaKe_RefreshGouAnimState = "XiaKe_RefreshGouAnimState";
        #endregion
        /// <summary>
        /// Prefix put before every message written by MyDebugLog.
        /// </summary>
        public const string debugLogTitle = "山海经==";

        /// <summary>
        /// Replaced wholesale by each enter-game or update push and then passed through AttrSort,
        /// so it holds at most one node per attribute sort value.
        /// </summary>
        public List<AttrNode> attrNodesInfo = new List<AttrNode>(); //总属性加成
        public long nTotalHeroCE  ; //总侠客战力
        /// <summary>
        /// Stored as at least 1, because both handlers that set it turn 0 or negative values into
        /// 1.
        /// </summary>
        public int nOfficialPositionId  ; //官职ID
        public long nOfficialPositionCE  ; //官职对应战力
        /// <summary>
        /// UpdateHeroData replaces entries here by matching nHeroId or appends new ones, and
        /// GetSaveCurOperateHeroData reads level and star from it.
        /// </summary>
        public List<HeroDataNode> actHeroList = new List<HeroDataNode>();//已激活的侠客
        public List<InfluenceDataNode> influenceDatas = new List<InfluenceDataNode>();

        /// <summary>
        /// Rebuilt from the whole hero config table by InitAllXiaKeData, which runs only on the
        /// enter-game push.
        /// </summary>
        public List<XiaKeData> allXiaKeDatas = new List<XiaKeData>(); //所有侠客的展示数据
        /// <summary>
        /// Nothing in this class clears it, so once any upgrade is requested it stays set.
        /// UpdateHeroData still plays it only when the snapshot shows an actual increase.
        /// </summary>
        public string playEffectName = "";
        /// <summary>
        /// Holds level and star as they were before an upgrade request. It is cleared right after
        /// the effect plays, so a later update without a new request plays nothing.
        /// </summary>
        public SaveOperateHeroData saveCurSelectHeroData;//保存当前做了操作的侠客数据

        #region 系统内通信数据
        /// <summary>
        /// Only stored and exposed here; no code in this class reads it.
        /// </summary>
        bool dataIsCanSort = true; //默认是可以排序
        public bool GetDataIsCanSort { get { return this.dataIsCanSort; } set { this.dataIsCanSort = value; } }

        bool gouAnimState = false; //获取红点播放按钮总状态播
        /// <summary>
        /// Every assignment, even of an unchanged value, broadcasts XiaKe_RefreshGouAnimState.
        /// </summary>
        public bool GetGouAnimState { get { return this.gouAnimState; } set { this.gouAnimState = value; MsgDispatch.SendMsg(XiaKe_RefreshGouAnimState); } }
        #endregion


        /// <summary>
        /// 接受服务器消息
        /// </summary>
        /// <param name="cmd"></param>
        public void SendHeroDataOnEnterGame(Stream cmd)
        {
            // A null result leaves all state untouched and sends no notification.
            var msg = Global.ProtoDeserialize<S_C_SendHeroDataOnEnterGame>(cmd);
            if (msg == null)
            {
                return;
            }
            this.attrNodesInfo = msg.totalHeroAttr;
            // AttrSort returns a new list ordered by attribute sort value, dropping duplicates and
            // nodes with no attribute config.
            attrNodesInfo = AttrSort(attrNodesInfo);

            this.nTotalHeroCE = msg.nTotalHeroCE;
            this.nOfficialPositionId = msg.nOfficialPositionId;
            // Ids of 0 or below are stored as 1.
            nOfficialPositionId = nOfficialPositionId <= 0 ? 1 : nOfficialPositionId;

            this.nOfficialPositionCE = msg.nOfficialPositionCE;
            this.actHeroList = msg.actHeroList;
            this.influenceDatas = msg.influenceData;

            // Every active id must be registered before InitAllXiaKeData, because that method
            // works out activeState through IsActive, which reads only activeXiaKeIds.
            for (int i = 0;i < this.actHeroList.Count; i++)
            {
                HeroDataNode heroDataNode = this.actHeroList[i];
                this.SaveActiveXiaKeId(heroDataNode.nHeroId);
            }
            this.InitAllXiaKeData();
        }

        /// <summary>
        /// 更新发送侠客数据
        /// </summary>
        /// <param name="cmd"></param>
        public void UpdateHeroData(Stream cmd)
        {
           // Unlike the enter-game handler, a null message skips every state change here but still
           // reaches the UpdateHeroData broadcast at the end.
           var msg = Global.ProtoDeserialize<S_C_UpdateHeroData>(cmd);
            if (msg != null)
            {
                attrNodesInfo = msg.totalHeroAttr;
                attrNodesInfo = AttrSort(attrNodesInfo);

                this.nTotalHeroCE = msg.nTotalHeroCE;
                // Official position fields are not part of this push and keep their previous
                // values.
                this.influenceDatas = msg.influenceData;

                // Merges by hero id: ids IsActive does not know are appended, and known ones
                // overwrite the first entry in actHeroList with the same nHeroId.
                for (int i = 0;i < msg.data.Count; i++)
                {
                    if (!IsActive(msg.data[i].nHeroId))
                    {
                        this.actHeroList.Add(msg.data[i]);
                    }
                    else
                    {
                        for (int j =0;j < this.actHeroList.Count; j++)
                        {
                            if (this.actHeroList[j].nHeroId == msg.data[i].nHeroId)
                            {
                                this.actHeroList[j] = msg.data[i];
                                break;
                            }
                        }
                    }
                }
                //控制侠客升级和升星时的特效播放
                if (!string.IsNullOrEmpty(this.playEffectName))
                {
                    bool isPlayEffect = false;
                    // A null snapshot, which happens when the requested hero was not in
                    // actHeroList, means no effect is played.
                    if (this.saveCurSelectHeroData != null)
                    {
                        for (int i = 0; i < this.actHeroList.Count; i++)
                        {
                            if (this.saveCurSelectHeroData.heroId == this.actHeroList[i].nHeroId)
                            {
                                if (this.saveCurSelectHeroData.operateType == 1)
                                {
                                    isPlayEffect = this.actHeroList[i].nStar > this.saveCurSelectHeroData.nStar ? true : false;
                                }
                                else if (this.saveCurSelectHeroData.operateType == 2)
                                {
                                    isPlayEffect = this.actHeroList[i].nLevel > this.saveCurSelectHeroData.nLevel ? true : false;
                                }
                                break;
                            }
                        }
                    }
                    if (isPlayEffect)
                    {
                        MsgDispatch.SendMsg("PlayUIEffect", this.playEffectName, false);
                        // Clearing the snapshot makes sure one request plays its effect at most
                        // once.
                        this.saveCurSelectHeroData = null;
                    }
                }
            }
            // Sent on every call, including when the message was null, so listeners re-read the
            // fields here.
            MsgDispatch.SendMsg("UpdateHeroData", null, true);
        }
        /// <summary>
        /// 点击某一侠客信息传回的单个侠客数据
        /// </summary>
        public void SingleHeroDetail(Stream cmd)
        {
            var msg = Global.ProtoDeserialize<S_C_UpdateHeroData>(cmd);
            if (msg == null)
            {
                return;
            }
            List<HeroDataNode> list = msg.data;
            // Only the first node is used; an empty list or a null first node does nothing.
            if (list.Count > 0 && list[0] != null)
            {
                //如果没打开就打开面板，并通知面板数据变化，如果打开了就只通知面板数据变化
                if (!XiaKeDetailPanelView.openIs)
                {
                    UIManager.GetInstance().Open("xiakedetailpanel", list[0], 1000, null, null, false, UIManager.UILayerType.Default);
                }
                else
                {
                    MsgDispatch.SendMsg("refreshShowInfo", list[0], false);
                }
            }
        }

        /// <summary>
        /// 侠客激活推送
        /// </summary>
        public void HeroAct(Stream cmd)
        {
            MyDebugLog("侠客获得==推送获得的侠客==111");
            var msg = Global.ProtoDeserialize<S_C_HeroAct>(cmd);
            if (msg == null)
            {
                MyDebugLog("侠客获得==推送获得的侠客==异常");

                return;
            }
            List<int> list = msg.nHeroId;

            // The "type" entry of "1" with a list of int hero ids sets this apart from
            // RecruitResult, which sends "2" with RecruitResultNode data.
            Dictionary<string, object> dic = new Dictionary<string, object>();
            dic.Add("type", "1");
            dic.Add("data", list);

            // When the result panel is already shown, this activation list is not passed on to it,
            // unlike RecruitResult which sends a refresh.
            if (!UIManager.GetInstance().IsPanelDisplay("xiakeresultpanel"))
            {
                UIManager.GetInstance().Open("xiakeresultpanel", dic, 0, null, null, false, UIManager.UILayerType.Default);
            }
            // After every non-null activation push, a msgId_6 request is also sent.
            SendMsg(msgId_6);
        }

        /// <summary>
        /// 刷新官职终级政务增加的属性等数据
        /// </summary>
        /// <param name="cmd"></param>
        public void UpOfficialPositionResult(Stream cmd)
        {
            var msg = Global.ProtoDeserialize<S_C_UpOfficialPositionResult>(cmd);
            if (msg == null)
            {
                return;
            }
            this.nOfficialPositionId = msg.nOfficialPositionId;
            // Same clamp as on entering the game: 0 or below becomes 1.
            nOfficialPositionId = nOfficialPositionId <= 0 ? 1 : nOfficialPositionId;

          
            this.nOfficialPositionCE = msg.nOfficialPositionCE;
            this.influenceDatas = msg.influenceData;

            // Listeners receive the whole deserialized message rather than the stored fields.
            MsgDispatch.SendMsg("UpdateHeroGuznZhiData", msg, true);
        }


        /// <summary>
        /// 招募页返回
        /// </summary>
        /// <param name="cmd"></param>
        public void RecruitPanel(Stream cmd)
        {
            var msg = Global.ProtoDeserialize<S_C_RecruitPanel>(cmd);
            if (msg == null)
            {
                return;
            }
            var list = msg.list;//0单抽 1十抽 2自选单抽 3自选十抽
            MyDebugLog("招募页面数据返回");
            // Both refresh messages go out only while the recruit view is open; otherwise the
            // response is not passed on.
            if (XiaKeZhaoMuPanelView.openIs)
            {
                MsgDispatch.SendMsg("refreshShowInfo_ZM", msg, false);
                MsgDispatch.SendMsg("refreshFreeInfo_ZM", msg, false);
            }
        }
        /// <summary>
        /// 招募结果
        /// </summary>
        /// <param name="cmd"></param>
        public void RecruitResult(Stream cmd)
        {
            MyDebugLog("侠客获得==招募结果==111");
         
            var msg = Global.ProtoDeserialize<S_C_RecruitResult>(cmd);
            if (msg == null)
            {
                MyDebugLog("侠客获得==招募结果==异常");
                return;
            }
            List<RecruitResultNode> resultList = msg.list;

            Dictionary<string, object> dic = new Dictionary<string, object>();
            dic.Add("type", "2");
            dic.Add("data", resultList);

            // An already shown result panel is refreshed in place rather than opened a second
            // time.
            if (UIManager.GetInstance().IsPanelDisplay("xiakeresultpanel"))
            {
                MsgDispatch.SendMsg("refreshShowInfo_Result", dic, false);
            }
            else
            {
                UIManager.GetInstance().Open("xiakeresultpanel", dic, 1000, null, null, false, UIManager.UILayerType.Default);
            }
            // As in HeroAct, a msgId_6 request follows every non-null result.
            SendMsg(msgId_6);
        }

        /// <summary>
        /// 发送消息
        /// </summary>
        /// <param name="param1"></param>
        /// <param name="param2"></param>
        public void SendMsg(int id, object param1 = null, object param2 = null)
        {
            // Parameters are read with int.TryParse on ToString(), so boxed ints and numeric
            // strings both work. A null or non-numeric param1 sends nothing, and unknown ids also
            // send nothing.
            switch (id)
            {
                case msgId_1:
                    //详情
                    if (param1 != null && int.TryParse(param1.ToString(), out int nHeroId_v1))
                    {
                        C_S_SingleHeroDetail c_S_SingleHeroDetail = new C_S_SingleHeroDetail();
                        c_S_SingleHeroDetail.nHeroId = nHeroId_v1;
                        Global.SendLuaMsg<C_S_SingleHeroDetail>(systemName, id, c_S_SingleHeroDetail);
                    }
                    break;
                case msgId_2:
                    //激活
                    if (param1 != null && int.TryParse(param1.ToString(), out int nHeroId_v2))
                    {
                        C_S_HeroAct c_S_HeroAct = new C_S_HeroAct();
                        c_S_HeroAct.nHeroId = nHeroId_v2;
                        Global.SendLuaMsg<C_S_HeroAct>(systemName, id, c_S_HeroAct);
                    }
                    break;
                case msgId_3:
                    //升级
                    if (param1 != null && int.TryParse(param1.ToString(), out int nHeroId_v3))
                    {
                        // The snapshot must be taken before the request is sent, so that
                        // UpdateHeroData can compare the pushed level against the pre-upgrade
                        // value. operateType 2 marks a level-up.
                        this.saveCurSelectHeroData = this.GetSaveCurOperateHeroData(nHeroId_v3, 2);

                        this.playEffectName = uIEffect_2;
                        C_S_HeroUpLevel heroUpLevel = new C_S_HeroUpLevel();
                        heroUpLevel.nHeroId = nHeroId_v3;
                        Global.SendLuaMsg<C_S_HeroUpLevel>(systemName, id, heroUpLevel);
                    }
                    break;
                case msgId_4:
                    //升星
                    if (param1 != null && int.TryParse(param1.ToString(), out int nHeroId_v4))
                    {
                        // operateType 1 marks a star-up, compared against nStar in UpdateHeroData.
                        this.saveCurSelectHeroData = this.GetSaveCurOperateHeroData(nHeroId_v4, 1);

                        this.playEffectName = uIEffect_1;
                        C_S_HeroUpStar heroUpStar = new C_S_HeroUpStar();
                        heroUpStar.nHeroId = nHeroId_v4;
                        Global.SendLuaMsg<C_S_HeroUpStar>(systemName, id, heroUpStar);
                    }
                    break;
                case msgId_5:
                    //请求官职信息
                    Global.SendLuaMsg<string>(systemName, id, "");
                    break;
                case msgId_6:
                    //洗髓
                    Global.SendLuaMsg<string>(systemName, id, "");
                    break;
                case msgId_7:
                    //发送招募==自选类型==招募类型
                    if (param1 != null && param2 != null && int.TryParse(param1.ToString(), out int nType) && int.TryParse(param2.ToString(), out int nCount))
                    {
                        C_S_Recruit recruit = new C_S_Recruit();
                        recruit.nType = nType;
                        recruit.nCount = nCount;
                        MyDebugLog("发送数据==招募==" + nType + "==" + nCount);
                        Global.SendLuaMsg<C_S_Recruit>(systemName, id, recruit);
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 初始化所有侠客的数据
        /// </summary>
        private void InitAllXiaKeData()
        {
            // Each config entry gets an activeState: 0 locked, 1 active, 2 active with a star-up
            // or one-level-up available, 3 not active but activatable. The descending sort at the
            // end therefore lists 3, then 2, 1 and 0.
            this.allXiaKeDatas = new List<XiaKeData>();
            List<HeroCfgDB> list = new List<HeroCfgDB>(JsonDB.HeroCfgDBDict.Values);
            for (int i = 0; i < list.Count; i++)
            {
                HeroCfgDB heroCfgDB = list[i];
                XiaKeData xiaKeData = new XiaKeData();
                xiaKeData.heroId = heroCfgDB._heroId;
                xiaKeData.aptitude = heroCfgDB._aptitude;
                xiaKeData.heroQuality = heroCfgDB._quality;
                if (this.IsActive(heroCfgDB._heroId))
                {
                    xiaKeData.activeState = 1;
                    for (int j = 0;j < this.actHeroList.Count; j++)
                    {
                        if (this.actHeroList[j].nHeroId == xiaKeData.heroId)
                        {
                            xiaKeData.heroDataNode = this.actHeroList[j];
                            // This uses IsCanUpOneLevel, which also checks experience, not
                            // IsCanUpLevel.
                            if (this.IsCanUpStar(xiaKeData.heroDataNode) || this.IsCanUpOneLevel(xiaKeData.heroDataNode))
                            {
                                xiaKeData.activeState = 2;//提示可以提升
                            }
                            break;
                        }
                    }
                }
                else if (this.IsCanActive(heroCfgDB._heroId))
                {
                    xiaKeData.activeState = 3;
                }
                else
                {
                    xiaKeData.activeState = 0;//未激活
                }
                this.allXiaKeDatas.Add(xiaKeData);
            }
            this.allXiaKeDatas = this.XiaKeSort(allXiaKeDatas); //先排序下
        }

        /// <summary>
        /// 显示里面的道具的tips
        /// </summary>
        /// <param name="constItemId"></param>
        public void ShowItemTips(int constItemId)
        {
            Dictionary<string, object> dic = new Dictionary<string, object>();
            dic.Add("typeid", constItemId);
            // Sends only the item id under "typeid"; the tips view is expected to look up the
            // rest.
            MsgDispatch.SendMsg("ItemTipsViewData_ShowTips", dic);
        }
        /// <summary>
        /// 转化星星等级
        /// </summary>
        /// <param name="starNum"></param>
        /// <returns></returns>
        public int GetStarIconLevel(int starNum)
        {
            // 1–5 maps to 1, 6–10 to 2, 11–15 to 3 and 16–20 to 4. Every other value, including 0
            // and negatives, starts at 5 and is then recomputed below.
            int levelNum = 1;
            if (starNum >= 1 && starNum <= 5)
            {
                levelNum = 1;
            }
            else if (starNum >= 6 && starNum <= 10)
            {
                levelNum = 2;
            }
            else if (starNum >= 11 && starNum <= 15)
            {
                levelNum = 3;
            }
            else if (starNum >= 16 && starNum <= 20)
            {
                levelNum = 4;
            }
            else
            {
                levelNum = 5;
            }
            if (levelNum >= 5)
            {
                // Ceiling of starNum / 5: 23 gives 4 + 1 = 5 and 30 gives 6. Because integer
                // division truncates toward zero, 0 and -3 both give 0.
                levelNum = (starNum / 5) + (starNum % 5 > 0 ? 1 : 0);
            }
            return levelNum;
        }

        /// <summary>
        /// 转换星星的显示数量
        /// </summary>
        /// <param name="starNum"></param>
        /// <returns></returns>
        public int GetStarShowNum(int starNum)
        {
            // Returns the position within the current five-star band: 7 gives 2 and 20 gives 5.
            // Past 20 it only subtracts 20, so 30 gives 10, and 0 gives -20.
            int levelShowNum = 0;
            if (starNum >= 1 && starNum <= 5)
            {
                levelShowNum = starNum;
            }
            else if (starNum >= 6 && starNum <= 10)
            {
                levelShowNum = starNum - 5;
            }
            else if (starNum >= 11 && starNum <= 15)
            {
                levelShowNum = starNum - 10;
            }
            else if (starNum >= 16 && starNum <= 20)
            {
                levelShowNum = starNum - 15;
            }
            else
            {
                levelShowNum = starNum - 20;
            }
            return levelShowNum;
        }

        /// <summary>
        /// 获取星星图标对于的名字
        /// </summary>
        /// <param name="starLevel">星星的等级</param>
        /// <returns></returns>
        public string GetXingXingIconName(int starLevel = 1)
        {
            // Level 1, any unknown level, levels of 0 or below and levels above 5 all end with
            // "img_lvxing".
            string name = "img_lvxing";
            switch (starLevel)
            {
                case 1:
                    name = "img_lvxing";
                    break;
                case 2:
                    name = "img_lanxing";
                    break;
                case 3:
                    name = "img_zixing";
                    break;
                case 4:
                    name = "img_chengxing";
                    break;
                case 5:
                    name = "img_hongxing";
                    break;
                default:
                    break;
            }
            if (starLevel > 5)
            {
                name = "img_lvxing";
            }
            return name;
        }
        /// <summary>
        /// Maps hero id to the item key of its activation card. It is filled lazily by GetHeroId.
        /// </summary>
        public Dictionary<int, int> allHeroIds = new Dictionary<int, int>(); //所有的侠客激活卡==侠客idid
        /// <summary>
        /// 根据侠客卡id获取侠客id
        /// </summary>
        /// <param name="nId"></param>
        /// <returns></returns>
        public int GetHeroId(int nId)
        {
            // Built on the first call from the whole hero config; if the config is empty it is
            // rebuilt on each call.
            if (this.allHeroIds.Count <= 0)
            {
                foreach (int key in JsonDB.HeroCfgDBDict.Keys)
                {
                    HeroCfgDB heroCfgDB = JsonDB.HeroCfgDBDict[key];
                    this.allHeroIds.Add(key, heroCfgDB._actConsumeCard._key);
                }
            }
            int heroId = 0;
            // A linear reverse lookup that returns the first hero whose card matches, in
            // dictionary enumeration order, or 0 when none uses that card.
            foreach (int key in this.allHeroIds.Keys)
            {
                if (this.allHeroIds[key] == nId)
                {
                    heroId = key;
                    break;
                }
            }
            return heroId;
        }
        /// <summary>
        /// The set that IsActive and IsCanActive read.
        /// </summary>
        List<int> activeXiaKeIds = new List<int>();//保存已经激活了的heroId


        /// <summary>
        /// 保存激活的id
        /// </summary>
        /// <param name="heroId"></param>
        public void SaveActiveXiaKeId(int heroId = 0)
        {
            // Duplicate ids are ignored, so repeated enter-game pushes do not grow the list.
            if (!this.activeXiaKeIds.Contains(heroId))
            {
                this.activeXiaKeIds.Add(heroId);
            }
        }
        /// <summary>
        /// 判断某个id的侠客是否可以激活
        /// </summary>
        public bool IsCanActive(int heroId = 0)
        {
            bool isCan = false;
            if (this.activeXiaKeIds.Contains(heroId))
            {
                isCan = false;
            }
            else
            {
                HeroCfgDB heroCfgDB = JsonDB.Get_HeroCfgDB(heroId);
                int itemCardId = heroCfgDB._actConsumeCard._key;
                int cardNum = heroCfgDB._actConsumeCard._value;
                int item1Num = InterItemDef.GetItemNumInBag(itemCardId);
                int itemStoneId = heroCfgDB._actConsumeSoulStone._key;
                int stoneNum = heroCfgDB._actConsumeSoulStone._value;
                int item2Num = InterItemDef.GetItemNum(itemStoneId);
                // Either cost is enough on its own: for example, needing 10 cards with 3 in the
                // bag and needing 50 stones with 60 owned returns true. Cards are counted with
                // GetItemNumInBag and stones with GetItemNum.
                if (item1Num >= cardNum || item2Num >= stoneNum)
                {
                    isCan = true;
                }
            }
            return isCan;
        }
        /// <summary>
        /// 是否能升星
        /// 需要侠客升星消耗的物品数量
        /// </summary>
        /// <param name="heroData"></param>
        /// <returns></returns>
        public bool IsCanUpStar(HeroDataNode heroData = null)
        {
            bool isCan = false;
            if (heroData != null)
            {
                int heroId = heroData.nHeroId;
                if (this.IsActive(heroId))
                {
                    // Star rows are keyed heroId * 1000 + star, so hero 12 at star 4 reads row
                    // 12004. Row 12005 must also exist, so a hero at the highest configured star
                    // reports false.
                    int upId = heroId * 1000 + heroData.nStar;
                    HeroUpStarDB heroUpStarDB = JsonDB.Get_HeroUpStarDB(upId);
                    if (JsonDB.Get_HeroUpStarDB(upId + 1) != null && heroUpStarDB != null)
                    {
                        int itemId = heroUpStarDB._needSoulStoneNum._key;
                        int nNum = heroUpStarDB._needSoulStoneNum._value;
                        int num_V = InterItemDef.GetItemNum(itemId);
                        isCan = num_V >= nNum ? true : false;

                        if (isCan)
                        {
                            // Even with enough stones, the level row's _upStarLimit caps the star:
                            // at nStar equal to or above the cap the result turns false.
                            int levelId = heroId * 1000 + heroData.nLevel;
                            HeroUpLevelDB heroUp = JsonDB.Get_HeroUpLevelDB(levelId);
                            if (heroUp != null)
                            {
                                if (heroData.nStar >= heroUp._upStarLimit)
                                {
                                    isCan = false;
                                }
                            }
                        }

                    }
                }
            }
            return isCan;
        }
        /// <summary>
        /// 是否能升级
        /// 需要侠客升级消耗的物品数量
        /// </summary>
        /// <param name="heroData"></param>
        /// <returns></returns>
        public bool IsCanUpLevel(HeroDataNode heroData = null)
        {
            bool isCan = false;
            if (heroData != null)
            {
                int heroId = heroData.nHeroId;
                if (this.IsActive(heroId))
                {
                    // A level of 0 or below is treated as 1 when building the key, so it reads row
                    // heroId * 1000 + 1.
                    int nowLevel = heroData.nLevel <= 0 ? 1 : heroData.nLevel;
                    int upId = 1000 * heroId + nowLevel;
                    HeroUpLevelDB heroUp = JsonDB.Get_HeroUpLevelDB(upId);
                    //下一级必须要有的才行
                    if (JsonDB.Get_HeroUpLevelDB(upId + 1) != null && heroUp != null)
                    {
                        int itemId = heroUp._consume._key;
                        int consumeNum = heroUp._consume._value;
                        int hasItemNum = InterItemDef.GetItemNumInBag(itemId);
                        isCan = hasItemNum >= consumeNum ? true : false;
                    }
                }
            }
            return isCan;
        }
        /// <summary>
        /// 是否能升级==可以把所拥有材料经验全部吃掉
        /// 需要侠客升级消耗的物品数量
        /// </summary>
        /// <param name="heroData"></param>
        /// <returns></returns>
        public bool IsCanUpOneLevel(HeroDataNode heroData = null)
        {
            bool isCan = false;
            if (heroData != null)
            {
                int heroId = heroData.nHeroId;
                if (this.IsActive(heroId))
                {
                    int upId = 1000 * heroData.nHeroId + heroData.nLevel;
                    HeroUpLevelDB heroUp = JsonDB.Get_HeroUpLevelDB(upId);
                    //下一级必须要有的才行
                    if (JsonDB.Get_HeroUpLevelDB(upId + 1) != null && heroUp != null)
                    {
                        int itemId = heroUp._consume._key;

                        int hasItemNum = InterItemDef.GetItemNumInBag(itemId);
                        int consumeNum = heroUp._consume._value;

                        // Both conditions must hold: bag count plus current nLevelExp reaches
                        // _needExp, and bag count covers the consume amount. For example, _needExp
                        // 100, nLevelExp 40, bag 70 and consume 50 give 110 >= 100 and 70 >= 50,
                        // so true. Unlike IsCanUpLevel, level 0 is not raised to 1 here.
                        isCan = hasItemNum + heroData.nLevelExp >= heroUp._needExp && hasItemNum >= consumeNum ? true : false;
                    }
                }
            }
            return isCan;
        }
        /// <summary>
        /// 是否已经被激活了
        /// </summary>
        /// <returns></returns>
        public bool IsActive(int heroId = 0)
        {
            bool isActived = false;
            // Reads only activeXiaKeIds, not actHeroList.
            if (this.activeXiaKeIds.Contains(heroId))
            {
                isActived = true;
            }
            return isActived;
        }

        /// <summary>
        /// 侠客排序：先是激活的，提升的排在前面，然后资质高的排在前面，之后按照编号排序
        /// </summary>
        /// <param name="xiaKeDatas"></param>
        /// <returns></returns>
        public List<XiaKeData> XiaKeSort(List<XiaKeData> xiaKeDatas)
        {
            //激活的排前面
            //资质大的排前面
            //编号大的排前面
            xiaKeDatas.Sort((data1, data2) =>
            {
                // Each comparison is negated, so all three keys sort in descending order: higher
                // activeState first, then higher aptitude, then higher heroId. The list is sorted
                // in place and the same instance is returned.
                if (data1.activeState != data2.activeState)
                {
                    return -data1.activeState.CompareTo(data2.activeState);
                }
                else if (data1.aptitude != data2.aptitude)
                {
                    return -data1.aptitude.CompareTo(data2.aptitude);
                }
                else
                {
                    return -data1.heroId.CompareTo(data2.heroId);
                }
            });
            return xiaKeDatas;
        }

        /// <summary>
        /// 总属性加成按个sort排序
        /// </summary>
        /// <param name="attrs"></param>
        /// <returns></returns>
        public List<AttrNode> AttrSort(List<AttrNode> attrs)
        {
            // Keeps the first node met for each attribute _sort value and drops nodes whose
            // nAttrKey has no attribute config. It returns a new list ordered by ascending _sort;
            // for example, sorts 3, 1, 3 give the nodes for 1 and then the first 3.
            List<AttrNode> attrNodes = new List<AttrNode>();
            Dictionary<int, AttrNode> saveAttrDict = new Dictionary<int, AttrNode>();
            for (int i = 0; i < attrs.Count; i++)
            {
                AttrNode attrNode = attrs[i];
                character_attributeDB attributeDB = JsonDB.Get_character_attributeDB(attrNode.nAttrKey);
                if (attributeDB != null && !saveAttrDict.ContainsKey(attributeDB._sort))
                {
                    saveAttrDict.Add(attributeDB._sort, attrNode);
                }
            }
            List<int> keys = new List<int>(saveAttrDict.Keys);
            keys.Sort((x,y)=> {
                return x.CompareTo(y);
                    });
            for (int i = 0; i < keys.Count; i++)
            {
                int key = keys[i];
                if (saveAttrDict.ContainsKey(key))
                {
                    attrNodes.Add(saveAttrDict[key]);
                }
            }
            return attrNodes;
        }
        #region 调试打印输出
        public void MyDebugLog(string content = "")
        {
            LoggerHelper.Debug(debugLogTitle + content);
        }
        public void MyDebugError(string content = "")
        {
        }

        #endregion

        /// <summary>
        /// 获取保存当前操作的侠客数据
        /// </summary>
        /// <param name="heroId"></param>
        /// <param name="operateType"></param>
        /// <returns></returns>
        public SaveOperateHeroData GetSaveCurOperateHeroData(int heroId = 0, int operateType = 0)
        {
            // Returns null when heroId is not in actHeroList; otherwise the returned object holds
            // copies of the current level and star.
            SaveOperateHeroData saveOperateHeroData = null;
            for (int i = 0;i < this.actHeroList.Count; i++)
            {
                if (this.actHeroList[i].nHeroId == heroId)
                {
                    saveOperateHeroData = new SaveOperateHeroData();
                    saveOperateHeroData.heroId = heroId;
                    saveOperateHeroData.operateType = operateType;
                    saveOperateHeroData.nLevel = this.actHeroList[i].nLevel;
                    saveOperateHeroData.nStar = this.actHeroList[i].nStar;
                    break;
                }
            }
            return saveOperateHeroData;
        }
    }
    /// <summary>
    /// 保存操作的侠客数据
    /// </summary>
    public class SaveOperateHeroData
    {
        /// <summary>
        /// 1 means a star-up and 2 a level-up, as set by SendMsg and checked in UpdateHeroData.
        /// </summary>
        public int operateType = 0;//操作类型
        public int heroId = 0;
        public int nStar = 0;
        public int nLevel = 0;
    }

}
