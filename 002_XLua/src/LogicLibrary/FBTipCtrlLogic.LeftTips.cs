/*
 * Drives the left-hand tip panel. The LeftText setter relabels the two top buttons. TipInfo,
 * rankInfo and SetCommonLeftItem each fill the panel in their own layout and clear the other two
 * before building. A paged member list is also kept: RequestCampNum asks for page 1, GetCampNum
 * builds rows into CampDicList, and DragFinished requests the next page when the list is scrolled
 * to its end. CampChange, CampInfoChange and ChangeMyName patch those rows in place. In the
 * TipInfo layout each entry can run a once-per-second countdown coroutine, tracked per key in
 * CoroutineDic so it can be stopped before it is restarted.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using InterMsg;
using XLua;
using System.Linq;
using AllaNor;

namespace LogicLibrary
{
    public partial class FBTipCtrlLogic
    {
        /// <summary>
        /// Backed by _Type. Every assignment calls ShowTopText, so the button labels are redrawn
        /// even when the same value is assigned again.
        /// </summary>
        string LeftText
        {
            set
            {
                _Type = value;
                ShowTopText();
            }
            get
            {
                return _Type;
            }
        }

        /// <summary>
        /// Button1 always shows LeftText. Button2 takes the first branch that matches, so order
        /// matters. For example, boss on a map whose ID contains "huanjtz" gets littleMonsterStr,
        /// while boss on map "kfzc" fails ShowMonster and gets taskStr instead.
        /// </summary>
        void ShowTopText()
        {
            FBTipCtrl.Button1Font.text = LeftText;

            if (LeftText == hotSpringName || LeftText == fairyMagicHegemony || LeftText == threeBoundaryDuel
                || LeftText == immortalWorldContending || LeftText == immortalWar || LeftText == guildBoss
                || LeftText == guildWar || LeftText == wedding || LeftText == question || LeftText == pangu)
            {
                FBTipCtrl.Button2Font.text = explainStr;
            }
            else if (LeftText == taskStr)
            {
                if (IsShowInCrossServerWar())
                {
                    FBTipCtrl.Button2Font.text = Global.GetTip("N_B_L_10943");
                }
                else
                {
                    FBTipCtrl.Button2Font.text = campStr;
                }
            }
            else if (ShowMonster())
            {
                FBTipCtrl.Button2Font.text = littleMonsterStr;
            }
            else if (LeftText == boss && IsShowInCrossServerWar())
            {
                FBTipCtrl.Button2Font.text = taskStr;
            }
            else
            {
                bool limitGroup = false;
                // Reads Global.mInterClient.mMap without the null checks that
                // IsShowInCrossServerWar makes, so this branch assumes a map is loaded.
                var infoDB = JsonDB.Get_mapinfoDB(Global.mInterClient.mMap.mMap_ID);
                if (infoDB != null && !infoDB._special.Contains("cannotgroup"))
                {
                    limitGroup = true;
                }
                if (!limitGroup)
                {
                    this.IsShowTaskBtn();
                }
                // LuaShowTopText has an empty body here, so this branch sets no Button2 text and
                // the label keeps whatever it showed before.
                LuaShowTopText();
            }
        }

        /// <summary>
        /// Exact match against the ID returned by Global.GetMapID().
        /// </summary>
        bool IsShowTaskBtn()
        {
            string mapId = Global.GetMapID();
            if (mapId == "kfzc" || mapId == "kfrw")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Null-guards the client and the map before comparing. Equals needs an exact ID, so a map
        /// ID such as "kfzc2" does not count, unlike the substring test in NeedShowMonsterMaps.
        /// </summary>
        bool IsShowInCrossServerWar()
        {
            return Global.mInterClient != null && Global.mInterClient.mMap != null && (Global.mInterClient.mMap.mMap_ID.Equals("kfzc") || Global.mInterClient.mMap.mMap_ID.Equals("kfrw"));
        }

        /// <summary>
        /// True only when LeftText is boss and the current map matches an entry of
        /// showMonsterMapsArr.
        /// </summary>
        bool ShowMonster()
        {
            //只有显示boss时才判断是否显示怪物
            return LeftText.Equals(boss) && NeedShowMonsterMaps();
        }
        /// <summary>
        /// Must run before NeedShowMonsterMaps can return true; while the array is null that method
        /// returns false.
        /// </summary>
        void InitShowMonsterArr()
        {
            this.showMonsterMapsArr = new string[] { "huanjtz" };
        }
        /// <summary>
        /// Substring test: a map ID such as "huanjtz01" matches the entry "huanjtz".
        /// </summary>
        bool NeedShowMonsterMaps()
        {
            if (Global.mInterClient != null && Global.mInterClient.mMap != null && showMonsterMapsArr != null)
            {
                foreach (string mapId in showMonsterMapsArr)
                {
                    if (Global.mInterClient.mMap.mMap_ID.Contains(mapId))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        void LuaShowTopText()
        {
        }

        /// <summary>
        /// Hooks DragFinished so later scrolling can load more pages, then requests page 1.
        /// GetCampNum consumes the page data.
        /// </summary>
        void RequestCampNum(object param = null)
        {
            ReSetRightDrag();
            FBTipCtrl.scrollBar.onDragFinished = DragFinished;
            Global.mInterClient.GetCampPage(1);
        }

        void GetCampNum(object param)
        {
            // Assigning LeftText also redraws the buttons: taskStr when no TipInfo is set,
            // otherwise battleGroundTargetStr.
            LeftText = (TipInfo == null) ? taskStr : battleGroundTargetStr;

            // The cast throws unless param is exactly a Dictionary<int, List<InterCampMunber>>.
            var msg = (Dictionary<int, List<InterCampMunber>>)param;
            // Ends as the last key iterated, which is the page number when a message carries a
            // single page.
            int page = 0;
            foreach (var data in msg)
            {
                page = data.Key;
                // A page's list is created on first sight. Later rows are appended to what is
                // already stored for that page.
                if (!this.CampDicList.ContainsKey(data.Key))
                {
                    List<CampNumberData> playerList = new List<CampNumberData>();
                    this.CampDicList.Add(data.Key, playerList);
                }
                foreach (var data1 in data.Value)
                {
                    // Each member becomes an instance of playerObj under playerTran, with zero
                    // local position and unit scale. playerGrid places it afterwards.
                    var player = GameObject.Instantiate(FBTipCtrl.playerObj);
                    player.transform.parent = FBTipCtrl.playerTran;
                    player.transform.localPosition = Vector3.zero;
                    player.transform.localScale = Vector3.one;
                    var playerCtrl = player.GetComponent<CampNumberData>();
                    playerCtrl.SetData(data1);
                    this.CampDicList[data.Key].Add(playerCtrl);
                }
            }
            FBTipCtrl.StartCoroutine(playerReposition());

            // Exactly 10 entries counts as a full page, so more may follow. With 10 entries
            // hasMoreData becomes true; with 7 it is left unchanged. DragFinished clears it before
            // each request.
            if (msg.ContainsKey(page) && msg[page].Count == 10)
            {
                hasMoreData = true;
            }
            nowPage = page;
        }
        /// <summary>
        /// All values arrive as objects and are parsed from their strings. flage 0 removes the
        /// member with iGameID from the given page. Any other value adds a new row built from the
        /// remaining fields.
        /// </summary>
        void CampChange(object param)
        {
            var data = (Dictionary<string, object>)param;
            int page = AFUtil.ParseInt(data["page"].ToString());
            int flage = AFUtil.ParseInt(data["flage"].ToString());
            int iGameID = AFUtil.ParseInt(data["iGameID"].ToString());
            string roleName = data["roleName"].ToString();
            int iJob = AFUtil.ParseInt(data["iJob"].ToString());
            int iLevel = AFUtil.ParseInt(data["iLevel"].ToString());

            if (flage == 0)
            {
                if (this.CampDicList.ContainsKey(page))
                {
                    foreach (var data1 in this.CampDicList[page])
                    {
                        if (data1.iGameID == iGameID)
                        {
                            GameObject.Destroy(data1.gameObject);
                            this.CampDicList[page].Remove(data1);
                            // Leaving right after Remove is needed: continuing a foreach over a
                            // list that was just modified would throw.
                            break;
                        }
                    }

                    FBTipCtrl.StartCoroutine(playerReposition());
                }
            }
            else
            {
                var player = GameObject.Instantiate(FBTipCtrl.playerObj);
                player.transform.parent = FBTipCtrl.playerTran;
                player.transform.localPosition = Vector3.zero;
                player.transform.localScale = Vector3.one;
                var info = new InterCampMunber();
                info.mName = roleName;
                info.mjob = iJob;
                info.level = iLevel;
                info.iGameID = iGameID;
                var playerCtrl = player.GetComponent<CampNumberData>();
                playerCtrl.SetData(info);

                if (!this.CampDicList.ContainsKey(page))
                {
                    List<CampNumberData> playerList = new List<CampNumberData>();
                    this.CampDicList.Add(page, playerList);
                }
                this.CampDicList[page].Add(playerCtrl);

                FBTipCtrl.StartCoroutine(playerReposition());
                // An add on a page beyond nowPage moves nowPage forward and re-enables paging, so
                // the next drag asks for the page after it.
                if (page > this.nowPage)
                {
                    hasMoreData = true;
                    this.nowPage = page;
                }
            }
        }

        /// <summary>
        /// Only updates rows that already exist, matched by page key and iGameID. Entries for pages
        /// that are not loaded, or ids not found, are ignored, and no rows are created.
        /// </summary>
        void CampInfoChange(object param)
        {
            var msg = (Dictionary<int, List<InterCampMunber>>)param;
            foreach (var data in msg)
            {
                if (this.CampDicList.ContainsKey(data.Key))
                {
                    foreach (var data1 in data.Value)
                    {
                        foreach (var data2 in this.CampDicList[data.Key])
                        {
                            if (data2.iGameID == data1.iGameID)
                            {
                                data2.SetData(data1);
                                break;
                            }
                        }
                    }
                }
            }
        }

        void ChangeMyName(object param)
        {
            // Unboxing needs the boxed value to be exactly a uint; any other type throws.
            uint gameId = (uint)param;
            foreach (var data in this.CampDicList)
            {
                foreach (var data1 in data.Value)
                {
                    // Only the first matching row on any page is renamed, to the main character's
                    // current name, and the search then stops.
                    if (gameId == data1.iGameID)
                    {
                        data1.ChangeMyName(Global.mInterClient.mMainCharacter.mName);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Waits for the end of the frame so rows instantiated or destroyed this frame are
        /// reflected in the grid. It then flags the grid to reposition and, 0.01 seconds later,
        /// resets the scroll view so it measures the moved content.
        /// </summary>
        IEnumerator playerReposition()
        {
            yield return new WaitForEndOfFrame();
            FBTipCtrl.playerGrid.repositionNow = true;
            yield return new WaitForSeconds(0.01f);
            FBTipCtrl.RightDrag.GetComponent<UIScrollView>().ResetPosition();
        }
        /// <summary>
        /// Clears the rows and the page map, and unhooks DragFinished so no further pages load
        /// until RequestCampNum runs again.
        /// </summary>
        void DestroyPlayer()
        {
            NGUITools.DestroyChildren(FBTipCtrl.playerTran);
            this.CampDicList.Clear();
            FBTipCtrl.scrollBar.onDragFinished = null;
        }

        /// <summary>
        /// Loads the next page only while hasMoreData is set and the scroll bar is at 0.99 or more,
        /// meaning at the bottom. For example, nowPage 2 requests page 3.
        /// </summary>
        void DragFinished()
        {
            if (!hasMoreData)
            {
                return;
            }
            if (FBTipCtrl.scrollBar.value >= 0.99f)
            {
                // Cleared before the request so further drags cannot ask for the same page again.
                // GetCampNum or CampChange sets it back.
                hasMoreData = false;
                Global.mInterClient.GetCampPage(nowPage + 1);
            }
        }

        void cNotifyGameMoneyChange(object param)
        {
            // Acts only on map "jkdb" with a "gold_change" entry. It unboxes the delta as int and
            // adds it to CoinNum: 100 plus a change of 25 gives 125, which is then formatted into
            // StringDesp with BossName.
            Dictionary<object, object> dic = (Dictionary<object, object>)param;
            if (Global.GetMapID() == "jkdb" && dic.ContainsKey("gold_change"))
            {
                CoinNum += (int)dic["gold_change"];
                StringDesp = Global.GetTip("FBT_C_L_10680", BossName, CoinNum);
            }
        }

        /// <summary>
        /// A non-null value clears StringDesp and rankInfo and builds the countdown layout.
        /// rankInfo's setter only stores null, so the two setters do not recurse. Assigning null
        /// just stores it.
        /// </summary>
        FuBenDisplayInfo.VecLeftTipsInfo TipInfo
        {
            set
            {
                _tipinfo = value;
                if (value != null)
                {
                    StringDesp = "";
                    rankInfo = null;
                    GuaiWuGongCheng();
                }
            }
            get
            {
                return _tipinfo;
            }
        }


        void GuaiWuGongCheng()
        {
            if (TipInfo == null)
            {
                return;
            }
            // ServerChange works as a first-time flag: the first server-driven layout resets
            // ShowState to 0.
            if (!ServerChange)
            {
                ServerChange = true;
                ShowState = 0;
            }

            // Switches to the countdown layout: newPanel_go is shown, while newPanel, the label
            // and TopObj are hidden.
            LeftText = immortalWorldContending;
            SetHelpMsg(131, true);
            FBTipCtrl.newPanel.AFHide();
            FBTipCtrl.LabelTran.gameObject.AFHide();
            FBTipCtrl.newPanel_go.AFShow();
            FBTipCtrl.TopObj.AFHide();

            FreshGWGC();
        }

        /// <summary>
        /// Applies the entries of TipInfo as changes to GWGCList. keyPath collects every key
        /// mentioned in this update; only those rows get their countdown restarted below.
        /// </summary>
        void FreshGWGC()
        {
            List<int> keyPath = new List<int>();
            for (int i = 0; i < TipInfo.VecInfo.Count; i++)
            {
                FuBenDisplayInfo.sLeftTipsInfo info = TipInfo.VecInfo[i];
                if (info.nFlag == 0)
                {
                    keyPath.Add(info.nKey);        //协议有说明0是删除这一组数据
                    remove(info.nKey);             //原来列表里有数据的 删掉
                }
                else if (info.nFlag == 1)
                {
                    keyPath.Add(info.nKey);
                    GWGCList.Add(info);                     //1 2 都是将数据添加或覆盖
                }
                else if (info.nFlag == 2)
                {
                    keyPath.Add(info.nKey);
                    setinfo(info);
                }
            }
            // Rows whose key has left GWGCList are hidden, not destroyed, and stay in GWGCDic for
            // reuse.
            var GWGCListKey = new List<int>(GWGCDic.Keys);
            for (int i = 0; i < GWGCListKey.Count; i++)
            {
                if (!haskey(GWGCListKey[i]))            //如果data里面没有 那么把position里面的都隐藏起来
                {
                    GWGCDic[GWGCListKey[i]].gameObject.AFHide();
                }
            }
            // Ascending by nKey; each row's vertical slot follows its sorted index.
            GWGCList.Sort(new System.Comparison<FuBenDisplayInfo.sLeftTipsInfo>(sort));
            for (int i = 0; i < GWGCList.Count; i++)
            {
                FuBenDisplayInfo.sLeftTipsInfo info = GWGCList[i];
                Transform tran;
                if (GWGCDic.ContainsKey(info.nKey))
                {
                    tran = GWGCDic[info.nKey];
                    GWGCDic[info.nKey].gameObject.AFShow();
                }
                else
                {
                    tran = GameObject.Instantiate(FBTipCtrl.DespObj).GetComponent<Transform>();
                    GWGCDic.Add(info.nKey, tran);
                }
                tran.gameObject.AFShow();
                tran.name = "" + info.nKey;
                tran.parent = FBTipCtrl.offSet;
                tran.localScale = Vector3.one;
                // Each row sits 76 units below the previous one. Index 2 gives y = -152; x and z
                // are copied from the DespObj template.
                tran.localPosition = new Vector3(FBTipCtrl.DespObj.transform.localPosition.x, -i * 76, FBTipCtrl.DespObj.transform.localPosition.z);
                // The old countdown is stopped first so a key never runs two at once. This also
                // keeps CoroutineDic.Add from throwing on a key that is still present.
                if (keyPath.Contains(info.nKey))
                {
                    stopCoroutine(info.nKey);
                    var book = FBTipCtrl.StartCoroutine(ShowText(Global.GetComponentInChild<UILabel>(tran, "Content"), info));
                    CoroutineDic.Add(info.nKey, book);
                }
                // The fbleftdisply record for the key is assumed to exist. If _tips is positive
                // the "Button" child is shown; otherwise a non-empty _button shows "GxsdBtn".
                var line = JsonDB.Get_fbleftdisplyDB(info.nKey)._tips;
                var button = JsonDB.Get_fbleftdisplyDB(info.nKey)._button;
                var ZhiYinObj = Global.GetComponentInChild<Transform>(tran, "ZhiYinObj");
                if (line > 0)
                {
                    var button2 = Global.GetComponentInChild<Transform>(tran, "Button");
                    button2.gameObject.AFShow();
                    button2.AFSetXY(92, -18);
                }
                else
                {
                    if (!string.IsNullOrEmpty(button))
                    {
                        var button1 = Global.GetComponentInChild<Transform>(tran, "GxsdBtn");
                        button1.gameObject.AFShow();
                        button1.AFSetXY(92, -16);
                    }
                }

                // bFinger is honoured only when bFingerSpecified is also set.
                if (info.bFingerSpecified && info.bFinger)
                {
                    ZhiYinObj.gameObject.AFShow();
                }
                else
                {
                    ZhiYinObj.gameObject.AFHide();
                }
            }
            // The grid is repositioned immediately, and the item panel's scroll view is reset
            // afterwards so it measures the new layout.
            FBTipCtrl.offSet.GetComponent<UIGrid>().Reposition();
            FBTipCtrl.ItemPanel.GetComponent<UIScrollView>().ResetPosition();
        }
        /// <summary>
        /// Counts info.nMonsterRefrash down once per second. Starting at 3, it shows 3, 2, 1 and 0,
        /// then stops at -1 and shows the text sec2string returns for negative times.
        /// </summary>
        IEnumerator ShowText(UILabel label, FuBenDisplayInfo.sLeftTipsInfo info)
        {
            label.transform.parent.localPosition = new Vector3(-365, label.transform.parent.localPosition.y, label.transform.parent.localPosition.z);
            label.text = sec2string(info.nMonsterRefrash);
            Transform tran = null;
            // Any non-zero nTaskAccess shows TaskObj and starts the loop. With 0, TaskObj is
            // hidden and the coroutine ends, so the label keeps its initial time.
            if (info.nTaskAccess != 0)
            {
                tran = Global.GetComponentInChild<Transform>(label.transform.parent.parent, "TaskObj");
                tran.gameObject.AFShow();
            }
            else
            {
                if (info.nTaskAccess != 1)
                {
                    Global.GetComponentInChild<Transform>(label.transform.parent.parent, "TaskObj").gameObject.AFHide();
                    yield break;
                }
                else
                {
                    tran = Global.GetComponentInChild<Transform>(label.transform.parent.parent, "TaskObj");
                    tran.gameObject.AFShow();
                    tran.GetComponent<UISprite>().spriteName = "caocaojigou_zhuangtai1";
                }
            }
            var val = tran.GetComponent<UISprite>();
            while (info.nMonsterRefrash >= 0)
            {
                if (info.nType == 27)
                {
                    // For type 27 the text comes from the mHuoDongShiFengInfo entry whose group
                    // name matches: its own rest time joined with mKeShuLiang, passed as one
                    // format argument.
                    foreach (var item in mHuoDongShiFengInfo)
                    {
                        if (item.mGroupName == info.strSceneName)
                        {
                            label.text = Global.GetTip("FBT_C_L_10684", sec2string(item.mRestTime) + item.mKeShuLiang);
                        }
                    }
                }
                else
                {
                    // Other types show the time and then the scene name. Type 20 adds an extra tip
                    // after the name, and an empty name adds nothing.
                    label.text = sec2string(info.nMonsterRefrash) + (string.IsNullOrEmpty(info.strSceneName) ? "" : (info.nType != 20 ? info.strSceneName : (info.strSceneName + Global.GetTip("FBT_C_L_10685"))));
                }
                // For nTaskAccess 1 the sprite alternates between two states each second, which
                // makes it blink.
                if (info.nTaskAccess == 1)
                {
                    if (val.spriteName == "caocaojigou_zhuangtai1")
                        val.spriteName = "caocaojigou_zhuangtai2";
                    else if (val.spriteName == "caocaojigou_zhuangtai2")
                        val.spriteName = "caocaojigou_zhuangtai1";
                }
                // At zero the parent moves to x = -348, the label ends at font size 20, and task
                // entries switch to the caocaojigou_gengxin sprite.
                if (info.nMonsterRefrash == 0)//将更新
                {
                    label.fontSize = 12;
                    label.spacingY = -3;
                    label.spacingX = 1;
                    label.transform.parent.localPosition = new Vector3(-348, label.transform.parent.localPosition.y, label.transform.parent.localPosition.z);
                    label.fontSize = 20;
                    label.text = sec2string(info.nMonsterRefrash) + info.strSceneName;
                    if (info.nTaskAccess == 1)
                    {
                        val.spriteName = "caocaojigou_gengxin";
                    }

                }
                yield return new WaitForSeconds(1);
                info.nMonsterRefrash = info.nMonsterRefrash - 1;
            }
            label.text = sec2string(info.nMonsterRefrash) + info.strSceneName;
        }
        /// <summary>
        /// Stops and forgets the countdown for a key; does nothing if none is registered.
        /// </summary>
        void stopCoroutine(int key)
        {
            if (CoroutineDic.ContainsKey(key))
            {
                FBTipCtrl.StopCoroutine(CoroutineDic[key]);
                CoroutineDic.Remove(key);
            }
        }
        /// <summary>
        /// Negative times give a fixed tip. Otherwise minutes and seconds are zero-padded to two
        /// digits: 125 gives "02" and "05". Minutes are not capped at 59, so 3700 gives "61" and
        /// "40".
        /// </summary>
        string sec2string(int time)
        {
            if (time < 0)
            {
                return Global.GetTip("FBT_C_L_10681");
            }
            int min = time / 60;
            int sec = time % 60;
            string minStr = min > 9 ? min.ToString() : "0" + min.ToString();
            string secStr = sec > 9 ? sec.ToString() : "0" + sec.ToString();
            return Global.GetTip("FBT_C_L_10682", minStr, secStr);
        }
        /// <summary>
        /// Linear search of GWGCList by nKey.
        /// </summary>
        bool haskey(int key)
        {
            for (int i = 0; i < GWGCList.Count; i++)
            {
                if (GWGCList[i].nKey == key)
                {
                    return true;
                }
            }
            return false;
        }
        void remove(int key)
        {
            for (int i = 0; i < GWGCList.Count; i++)
            {
                if (GWGCList[i].nKey == key)
                {
                    GWGCList.RemoveAt(i);
                }
            }
        }
        /// <summary>
        /// Replaces every entry with the same key. It adds nothing for an unknown key, so a flag-2
        /// entry for an absent key shows no row.
        /// </summary>
        void setinfo(FuBenDisplayInfo.sLeftTipsInfo info)
        {
            for (int i = 0; i < GWGCList.Count; i++)
            {
                if (GWGCList[i].nKey == info.nKey)
                {
                    GWGCList[i] = info;
                }
            }
        }
        /// <summary>
        /// Subtraction comparer, giving ascending order by nKey.
        /// </summary>
        int sort(FuBenDisplayInfo.sLeftTipsInfo left, FuBenDisplayInfo.sLeftTipsInfo right)
        {
            return left.nKey - right.nKey;
        }

        /// <summary>
        /// Mirrors TipInfo: a non-null value clears StringDesp and TipInfo and then builds the rank
        /// layout.
        /// </summary>
        FuBenDisplayInfo.RankInfos rankInfo
        {
            set
            {
                _rankinfo = value;
                if (value != null)
                {
                    StringDesp = "";
                    TipInfo = null;
                    rankInfoChange();
                }
            }
            get
            {
                return _rankinfo;
            }
        }

        void rankInfoChange()
        {
            if (rankInfo == null)
            {
                return;
            }
            if (!ServerChange)
            {
                ServerChange = true;
                ShowState = 0;
            }
            // The button label follows mType. TopObj and newPanel are shown, but newPanel is
            // hidden again on maps whose ID contains "dqz".
            LeftText = rankInfo.mType;
            FBTipCtrl.LabelTran.gameObject.AFHide();
            FBTipCtrl.newPanel_go.AFHide();
            FBTipCtrl.TopObj.AFShow();
            FBTipCtrl.newPanel.AFShow();

            if (Global.mInterClient.mMap.mMap_ID.Contains("dqz"))
            {
                FBTipCtrl.newPanel.AFHide();
            }

            ShowTotalInfo();
            ShowReward();

            // Called last, with width 252, height 294 and an upward offset of 3.
            SetBG(252, 294, Vector3.up * 3);
        }

        void ShowTotalInfo()
        {
            SetDespLabel();
            SetButton();
        }

        /// <summary>
        /// Clears the text when there is no rank data. The two layouts differ only in spacingY: 2
        /// when mType equals the FBT_C_L_10683 tip, 6 otherwise.
        /// </summary>
        void SetDespLabel()
        {
            if (rankInfo == null || rankInfo.mRankInfo == null)
            {
                FBTipCtrl.Desp.text = "";
                return;
            }
            if (rankInfo.mRankInfo.stringDespSpecified)
            {
                FBTipCtrl.Desp.text = rankInfo.mRankInfo.stringDesp;
            }
            else
            {
                FBTipCtrl.Desp.text = "";
            }
            if (rankInfo.mType.Equals(Global.GetTip("FBT_C_L_10683")))
            {
                FBTipCtrl.Desp.fontSize = 20;
                FBTipCtrl.Desp.spacingY = 2;
                FBTipCtrl.Desp.transform.localPosition = new Vector3(7, -2);
            }
            else
            {
                FBTipCtrl.Desp.fontSize = 20;
                FBTipCtrl.Desp.spacingY = 6;
                FBTipCtrl.Desp.transform.localPosition = new Vector3(7, -2);
            }
        }

        /// <summary>
        /// The button is hidden unless buttonTypeSpecified. Type 0, and any value outside 1 to 3,
        /// keep the previous sprite, size and position.
        /// </summary>
        void SetButton()
        {
            if (rankInfo == null || rankInfo.mRankInfo == null || !rankInfo.mRankInfo.buttonTypeSpecified)
            {
                FBTipCtrl.Button.AFHide();
                return;
            }
            FBTipCtrl.Button.AFShow();
            if (rankInfo.mRankInfo.buttonFontSpecified)
            {
                FBTipCtrl.ButtonFont.text = rankInfo.mRankInfo.buttonFont;
            }
            else
            {
                FBTipCtrl.ButtonFont.text = "";
            }
            switch (rankInfo.mRankInfo.buttonType)
            {
                case 0:
                    break;
                case 1:
                    FBTipCtrl.ButtonBG.type = UIBasicSprite.Type.Simple;
                    FBTipCtrl.ButtonBG.spriteName = "anniu-blue";
                    FBTipCtrl.ButtonBG.width = FBTipCtrl.ButtonBG.height = 50;
                    FBTipCtrl.Button.transform.localPosition = new Vector3(239, -79);
                    break;
                case 2:
                    FBTipCtrl.ButtonBG.type = UIBasicSprite.Type.Sliced;
                    FBTipCtrl.ButtonBG.spriteName = "anniu-yellow";
                    FBTipCtrl.ButtonBG.width = 134;
                    FBTipCtrl.ButtonBG.height = 48;
                    FBTipCtrl.Button.transform.localPosition = new Vector3(133, -142);
                    break;
                case 3:
                    FBTipCtrl.ButtonBG.type = UIBasicSprite.Type.Simple;
                    FBTipCtrl.ButtonBG.spriteName = "wenhao3";
                    FBTipCtrl.ButtonBG.width = FBTipCtrl.ButtonBG.height = 28;
                    FBTipCtrl.Button.transform.localPosition = new Vector3(249, -22);
                    break;
            }
        }

        /// <summary>
        /// Rank data must be non-null; rankInfoChange checks this before calling. Pooled reward
        /// rows are hidden first, then one row is shown per mRewardInfo entry.
        /// </summary>
        void ShowReward()
        {
            foreach (var item in RewardDic.Values)
            {
                item.gameObject.AFHide();
            }
            for (int i = 0; i < rankInfo.mRewardInfo.Count; i++)
            {
                FreshReward(rankInfo.mRewardInfo[i]);
            }
        }

        void FreshReward(FuBenDisplayInfo.otherReward reward)
        {
            Transform tran;
            // Rows are pooled by mIndex, so the same index reuses its transform across updates.
            if (RewardDic.ContainsKey(reward.mIndex))
            {
                tran = RewardDic[reward.mIndex];
            }
            else
            {
                tran = GameObject.Instantiate(FBTipCtrl.RewardObj).transform;
                RewardDic.Add(reward.mIndex, tran);
            }
            tran.gameObject.AFShow();
            tran.parent = FBTipCtrl.RewardParent;
            tran.localScale = Vector3.one;
            // Rows stack below the Desp label's bottom edge, with the spacing in between and 94
            // units per index after the first. mIndex 1 sits right below; mIndex 3 sits 188 lower.
            tran.localPosition = new Vector3(FBTipCtrl.RewardObj.transform.localPosition.x, FBTipCtrl.Desp.transform.localPosition.y - FBTipCtrl.Desp.height - FBTipCtrl.spacingOfDespRewardObj - 94 * (reward.mIndex - 1), FBTipCtrl.RewardObj.transform.localPosition.z);

            Global.GetComponentInChild<UILabel>(tran, "Title").text = reward.strAwardDes;
            UIGrid giftTable = Global.GetComponentInChild<Transform>(tran, "itemTran").GetComponentInChildren<UIGrid>();
            // Old item icons are destroyed before the list is rebuilt, so repeated refreshes do
            // not pile up.
            NGUITools.DestroyChildren(giftTable.transform);
            List<CommonAwardInfo> awardList = Global.ParseAwardMsg(reward.itemList);
            for (int i = 0; i < awardList.Count; i++)
            {
                var param = new UtilItemParam();
                param.mParent = giftTable.transform;
                param.mTypeID = awardList[i].typeId;
                // A count is attached only for stacks larger than one.
                if (awardList[i].num > 1)
                {
                    param.mZipNum = awardList[i].num;
                }
                param.mLocalScale = new Vector3(0.7f, 0.7f, 1f);
                MsgDispatch.SendMsg(LocalMsgType.BUILDPUBLICITEM, param, true);
            }
            giftTable.repositionNow = true;

            // The scroll view is reset at the end of the frame, after the grid has repositioned
            // the new items.
            FBTipCtrl.StartCoroutine(DelayRepos(giftTable.transform.parent.GetComponent<UIScrollView>()));
        }
        IEnumerator DelayRepos(UIScrollView uIScrollView)
        {
            yield return new WaitForEndOfFrame();
            uIScrollView.ResetPosition();
        }
        /// <summary>
        /// An empty list does nothing and the previous layout stays. Otherwise the common layout is
        /// shown and both other modes are cleared; their setters only store null.
        /// </summary>
        void SetCommonLeftItem(List<FuBenDisplayInfo.ShowInfo> infoList)
        {
            if (infoList.Count > 0)
            {
                FBTipCtrl.TopObj.AFShow();
                FBTipCtrl.newPanel.AFHide();
                FBTipCtrl.newPanel_go.AFHide();
                FBTipCtrl.LabelTran.gameObject.AFHide();

                FBTipCtrl.leftCommon_go.AFShow();
                FBTipCtrl.BG.gameObject.AFShow();

                rankInfo = null;
                TipInfo = null;
                InitLeftItem(infoList);
            }
        }
        int CompareItem(FuBenDisplayInfo.ShowInfo left, FuBenDisplayInfo.ShowInfo right)
        {
            return left.nType.CompareTo(right.nType);
        }

        void InitLeftItem(List<FuBenDisplayInfo.ShowInfo> infoList)
        {
            // Sorts the caller's list in place by nType.
            infoList.Sort(new System.Comparison<FuBenDisplayInfo.ShowInfo>(CompareItem));

            // Pooled items are reused in order, extra ones are created when needed, and leftovers
            // are hidden. With a pool of 5 and 3 infos, items 0 to 2 are filled and 3 to 4 are
            // hidden.
            int allItemCout = leftItemList.Count;
            for (int i = 0; i < infoList.Count; i++)
            {
                ExperienceInLeftDisplayItemData item = null;
                if (i < allItemCout)
                {
                    item = leftItemList[i];
                    item.gameObject.AFShow();
                }
                else
                {
                    item = Global.AddWidget<ExperienceInLeftDisplayItemData>(FBTipCtrl.leftCommon_tf, FBTipCtrl.experienceInLeftDisplayItem_pref);
                    leftItemList.Add(item);
                }
                item.InitItem(infoList[i]);
            }

            for (int i = infoList.Count; i < leftItemList.Count; i++)
            {
                leftItemList[i].gameObject.AFHide();
            }

            FBTipCtrl.leftCommonBg_spr.width = leftBgWidth;
            FBTipCtrl.leftCommonBg_spr.height = leftHelpBgHeight;

            FBTipCtrl.leftCommonTable.repositionNow = true;
        }

        /// <summary>
        /// 清空左上道具栏显示对象
        /// </summary>
        void ClearLeftItem()
        {
            // Destroys the whole pool, so the next InitLeftItem creates fresh items.
            for (int i = 0; i < leftItemList.Count; i++)
            {
                GameObject.Destroy(leftItemList[i].gameObject);
            }
            leftItemList.Clear();
        }
    }
}
